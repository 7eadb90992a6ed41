/// <summary>
/// The stats of one NomalChar in the queue battle.
/// </summary>
public class NomalChar_CharStat
{
	public float HP;
	public float MAXHP;
	public float DrawHP;
	public int ATT;
	public int DEF;
	public int Buf;
	public int Debuf;
	public int Type;
	public int Level;
	public int CharIndex;
	public int mis_mon_stage;
	public string Name;
}
