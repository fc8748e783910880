// One consort rank of data/pinfei, filled by InitXml.pinfeixml.
public class pinfeidic {
	public int id;
	public string name, gongdian, gongdiandes;
	public int exp, pot, par, maxneili, maxhp;
}
