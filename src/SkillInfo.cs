using UnityEngine;

/// <summary>
/// One skill record, as the lists VcSkill of Battle_Stat and CharInfo hold it.
/// </summary>
public class SkillInfo
{
	public int skill_id;
	public int skill_Lv;
	public int skill_Att;
	public int skill_Def;
	public int skill_img_no;
	public int skill_open_lv;
	public int skill_cooltime;
	public float skill_cooltime_current;
	public bool skill_ReadyBool;

	/// <summary>A skill acts only once its cool-down is over; acting starts the cool-down again.</summary>
	public bool SkillAction()
	{
		if (!skill_ReadyBool)
		{
			return false;
		}
		skill_ReadyBool = false;
		skill_cooltime_current = skill_cooltime;
		return true;
	}
}
