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

	public bool SkillAction()
	{
		throw new System.NotImplementedException();
	}
}
