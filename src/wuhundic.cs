// One martial soul of data/wuhun, filled by InitXml.wuhunxml.
public class wuhundic {
	public int id;
	public string des, name;
	public int atk, def, costlingshi, costcoin;
}
