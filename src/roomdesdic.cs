// One room of data/roomdes, filled by InitXml.roomdesxml.
public class roomdesdic {
	public int id, guanqia;
	public string Name, des, npc1, npc2, npc3, npc4, dang;
}
