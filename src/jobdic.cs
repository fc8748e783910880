// One job of data/job, filled by InitXml.jobxml.
public class jobdic {
	public int id;
	public string des, jobname;
	public int exp, qianneng, costtime, needexp;
}
