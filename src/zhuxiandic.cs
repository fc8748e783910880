// One main quest of data/zhuxian, filled by InitXml.zhuxianxml.
public class zhuxiandic {
	public int id;
	public string name, des;
	public int exp, pot, coin, lingshi, shouhe, index, guanqia, kill, end;
}
