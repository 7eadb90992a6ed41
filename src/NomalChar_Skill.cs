/// <summary>
/// The skill a NomalChar attacks with.
/// </summary>
public class NomalChar_Skill
{
	public int Skill_ATT_PP;
	public int Skill_Define_CoolTime;
}
