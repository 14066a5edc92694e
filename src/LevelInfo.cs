/// <summary>
/// One level node of xml/levels, read by LevelsInfo.
/// </summary>
public class LevelInfo : XmlInfo{
}
