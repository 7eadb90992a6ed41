using UnityEngine;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Reads the game server's replies: every reply of DumScripts.GET/POST comes here. A reply is
/// one line of '|'-separated tokens, the request's name, the result (0 for success) and the
/// fields; a list is its count and then its records. A non-zero result shows the reply's
/// message in Alet_PopUp.
/// </summary>
public class HttpSock
{
	int TokenInt;
	string[] strresult;

	public void TokenSet(string msg)
	{
		TokenInt = 0;
		strresult = msg.Trim().Split('|');
	}

	public string nextToken()
	{
		string token = strresult[TokenInt].Trim();
		TokenInt++;
		return token;
	}

	int nextInt()
	{
		return Convert.ToInt32(nextToken());
	}

	bool nextBool()
	{
		return nextInt() == 1;
	}

	public void NetPro(string msg)
	{
		DumScripts Dum = GameObject.Find("Dum").GetComponent<DumScripts>();
		string name = nextToken();
		int result = nextInt();
		if (result != 0)
		{
			Dum.Alet_PopUp("error " + result, TokenInt < strresult.Length ? nextToken() : name);
			return;
		}
		switch (name)
		{
			case "Version": Version(Dum); break;
			case "MainUI": MainUI(Dum); break;
			case "DayCheck": DayCheck(Dum); break;
			case "Quest_Current": Quest_Current(Dum); break;
			case "Quest_rwd": Totals(Dum); break;
			case "user_tutUpdate": break;
			case "Tut_Mission_Start": Party(Dum); Monsters(Dum); Open(Dum, DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE, "RealBattle_Tut"); break;
			case "Mission_List": Mission_List(Dum); break;
			case "Sub_Mission_List": Sub_Mission_List(Dum); break;
			case "Day_Battle_Info": Day_Battle_Info(Dum); break;
			case "Battle_Ready_Ranking": Dum.BOSSTIME = DateTime.Now; Dum.Bossratetime = nextInt(); break;
			case "Infinity": Dum.Infinity_id = nextInt(); break;
			case "Battle_Ready_WorldBoss_Ranking": WorldBoss_Ranking(Dum); break;
			case "Tre_OneSetInfo": Dum.Tre_Var_Select_id = nextInt(); break;
			case "Invasion": Invasion(Dum); break;
			case "Char_List": CharList(Dum, Dum.ReqState == 6 ? "Evl_List_Item" : "Char_List_Item", true); break;
			case "Synthe_List": Dum.rf_cost = nextInt(); CharList(Dum, "Synthe_List_Item", true); break;
			case "MyDecSelect": CharList(Dum, "Dec_List_Row", true); break;
			case "Visit_Char_List": CharList(Dum, "Visit_List_Item", false); break;
			case "Battle_Ready_Fri_List": Dum.ReqState = nextInt(); FriList(Dum); break;
			case "Fri_ShakeFrd": Dum.User_point = nextInt(); break;
			case "Fri_MgmFrd": Dum.Alet_PopUp("알림", nextToken()); break;
			case "Visit": Visit(Dum); break;
			case "BossInfo": BossInfo(Dum); break;
			case "Battle_List": Battle_List(Dum); break;
			case "Mission_Start": Party(Dum); Monsters(Dum); QueueMonsters(Dum); Open(Dum, DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE, "RealBattle_1"); break;
			case "INFINITY_Battle_Start": Dum.Infinity_id = nextInt(); Party(Dum); Monsters(Dum); Open(Dum, DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE, "RealBattle_1"); break;
			case "Battle_Infinity_MyDecSelect": Party(Dum); break;
			case "INFINITY_Battle_End": Dum.Infinity_id = nextInt(); break;
			case "Battle_Day_Result": Mission_Reward(Dum); break;
			case "PVP_MonInfo": PVP_MonInfo(Dum); break;
			case "Boss_Update": break;
			case "WorldBossResult": break;
			case "VS_Battle_End": Totals(Dum); break;
			case "Battle_AttDecSelect": Deck(Dum, true); break;
			case "Battle_MyDecSelect": Deck(Dum, false); break;
			case "VS_Battle_Start": Dum.User_Wp = nextInt(); break;
			case "VS_TRE_Battle_End": Totals(Dum); break;
			case "DEFANCE_Battle_Start": Monsters(Dum); QueueMonsters(Dum); break;
			case "DEFANCE_Battle_End": Totals(Dum); break;
			case "Mission_Reward": Mission_Reward(Dum); break;
			case "Battle_Fail_Select": Dum.Mission_Ing_Bool = false; Dum.Mission_Clear_PopUp("lose"); break;
			case "Item_Make": Item_Make(Dum); break;
			case "Shop": Totals(Dum); break;
			case "Achv_Rwd": Totals(Dum); break;
			case "TstoreCoin_Payment": Dum.User_coin = nextInt(); break;
			default: Debug.Log("HttpSock: no handler for " + name); break;
		}
	}

	// Version|0|version: the editor holds every resource itself; a device downloads what it lacks,
	// and everything again when the version differs from the one ver.dat keeps.
	void Version(DumScripts Dum)
	{
		Dum.Datacur_Ver_Temp = nextInt();
		LoadExternal load = Dum.GetComponent<LoadExternal>();
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			load.NonPathEnd();
			return;
		}
		string ver = Application.persistentDataPath + "/ver.dat";
		if (File.Exists(ver))
		{
			int saved;
			using (FileStream file = File.OpenRead(ver))
			{
				saved = (int)new BinaryFormatter().Deserialize(file);
			}
			if (saved != Dum.Datacur_Ver_Temp)
			{
				load.DelFile();
			}
		}
		load.PathStart();
	}

	// MainUI|0|account|nickname|level|exp|max exp|gold|crystal|heart|BP|max BP|AP|max AP|costume|
	// weapon|weapon strength|leader exp|leader max exp|10 badges|3 options|event days|boss|
	// party count|(user_mon_sn|mon_id|level) per member; then the lobby opens.
	void MainUI(DumScripts Dum)
	{
		Dum.user_account = nextInt();
		Dum.user_nickname = nextToken();
		Dum.User_Lv = nextInt();
		Dum.User_Exp = nextInt();
		Dum.User_MaxExp = nextInt();
		Dum.User_gold = nextInt();
		Dum.User_coin = nextInt();
		Dum.User_point = nextInt();
		Dum.User_Wp = nextInt();
		Dum.User_MaxWp = nextInt();
		Dum.User_Ap = nextInt();
		Dum.User_MaxAp = nextInt();
		Dum.MainCharCostumeImgNum = nextInt();
		Dum.MainCharWeaponsImgNum = nextInt();
		Dum.MainCharWeaponsSTRNum = nextInt();
		Dum.LeaderChar_Exp = nextInt();
		Dum.LeaderChar_MaxExp = nextInt();
		Dum.msg_new = nextInt();
		Dum.frd_new = nextInt();
		Dum.achv_new = nextInt();
		Dum.book_new = nextInt();
		Dum.mon_new = nextInt();
		Dum.def_new = nextInt();
		Dum.boss_new = nextInt();
		Dum.tre_new = nextInt();
		Dum.infi_new = nextInt();
		Dum.skill_new = nextInt();
		Dum.Option_BGSound_bool = nextBool();
		Dum.Option_EffSound_bool = nextBool();
		Dum.Option_Graphics_bool = nextBool();
		Dum.evt_pay_remain_day = nextInt();
		Dum.UIMain_Boss_bool = nextBool();
		int party = nextInt();
		for (int i = 0; i < party; i++)
		{
			Dum.UserMon[i, 0] = nextInt();
			Dum.UserMon[i, 1] = nextInt();
			Dum.UserMon[i, 2] = nextInt();
		}
		Application.LoadLevel("UIMain");
	}

	// DayCheck|0|gold|crystal: today's attendance is taken once, and its reward is in the totals.
	void DayCheck(DumScripts Dum)
	{
		Dum.DayCheck_OpenBool = 1;
		Totals(Dum);
	}

	// <name>|0|gold|crystal: the totals after a reward or a purchase (attendance, quest, shop, achievement).
	void Totals(DumScripts Dum)
	{
		Dum.User_gold = nextInt();
		Dum.User_coin = nextInt();
	}

	// Quest_Current|0|quest index: the field's guide points at where that quest starts.
	void Quest_Current(DumScripts Dum)
	{
		Dum.currentQuestindex = nextInt();
		GameObject.Find("Cube").GetComponent<NavMove>().QuestCurrentFocus();
	}



	// Mission_List|0|count|(mis_id|mis_nm|mis_limit_lv|open_flag|complete_rate|cur_flag) per zone.
	void Mission_List(DumScripts Dum)
	{
		Dum.VcWorlMapInfo.Clear();
		int count = nextInt();
		for (int i = 0; i < count; i++)
		{
			World_zone_Info zone = new World_zone_Info();
			zone.mis_id = nextInt();
			zone.mis_nm = nextToken();
			zone.mis_limit_lv = nextInt();
			zone.open_flag = nextInt();
			zone.complete_rate = nextInt();
			zone.cur_flag = nextInt();
			Dum.Mission_List_Add(zone);
		}
	}

	// Sub_Mission_List|0|count|(the fields of SubMissionInfo.SetAll, in its order) per stage.
	void Sub_Mission_List(DumScripts Dum)
	{
		foreach (GameObject boss in Dum.SubMisMonArr)
		{
			UnityEngine.Object.DestroyImmediate(boss);
		}
		Dum.SubMisMonArr.Clear();
		int count = nextInt();
		for (int i = 0; i < count; i++)
		{
			SubMissionInfo stage = new SubMissionInfo();
			stage.mis_id = nextInt();
			stage.mis_sub_id = nextInt();
			stage.mis_sub_nm = nextToken();
			stage.mis_AP = nextInt();
			stage.mis_gold = nextInt();
			stage.mis_exp = nextInt();
			stage.Complete_Rate = nextInt();
			stage.cur_flag = nextInt();
			stage.user_gold = nextInt();
			stage.user_comp_degree = nextInt();
			stage.boss_flag = nextInt();
			stage.boss_mon_id = nextInt();
			stage.boss_mon_nm = nextToken();
			stage.boss_mon_lv = nextInt();
			stage.boss_mon_hp = nextInt();
			stage.boss_mon_att = nextInt();
			stage.boss_mon_def = nextInt();
			Dum.Sub_Mission_List_Add(stage);
		}
	}

	// Day_Battle_Info|0|count|(dun_type|dun_id|today_flag|dun_level_cnt|attend_sn|Select_Dun_level|
	// dun_level_cnt levels of DayDumLevelInfo.SetAll's fields) per dungeon; today's is kept.
	void Day_Battle_Info(DumScripts Dum)
	{
		int count = nextInt();
		for (int i = 0; i < count; i++)
		{
			DayDunInfo dun = new DayDunInfo();
			dun.dun_type = nextInt();
			dun.dun_id = nextInt();
			dun.today_flag = nextInt();
			dun.dun_level_cnt = nextInt();
			dun.attend_sn = nextInt();
			dun.Select_Dun_level = nextInt();
			for (int l = 0; l < dun.dun_level_cnt; l++)
			{
				DayDumLevelInfo level = new DayDumLevelInfo();
				level.dun_level = nextInt();
				level.dun_nm = nextToken();
				level.dun_desc = nextToken();
				level.need_AP = nextInt();
				level.tot_cnt = nextInt();
				level.attend_cnt = nextInt();
				level.attend_fee = nextInt();
				level.rivival_fee = nextInt();
				level.tot_rwd_cnt = nextInt();
				level.rwd_type = nextInt();
				level.rwd_id = nextInt();
				level.rwd_sub_id = nextInt();
				level.rwd_cnt = nextInt();
				level.rwd_nm = nextToken();
				level.rwd_img = nextInt();
				dun.DayDunLevelVc.Add(level);
			}
			if (dun.today_flag == 1)
			{
				Dum.Today_DayDunInfo = dun;
			}
		}
	}

	// Battle_Ready_WorldBoss_Ranking|0|open (1 while the world boss can be fought)|seconds left|world boss id.
	void WorldBoss_Ranking(DumScripts Dum)
	{
		Dum.UIWMain_Boss_bool = nextBool();
		Dum.WBOSSTIME = DateTime.Now;
		Dum.WBossratetime = nextInt();
		Dum.WorldBoss_id = nextInt();
	}

	// Invasion|0|seconds until the next invasion: the defence panel counts down to it.
	void Invasion(DumScripts Dum)
	{
		Battle_def_ready_time_set timer = GameObject.Find("Battle_Ready_Def_Main_panel").GetComponent<Battle_def_ready_time_set>();
		timer.tempTIME = DateTime.Now;
		timer.def_term = nextInt();
		timer.def_set_boo = true;
		// The invasion has come: the defence is fought in the queue battle.
		if (timer.def_term <= 0)
		{
			Open(Dum, DumScripts.BATTLE_STATE_DMS.DEFANCE_BATTLE, "Battle");
		}
	}

	// <name>|0|count|(the fields of CharInfo.SetAll, in its order|item count|(Item_type|Item_ATT|
	// Item_Def|Item_nm|Item_desc) per equipped item) per monster: one row each in the shown screen's list.
	// Rows of the player's own monsters are also kept as their records (VcMonAllInfo), the latest
	// in place of the one before.
	void CharList(DumScripts Dum, string row, bool own)
	{
		ClearGrid(Dum);
		int count = nextInt();
		for (int i = 0; i < count; i++)
		{
			CharInfo info = NextChar(Dum.ListItemNewSet(row).GetComponent<CharInfo>());
			if (own)
			{
				Dum.VcMonAllInfo.Remove(Dum.VcMonAllInfoGet(info.mon_id));
				Dum.VcMonAllInfo.Add(info);
			}
		}
	}

	CharInfo NextChar(CharInfo info)
	{
		info.user_mon_sn = nextInt();
		info.mon_id = nextInt();
		info.mon_level = nextInt();
		info.mon_type = nextInt();
		info.max_exp = nextInt();
		info.mon_exp = nextInt();
		info.HP = nextInt();
		info.cur_HP = nextInt();
		info.carry_flag = nextInt();
		info.mon_nm = nextToken();
		info.ATT_STR = nextInt();
		info.DEF_STR = nextInt();
		info.STR_cnt = nextInt();
		info.SPEED_STR = nextInt();
		info.AGI_STR = nextInt();
		info.LUCK_STR = nextInt();
		info.CRI_STR = nextInt();
		info.win_cnt = nextInt();
		info.lose_cnt = nextInt();
		info.deck_flag = nextInt();
		info.rare_degree = nextInt();
		info.char_check_flag = nextInt();
		info.mon_BP = nextInt();
		info.mon_max_level = nextInt();
		info.mon_get_cnt = nextInt();
		info.Book_mon_check_flag = nextInt();
		int items = nextInt();
		for (int i = 0; i < items; i++)
		{
			ItemInfo item = new ItemInfo();
			item.Item_type = nextInt();
			item.Item_ATT = nextInt();
			item.Item_Def = nextInt();
			item.Item_nm = nextToken();
			item.Item_desc = nextToken();
			info.EqItemSet(item);
		}
		return info;
	}

	// Battle_Ready_Fri_List|0|the list's ReqState (14 helper pick, 10 friends, 12 applications,
	// 13 reports, 15 bosses, 16 treasures)|count|(the fields of FriInfo.SetAll, in its order) per friend.
	void FriList(DumScripts Dum)
	{
		ClearGrid(Dum);
		Dum.VcFriInfo.Clear();
		int count = nextInt();
		for (int i = 0; i < count; i++)
		{
			Transform row = Dum.ListItemNewSet("Fri_List_Item");
			FriInfo info = row.GetComponent<FriInfo>();
			info.frd_account = nextInt();
			info.frd_nickName = nextToken();
			info.frd_image = nextInt();
			info.frd_level = nextInt();
			info.frd_cnt = nextInt();
			info.frd_monster = nextInt();
			info.first_shake_flag = nextInt();
			info.frd_mon_id = nextInt();
			info.frd_mon_nm = nextToken();
			info.frd_mon_att = nextInt();
			info.frd_mon_def = nextInt();
			info.frd_mon_lv = nextInt();
			info.frd_mon_hp = nextInt();
			info.frd_mon_type = nextInt();
			info.frd_mon_rare_degree = nextInt();
			info.frd_flag = nextInt();
			info.frd_Boss_id = nextInt();
			info.frd_Boss_nm = nextToken();
			info.frd_Boss_MaxHp = nextInt();
			info.frd_Boss_CurHp = nextInt();
			info.frd_Boss_att = nextInt();
			info.frd_Boss_def = nextInt();
			Dum.VcFriInfo.Add(row);
		}
	}

	void ClearGrid(DumScripts Dum)
	{
		foreach (Transform old in GameObject.Find(Dum.CurrentScenesName).transform.FindChild("Grid"))
		{
			UnityEngine.Object.DestroyImmediate(old.gameObject);
		}
	}

	// Visit|0|leader's mon_id|level|costume|weapon|weapon strength: the visit scene opens, and there
	// the visited player's leader stands with the visit's name.
	void Visit(DumScripts Dum)
	{
		if (Application.loadedLevelName != "VisitMain")
		{
			Application.LoadLevel("VisitMain");
			return;
		}
		Dum.MonSet(0, nextInt(), Dum.Visit_NicNm, nextInt(), nextInt(), nextInt(), nextInt(), false);
	}

	// BossInfo|0|kind (BATTLE_BOSS_STATE_WBS)|boss id|name|current HP|max HP|ATT|DEF|the party as in
	// Mission_Start: the boss battle opens.
	void BossInfo(DumScripts Dum)
	{
		Dum.BATTLE_BOSS_MODE_WBS = nextInt();
		Dum.Boss_id = nextInt();
		Dum.Boss_Name = nextToken();
		Dum.Boss_cur_HP = nextInt();
		Dum.Boss_MAXHP = nextInt();
		Dum.Boss_ATT = nextInt();
		Dum.Boss_DEF = nextInt();
		Party(Dum);
		Open(Dum, DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE, "RealBattle_1");
	}

	// Battle_List|0|count|(account|nickname|level) per opponent.
	void Battle_List(DumScripts Dum)
	{
		ClearGrid(Dum);
		int count = nextInt();
		for (int i = 0; i < count; i++)
		{
			Transform row = Dum.ListItemNewSet("Battle_List_Item");
			row.GetComponent<BattleListItemScripts>().SetUser(nextInt());
			row.FindChild("Label_Nic").GetComponent<UILabel>().text = nextToken();
			row.FindChild("Label_LV").GetComponent<UILabel>().text = "LV " + nextInt();
		}
	}

	// Item_Make|0|gold|item_img_no|rare|level before|exp before|target exp before|level|exp|target exp:
	// the made item's progress runs on the upgrade screen up to its result.
	void Item_Make(DumScripts Dum)
	{
		Dum.User_gold = nextInt();
		ItemInfo item = new ItemInfo();
		item.item_img_no = nextInt();
		item.Item_rare_degree = nextInt();
		item.item_bf_lv = nextInt();
		item.item_bf_exp = nextInt();
		item.target_exp_bf = nextInt();
		item.item_level = nextInt();
		item.item_exp = nextInt();
		item.target_exp = nextInt();
		Transform progress = GameObject.Find("Anchor").transform.FindChild("Synth_Progr_Panel");
		progress.gameObject.SetActive(true);
		progress.FindChild("Synth_Progr_Bar").GetComponent<Synth_Progr_Script>().SetIteminfo(item);
	}

	// Mission_Start|0|party|monsters: the party's records and the stage's monsters; from the lobby
	// the battle opens. The party is its count, then per member a monster as in CharList, its skill
	// count and (skill_id|Lv|Att|Def|img|open lv|cool time) per skill.
	void Party(DumScripts Dum)
	{
		foreach (Transform old in Dum.VcCharInfo)
		{
			UnityEngine.Object.Destroy(old.gameObject);
		}
		Dum.VcCharInfo.Clear();
		int party = nextInt();
		for (int i = 0; i < party; i++)
		{
			GameObject holder = new GameObject("VcCharInfo_" + i);
			holder.transform.parent = Dum.transform;
			CharInfo info = NextChar(holder.AddComponent<CharInfo>());
			int skills = nextInt();
			for (int k = 0; k < skills; k++)
			{
				SkillInfo skill = new SkillInfo();
				skill.skill_id = nextInt();
				skill.skill_Lv = nextInt();
				skill.skill_Att = nextInt();
				skill.skill_Def = nextInt();
				skill.skill_img_no = nextInt();
				skill.skill_open_lv = nextInt();
				skill.skill_cooltime = nextInt();
				info.SkillSet(skill);
			}
			Dum.VcCharInfo.Add(holder.transform);
			Dum.VcMonAllInfo.Remove(Dum.VcMonAllInfoGet(info.mon_id));
			Dum.VcMonAllInfo.Add(info);
		}
	}

	// The monsters: their count, then BatCharInfo.SetAll's fields per monster.
	void Monsters(DumScripts Dum)
	{
		Dum.Mission_Stage_MonArr.Clear();
		int monsters = nextInt();
		for (int i = 0; i < monsters; i++)
		{
			BatCharInfo mon = new BatCharInfo();
			mon.mis_mon_stage = nextInt();
			mon.infi_id = nextInt();
			mon.mon_id = nextInt();
			mon.usr_mon_sn = nextInt();
			mon.mon_level = nextInt();
			mon.mon_type = nextInt();
			mon.mon_nm = nextToken();
			mon.mon_rare_degree = nextInt();
			mon.mon_HP = nextInt();
			mon.mon_ATT = nextInt();
			mon.mon_DEF = nextInt();
			mon.STR_cnt = nextInt();
			Dum.Mission_Stage_MonArr.Add(mon);
		}
	}

	// From the lobby, the battle of that mode opens in that scene.
	void Open(DumScripts Dum, DumScripts.BATTLE_STATE_DMS mode, string scene)
	{
		Dum.BATTLE_MODE_DMS = (int)mode;
		if (Application.loadedLevelName == "UIMain")
		{
			Application.LoadLevel(scene);
		}
	}

	// PVP_MonInfo|0|account|nickname|mon_id|level|HP|ATT|DEF|the party as in Mission_Start: the opponent
	// of a 1-vs-1 and this player's fighter; both
	// wait, kept with Dum, on the start screen, whose button opens the battle.
	void PVP_MonInfo(DumScripts Dum)
	{
		Dum.Att_account = nextInt();
		Dum.Att_User_NicName = nextToken();
		Dum.Att_Mon_Id = nextInt();
		Dum.Att_Mon_Level = nextInt();
		Dum.BattleCharMain = Dum.BattleCharNewSet(Dum.BattleCharMain, Dum.UserMon[0, 1], Dum.MainCharCostumeImgNum, Dum.MainCharWeaponsImgNum, true);
		Dum.BattleCharMain.name = "charmain";
		Dum.BattlePvPCharMain = Dum.BattleCharNewSet(Dum.BattlePvPCharMain, Dum.Att_Mon_Id, 0, 0, false);
		Dum.BattlePvPCharMain.name = "Char_Vs";
		Battle_Stat vs = Dum.BattlePvPCharMain.GetComponent<Battle_Stat>();
		vs.HP = vs.MAXHP = nextInt();
		vs.ATT = nextInt();
		vs.DEF = nextInt();
		Dum.BattlePvPCharMain.GetComponent<RealCharNomal>().MonsterBool = true;
		Dum.BattlePvPCharMain.GetComponent<RealCharNomal>().Battle_PVP_ATM_DUMBool = true;
		Dum.BattlePvPCharMain.GetComponent<RealCharNomal>().PvPEnemyCharBool = true;
		Party(Dum);
		Dum.BattleCharMain.transform.parent = Dum.transform;
		Dum.BattlePvPCharMain.transform.parent = Dum.transform;
		// They stand still until the start screen's button lets them fight (Battle_Start_Run).
		Dum.BattleCharMain.GetComponent<RealCharNomal>().enabled = false;
		Dum.BattlePvPCharMain.GetComponent<RealCharNomal>().enabled = false;
		Open(Dum, DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE, "Battle_Start");
	}

	// Mission_Reward|0|gold|reward type (0 lost)|id|sub id|base gold|added gold|text|grade|party
	// count|(mon_id|level|exp|max exp|level after|exp after) per member: the result screen.
	void Mission_Reward(DumScripts Dum)
	{
		Dum.User_gold = nextInt();
		int type = nextInt();
		int id = nextInt();
		int subid = nextInt();
		int stdGold = nextInt();
		int plGold = nextInt();
		string about = nextToken();
		string grade = nextToken();
		// A won quest battle lets the quest go on (isQuestBattleCom).
		if (type != 0 && Dum.Select_Mission_idx == Dum.QuestSaveSelect_Mission_idx && Dum.Select_summissioninfo.mis_sub_id == Dum.QuestSaveSelect_Mission_mis_sub_id)
		{
			Dum.NBQuestBattleCompletBool = true;
		}
		// The tutorial's battle is over: the lobby's guide goes on from there.
		if (Application.loadedLevelName == "RealBattle_Tut")
		{
			GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State = (int)Tutorial_Script.Tutorial_Type.Tut_Type_Boss_Battle_END;
		}
		Transform panel = GameObject.Find("Anchor").transform.FindChild("Battle_Result_Panel");
		panel.gameObject.SetActive(true);
		Battle_Result result = panel.GetComponent<Battle_Result>();
		result.SetInfo(type, stdGold, id, subid, plGold, about, grade);
		int party = nextInt();
		for (int i = 0; i < party; i++)
		{
			int monId = nextInt();
			Dum.Mis_Result_Exp[i, 0] = monId;
			Dum.Mis_Result_Exp[i, 2] = nextInt();
			Dum.Mis_Result_Exp[i, 3] = nextInt();
			Dum.Mis_Result_Exp[i, 4] = nextInt();
			Dum.Mis_Result_Exp[i, 5] = nextInt();
			Dum.Mis_Result_Exp[i, 6] = nextInt();
			result.SetResultChar(i, monId, Dum.Mis_Result_Exp[i, 2], Dum.Mis_Result_Exp[i, 5], Dum.Mis_Result_Exp[i, 3], Dum.Mis_Result_Exp[i, 6], Dum.Mis_Result_Exp[i, 4], Dum.Mis_Result_Exp[i, 4], 1);
		}
	}

	// In the queue battle the stage's monsters come out at its first stage.
	void QueueMonsters(DumScripts Dum)
	{
		if (Application.loadedLevelName == "Battle")
		{
			MainUi main = GameObject.Find("Main Camera").GetComponent<MainUi>();
			main.Mission_Stage_MonArr = new System.Collections.ArrayList(Dum.Mission_Stage_MonArr);
			if (Dum.BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE)
			{
				main.Mission_Mon_ReSet(1);
				return;
			}
			// The invaders of a defence take the monsters' slots.
			for (int i = 0; i < Dum.Mission_Stage_MonArr.Count && i < DumScripts.Party_Cnt; i++)
			{
				BatCharInfo mon = (BatCharInfo)Dum.Mission_Stage_MonArr[i];
				main.MonCreat(i, mon.mon_id);
				Fighter(i == 0 ? main.MonsterObject_00 : i == 1 ? main.MonsterObject_01 : main.MonsterObject_02, mon.mon_HP, mon.mon_ATT, mon.mon_DEF, mon.mon_type, mon.mon_nm, mon.mon_level);
			}
		}
	}

	static void Fighter(GameObject fighter, int hp, int att, int def, int type, string name, int level)
	{
		NomalChar_CharStat stat = fighter.GetComponent<NomalChar>().char_stat;
		stat.HP = stat.MAXHP = stat.DrawHP = hp;
		stat.ATT = att;
		stat.DEF = def;
		stat.Type = type;
		stat.Name = name;
		stat.Level = level;
	}

	// Battle_AttDecSelect / Battle_MyDecSelect|0|count|(a monster as in CharList) per member: the
	// opponent's deck (the VS battle opens with it from the lobby) or this player's; in the queue
	// battle each member takes its slot.
	void Deck(DumScripts Dum, bool opponent)
	{
		if (opponent && Application.loadedLevelName != "Battle")
		{
			Dum.BATTLE_MODE_DMS = (int)DumScripts.BATTLE_STATE_DMS.VS_BATTLE;
			Application.LoadLevel("Battle");
			return;
		}
		MainUi main = GameObject.Find("Main Camera").GetComponent<MainUi>();
		int count = nextInt();
		for (int i = 0; i < count && i < DumScripts.Party_Cnt; i++)
		{
			CharInfo info = NextChar(new CharInfo());
			GameObject fighter;
			if (opponent)
			{
				main.MonCreat(i, info.mon_id);
				fighter = i == 0 ? main.MonsterObject_00 : i == 1 ? main.MonsterObject_01 : main.MonsterObject_02;
			}
			else
			{
				main.CharCreat(i, info.mon_id);
				fighter = i == 0 ? main.SubObject_00 : i == 1 ? main.SubObject_01 : main.SubObject_02;
			}
			Fighter(fighter, info.HP, info.ATT_STR, info.DEF_STR, info.mon_type, info.mon_nm, info.mon_level);
		}
	}
}
