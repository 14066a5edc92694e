/*
 * Builds a fresh list of LevelInfo objects, one for each child of a fixed nested XML element, and
 * each one parses its own node.
 */
using System.Collections.Generic;
using System.Xml;

public class LevelsInfo : XmlInfo{
    public List<LevelInfo>  levels;
    public LevelsInfo():base(){}
    public LevelsInfo(string assetName):base(assetName){}
    public LevelsInfo(XmlDocument xml):base(xml){}
    
    public override void Parse(XmlNode xml){
        base.Parse(xml);
        this.levels = new List<LevelInfo>();
        // Takes the second child of the node and then that child's first child, and treats each of
        // its children as one level. A document with another layout fails here.
        XmlNodeList doms = xml.ChildNodes[1].ChildNodes[0].ChildNodes;
        foreach(XmlNode node in doms){
            LevelInfo level = new LevelInfo();
            level.Parse(node);
            this.levels.Add(level);
        }
    }
}
