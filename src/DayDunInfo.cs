/*
 * Holds data for daily dungeons. A DayDunInfo holds its identifiers, the today flag, the selected
 * level and an ArrayList of DayDumLevelInfo records. Each record gives one level's cost, counts,
 * fees and reward. Each class's SetAll copies another instance into this one. DayDunInfo.SetAll
 * rebuilds the level list from new copies, so the two lists share no level objects afterwards.
 * Start and Update are empty, so these components only carry state.
 */
using UnityEngine;
using System.Collections;

public class DayDumLevelInfo : MonoBehaviour {
	public int dun_level = 0;
	public string dun_nm;
	public string dun_desc;
	public int need_AP;
	public int tot_cnt = 0;
	public int attend_cnt = 0;
	public int attend_fee;
	public int rivival_fee;
	public int tot_rwd_cnt = 0;
	public int rwd_type = 0;
	public int rwd_id = 0;
	public int rwd_sub_id = 0;
	public int rwd_cnt = 0;
	public string rwd_nm;
	public int rwd_img;
	
	//기본 타입이외에는 상위클래스를 생성후 넣어야 하는 문제발생 으로 인해 만들게 되엿음
	public void SetAll(DayDumLevelInfo daydunLvinfo)
	{

		dun_level   = daydunLvinfo.dun_level;
		dun_nm      = daydunLvinfo.dun_nm;
		dun_desc    = daydunLvinfo.dun_desc;
		need_AP     = daydunLvinfo.need_AP;
		tot_cnt     = daydunLvinfo.tot_cnt;
		attend_cnt  = daydunLvinfo.attend_cnt;
		attend_fee  = daydunLvinfo.attend_fee;
		rivival_fee = daydunLvinfo.rivival_fee;
		tot_rwd_cnt = daydunLvinfo.tot_rwd_cnt;
		rwd_type    = daydunLvinfo.rwd_type;
		rwd_id      = daydunLvinfo.rwd_id;
		rwd_sub_id  = daydunLvinfo.rwd_sub_id;
		rwd_cnt     = daydunLvinfo.rwd_cnt;
		rwd_nm      = daydunLvinfo.rwd_nm;
		rwd_img     = daydunLvinfo.rwd_img;
	}


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}


public class DayDunInfo : MonoBehaviour {
	public int dun_type = 0;
	public int dun_id = 0;
	public int today_flag = 0;
	public int dun_level_cnt = 0;
	public int attend_sn = 0;
	public int Select_Dun_level = 0;

	/// <summary>
	/// Every element must be a DayDumLevelInfo, because SetAll casts each entry to that type and an
	/// entry of any other type throws InvalidCastException.
	/// </summary>
	public ArrayList DayDunLevelVc = new ArrayList();



	public void SetAll(DayDunInfo dayduninfo)
	{

		dun_type        = dayduninfo.dun_type ;
		dun_id          = dayduninfo.dun_id ; 
		today_flag      = dayduninfo.today_flag ; 
		dun_level_cnt   = dayduninfo.dun_level_cnt ; 
		attend_sn       = dayduninfo.attend_sn ;
		Select_Dun_level = dayduninfo.Select_Dun_level ;
		// Removing the old levels first makes a copy replace the list rather than append to it: 3
		// old levels and 2 source levels leave 2.
		if (DayDunLevelVc.Count > 0)
			DayDunLevelVc.RemoveRange(0,DayDunLevelVc.Count);
		
		for (int cla_i = dayduninfo.DayDunLevelVc.Count, i = 0; i < cla_i; i++) {
			DayDumLevelInfo DayDum_Add_Scripts = new DayDumLevelInfo ();
			DayDum_Add_Scripts.SetAll((DayDumLevelInfo) dayduninfo.DayDunLevelVc [i]);
			DayDunLevelVc.Add (DayDum_Add_Scripts);
		}	

	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
