/*
 * Holds one sub-mission's data: ids, name, AP, gold and experience values, completion values, user
 * values and boss monster stats. SetAll fills this instance from another one.
 */
using UnityEngine;

public class SubMissionInfo : MonoBehaviour
{
	
	public int mis_id;
	public int mis_sub_id;
	public string mis_sub_nm;
	
	public int mis_AP;
	public int mis_gold;
	public int mis_exp;
	
	public int Complete_Rate;
	public int cur_flag;
	
	public int user_gold;
	public int user_comp_degree;
	
	public int boss_flag;
	public int boss_mon_id;
	public string boss_mon_nm;
	public int boss_mon_lv;
	public int boss_mon_hp;
	public int boss_mon_att;
	public int boss_mon_def;

	/// <summary>
	/// Copies each field's value and keeps no reference to the source. A null argument throws on
	/// the first read.
	/// </summary>
	public void SetAll(SubMissionInfo submissioninfo){
		mis_id=submissioninfo.mis_id;
		mis_sub_id=submissioninfo.mis_sub_id;
		mis_sub_nm=submissioninfo.mis_sub_nm;

		mis_AP=submissioninfo.mis_AP;
		mis_gold=submissioninfo.mis_gold;
		mis_exp=submissioninfo.mis_exp;

		Complete_Rate=submissioninfo.Complete_Rate;
		cur_flag=submissioninfo.cur_flag;

		user_gold=submissioninfo.user_gold;
		user_comp_degree=submissioninfo.user_comp_degree;
		


		// Mission_Reward_Net reads boss_flag (non-zero) and mis_sub_id (10) to send a mission
		// battle straight to the reward request.
		boss_flag=submissioninfo.boss_flag;
		boss_mon_id=submissioninfo.boss_mon_id;
		boss_mon_nm=submissioninfo.boss_mon_nm;
		boss_mon_lv=submissioninfo.boss_mon_lv;
		boss_mon_hp=submissioninfo.boss_mon_hp;
		boss_mon_att=submissioninfo.boss_mon_att;
		boss_mon_def=submissioninfo.boss_mon_def;

	}
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
