/// <summary>
/// One quest record of Data/QuestList_rwd, in the order NavMove.QuestSet reads it.
/// </summary>
public class QuestStruct
{
	public int questindex;
	public string questtitle;
	public int questtype;
	public int questgetlevel;
	public int temps;
	public int starttarget;
	public int misstarget;
	public int MisBattleNm;
	public int endtarget;
	public string questabout;
	public string startdesc;
	public string enddesc;
}
