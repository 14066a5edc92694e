/*
 * Loads a text resource and splits it into rows on newlines and cells on tabs, keeping the grid in
 * data. If the resource cannot be loaded, init is skipped and data stays null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class CSVReader {

	private List<List<string>> _data = null;
	private string _text;
	public CSVReader(string assetName) {
		TextAsset asset = Resources.Load<TextAsset>(assetName);
		if (asset != null) {
			_text = asset.text;
			init ();
		}
	}
	
	public List<List<string>> data {
		get {
			return _data;
		}
	}
	
	private void init() {
		// split rows
		var lines = _text.Split(new char[] { '\n' });
		_data = new List<List<string>>();
		for (int i = 0, imax = lines.Length; i < imax; i++) {
			var columns = lines[i].Split(new char[]{'\t'});
			_data.Add (new List<string>());
			for (int j = 0, jmax = columns.Length; j < jmax; j++) {
				_data[i].Add(columns[j]);
				var idx = 0;
				
				// Cutting at the last match until none remain keeps only the text before the first
				// one, so "abc\r" from a Windows line ending becomes "abc".
				while((idx = _data[i][j].LastIndexOf("\n")) >= 0) {
					_data[i][j] = _data[i][j].Substring(0, idx);
				}
				while((idx = _data[i][j].LastIndexOf("\r")) >= 0) {
					_data[i][j] = _data[i][j].Substring(0, idx);
				}
			}
		}
		for (int i = 0; i < _data.Count; i++) {
			for (int j = 0; j < _data[i].Count; j++) {
				// Escapes are expanded only after splitting, so a written \n or \t ends up inside
				// the cell instead of starting a new row or column.
				_data[i][j] = _data[i][j].Replace("\\n", "\n");
				_data[i][j] = _data[i][j].Replace("\\t", "\t");
			}
		}
	}
}
