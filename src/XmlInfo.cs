using System.Xml;
using UnityEngine;

/// <summary>
/// Base of the data read from XML: a subclass reads its fields in Parse.
/// </summary>
public class XmlInfo{
    public XmlInfo(){}
    /// <summary>
    /// Reads the text asset of that name from Resources and parses the whole document.
    /// </summary>
    public XmlInfo(string assetName){
        TextAsset asset = Resources.Load(assetName, typeof(TextAsset)) as TextAsset;
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(asset.text);
        this.Parse(xml);
    }
    public XmlInfo(XmlDocument xml){
        this.Parse(xml);
    }
    public virtual void Parse(XmlNode xml){
    }
    /// <summary>
    /// The node's value as an int; a missing node gives 0.
    /// </summary>
    public int ParseInt(XmlNode node){
        if(node == null) return 0;
        return int.Parse(node.Value);
    }
}
