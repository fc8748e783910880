// One npc of data/npcdes, filled by InitXml.npcdesxml (getSkillxml sets id, name and des only).
public class npcdesdic {
	public int id;
	public string name, des, skill, skillequip, dongzuo, dongzuodes;
	public int if_end, age, rongmao, sex;
	public string prenpc;
	public int qingjiao, hp, atk, xulieid;
}
