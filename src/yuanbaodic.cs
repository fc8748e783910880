// One shop pack of data/yuanbao, filled by InitXml.yuanbaoxml.
public class yuanbaodic {
	public int id;
	public string des, myname;
	public int num, price;
}
