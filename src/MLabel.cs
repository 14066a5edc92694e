/*
 * Exposes the text, size and colour of the TextMesh on the same object, looking it up with
 * GetComponent on every access. The object must therefore carry a TextMesh for any of these
 * properties to work.
 */
using UnityEngine;

public class MLabel : MUIComponent {
	public delegate void Func(MLabel target);

	public string text {
		get {
			// получаем компонет меша дл 3D текста
			TextMesh tm = GetComponent(typeof(TextMesh)) as TextMesh;
			return tm.text;
		}
		set {
			TextMesh tm = GetComponent(typeof(TextMesh)) as TextMesh;
			tm.text = value;   // текст изменился
		}
	}

	public float textSize {
		get {
			TextMesh tm = GetComponent(typeof(TextMesh)) as TextMesh;
			return tm.characterSize;
		}
		set {
			TextMesh tm = GetComponent(typeof(TextMesh)) as TextMesh;
			tm.characterSize = value;
		}
	}

	public Color textColor {
		get {
			TextMesh tm = GetComponent(typeof(TextMesh)) as TextMesh;
			return tm.color;
		}
		set {
			TextMesh tm = GetComponent(typeof(TextMesh)) as TextMesh;
			tm.color = value;
		}
	}
	void OnMouseUp() {
		Debug.Log ("Up");
	}
}
