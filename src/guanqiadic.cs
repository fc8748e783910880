// One stage of data/guanqia, filled by InitXml.guanqiaxml.
public class guanqiadic {
	public int id, guanqia, guanqiatype;
	public string npcname, des, type, talk1, talk2;
	// 0 while the stage is open, until InitXml.guanqiaDone sets it to 1.
	public int done;
}
