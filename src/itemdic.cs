// One item of data/item, filled by InitXml.itemxml.
public class itemdic {
	public int id, color, type;
	public string itemname;
	public int levelper, stageper, atk, def, baojilv, baojidamage, shanbi, didang;
}
