// One stage award of data/guanqiaaward, filled by InitXml.guanqiaaward.
public class guanqiaawarddic {
	public int id;
	public string name, des;
	public int guanqia_exp, guanqia_pot, guanqia_coin, guanqia_lingshi, guanqia_shouhe;
}
