/*
 * Reads five integer attributes, x, y, level, rows and cols, from an XML node into read-only
 * properties, after the base XmlInfo parsing of the same node. The three constructors only hand
 * their argument to the base class.
 */
using System.Xml;

public class ItemInfo : XmlInfo{
    private int _x;
    private int _y;
    private int _level;
    private int _rows;
    private int _cols;
	public int x{get{return this._x;}}
    public int y{get{return this._y;}}
    public int level{get{return this._level;}}
    public int rows{get{return this._rows;}}
    public int cols{get{return this._cols;}}
    public ItemInfo():base(){}
    public ItemInfo(string assetName):base(assetName){}
    public ItemInfo(XmlDocument xml):base(xml){}
    public override void Parse(XmlNode xml){
        // Base parsing runs first, then each attribute goes through the inherited ParseInt helper
        // and fills its backing field.
        base.Parse(xml);
        this._x = this.ParseInt(xml.Attributes.GetNamedItem("x"));
        this._y = this.ParseInt(xml.Attributes.GetNamedItem("y"));
        this._level = this.ParseInt(xml.Attributes.GetNamedItem("level"));
        this._rows = this.ParseInt(xml.Attributes.GetNamedItem("rows"));
        this._cols = this.ParseInt(xml.Attributes.GetNamedItem("cols"));
    }
}
