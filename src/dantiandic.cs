// One dantian level of data/dantian, filled by InitXml.dantianxml.
public class dantiandic {
	public int id;
	public string des, name;
	public int neili;
}
