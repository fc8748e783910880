// One skill of data/jineng, filled by InitXml.skillxml.
public class skilldic {
	public int id, parry, force, dodge, damage, lvl;
	public string damage_type, name, action, skill_name;
	public int stage;
	public string pinji;
	public int dantian;
}
