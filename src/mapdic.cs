using System.Collections.Generic;

// One map of data/map1, filled by InitXml.mapxml: mapList holds its tiles t1 to t39 in order.
public class mapdic {
	public int id;
	public List<string> mapList = new List<string>();
}
