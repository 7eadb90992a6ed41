using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// The requests to the game server, the popups, the object factories and the battle and
/// scene helpers of DumScripts.
/// </summary>
public partial class DumScripts : MonoBehaviour
{
	public void Achv_Rwd_Net_Req(AchvInfo achvinfo, int n)
	{
		Req_Net("Achv_Rwd", "achv_id", achvinfo.achv_id, "achv_type", achvinfo.achv_type, "n", n);
	}

	public void Battle_AttDecSelect_Req_Net(int account)
	{
		Att_account = account;
		Req_Net("Battle_AttDecSelect", "att_account", account);
	}

	public void Battle_Day_Result_Req_Net(int dunId, int dunLevel, int attendSn, int n)
	{
		Req_Net("Battle_Day_Result", "dun_id", dunId, "dun_level", dunLevel, "attend_sn", attendSn, "n", n);
	}

	public void Battle_Fail_Select_Net_Req(int a, int b)
	{
		// (kind, hero) from the battle scene; (gold, exp) from the queue battle.
		Req_Net("Battle_Fail_Select", "a", a, "b", b);
	}

	public void Battle_Infinity_MyDecSelect_Req_Net()
	{
		Req_Net("Battle_Infinity_MyDecSelect");
	}

	public void Battle_List_Req_Net()
	{
		Req_Net("Battle_List");
	}

	public void Battle_MyDecSelect_Req_Net()
	{
		Req_Net("Battle_MyDecSelect");
	}

	public void Battle_Ready_Fri_List_Req_Net(int kind)
	{
		Req_Net("Battle_Ready_Fri_List", "kind", kind);
	}

	public void Battle_Ready_Ranking_Req_Net(int type, int page)
	{
		Req_Net("Battle_Ready_Ranking", "type", type, "page", page);
	}

	public void Battle_Ready_WorldBoss_Ranking_Req_Net(int type)
	{
		Req_Net("Battle_Ready_WorldBoss_Ranking", "type", type);
	}

	public void BossInfo_Req_Net(int account)
	{
		Req_Net("BossInfo", "boss_account", account);
	}

	public void Char_List_Req_Net(int state)
	{
		// The list's rows act by this state when tapped (4 team, 6 evolution).
		ReqState = state;
		Req_Net("Char_List", "state", state);
	}

	public void Day_Battle_Info_Req_Net()
	{
		Req_Net("Day_Battle_Info");
	}

	public void DayCheck_Req_Net()
	{
		Req_Net("DayCheck");
	}

	public void Fri_MgmFrd_Net_Req(FriInfo info, int type)
	{
		Fri_MgmFrd_Net_Req(info.frd_account, type);
	}

	public void Fri_MgmFrd_Net_Req(int account, int type)
	{
		Req_Net("Fri_MgmFrd", "frd_account", account, "type", type);
	}

	public void Fri_ShakeFrd_Net_Req(FriInfo info)
	{
		Req_Net("Fri_ShakeFrd", "frd_account", info.frd_account);
	}

	public void GoogleCoin_Payment_Req_Net(int cashId)
	{
		StorePayment(cashId);
	}

	public void Infinity_Req_Net(int type, int page)
	{
		Req_Net("Infinity", "type", type, "page", page);
	}

	public void Invasion_Req_Net()
	{
		Req_Net("Invasion");
	}

	public void Item_Make_Req_Net(int itemId, int itemUid)
	{
		Req_Net("Item_Make", "item_id", itemId, "item_uid", itemUid);
	}

	public void MainUI_Req_Net()
	{
		Req_Net("MainUI");
	}

	public void Mission_List_Req_Net()
	{
		Req_Net("Mission_List");
	}

	public void Mission_Reward_Req_Net()
	{
		Req_Net("Mission_Reward", "mis_id", Select_Mission_idx, "mis_sub_id", Select_summissioninfo.mis_sub_id, "degree", SubMission_comp_degree_Tmp);
	}

	public void Mission_Start_Req_Net()
	{
		// Started from the day dungeon panel, it is today's dungeon at the chosen level.
		Day_Battle_Bool = CurrentScenesName == "Battle_Ready_Day_Panel";
		if (Day_Battle_Bool)
		{
			foreach (DayDumLevelInfo level in Today_DayDunInfo.DayDunLevelVc)
			{
				if (level.dun_level == Today_DayDunInfo.Select_Dun_level)
				{
					Day_rivival_fee_temp = level.rivival_fee;
				}
			}
			Req_Net("Mission_Start", "dun_id", Today_DayDunInfo.dun_id, "dun_level", Today_DayDunInfo.Select_Dun_level, "frd_account", Battle_Select_Fri_info.frd_account);
			return;
		}
		Req_Net("Mission_Start", "mis_id", Select_Mission_idx, "mis_sub_id", Select_summissioninfo.mis_sub_id, "frd_account", Battle_Select_Fri_info.frd_account);
	}

	public void MyDecSelect_Req_Net()
	{
		ReqState = 9;
		DecCharInfo.Clear();
		Req_Net("MyDecSelect");
	}

	public void Quest_Current_Req_Net()
	{
		Req_Net("Quest_Current");
	}

	public void Quest_rwd_Req_Net(int idx)
	{
		Req_Net("Quest_rwd", "idx", idx);
	}

	public void Shop_Req_Net(ItemInfo info)
	{
		Req_Net("Shop", "item_id", info.Item_id, "state", ShopReqState);
	}

	public void Sub_Mission_List_Req_Net()
	{
		Req_Net("Sub_Mission_List", "mis_id", Select_Mission_idx);
	}

	public void Synthe_List_Req_Net()
	{
		ReqState = 7;
		Req_Net("Synthe_List", "user_mon_sn", Char_Select_info.user_mon_sn);
	}

	public void Tre_OneSetInfo_Req_Net(int id)
	{
		Req_Net("Tre_OneSetInfo", "tre_id", id);
	}

	public void TstoreCoin_Payment_Req_Net(int cashId)
	{
		StorePayment(cashId);
	}

	public void Tut_Mission_Start_Req_Net()
	{
		Req_Net("Tut_Mission_Start");
	}

	public void user_tutUpdate_Req_Net(int tut)
	{
		Req_Net("user_tutUpdate", "tut", tut);
	}

	public void Visit_Char_List_Req_Net(int state)
	{
		ReqState = state;
		Req_Net("Visit_Char_List", "visit_account", Visit_account, "state", state);
	}

	public void Visit_Net_Req()
	{
		Req_Net("Visit", "visit_account", Visit_account);
	}

	public void WorldBossResult_Req_Net(int worldBossId, int bossId, int hp)
	{
		Req_Net("WorldBossResult", "world_boss_id", worldBossId, "boss_id", bossId, "hp", hp);
	}

	public void Alet_Day_rivival_PopUp(string icon, int fee, int coin)
	{
		// Coming back to life costs the fee in crystals: without enough, only leaving is offered.
		Transform popup = PopUpNewSet("Alet_Day_rivival_PopUp");
		popup.FindChild("Icon_Sprite").GetComponent<UISprite>().spriteName = icon;
		popup.FindChild("Fee_Label").GetComponent<UILabel>().text = fee + "/" + coin;
		popup.FindChild("Rivival_Button").GetComponent<UIImageButton>().isEnabled = coin >= fee;
		foreach (string button in new[] { "Rivival_Button", "Exit_Button" })
		{
			popup.FindChild(button).GetComponent<UIButtonMessage>().target = gameObject;
			popup.FindChild(button).GetComponent<UIButtonMessage>().functionName = "Day_rivival_Select";
		}
	}

	/// <summary>
	/// A button of the day dungeon's revival popup: the loss is reported as revived with held coins
	/// (2) or as the daily battle left (3), and the battle ends through the reply.
	/// </summary>
	public void Day_rivival_Select(GameObject button)
	{
		Destroy(button.transform.parent.gameObject);
		Battle_Fail_Select_Net_Req(button.name == "Rivival_Button" ? 2 : 3, 0);
	}

	public void Alet_Icon_PopUp(string title, string icon, string msg)
	{
		Transform popup = PopUpNewSet("Alet_Icon_PopUp");
		popup.FindChild("Title_Label").GetComponent<UILabel>().text = title;
		popup.FindChild("Icon_Sprite").GetComponent<UISprite>().spriteName = icon;
		popup.FindChild("Msg_Label").GetComponent<UILabel>().text = msg;
	}

	public void Alet_PopUp(string title, string msg)
	{
		Transform popup = PopUpNewSet("Alet_PopUp");
		popup.FindChild("Title_Label").GetComponent<UILabel>().text = title;
		popup.FindChild("Msg_Label").GetComponent<UILabel>().text = msg;
	}

	public void Alet_Tutorial_Exit_PopUp()
	{
		PopUpNewSet("Alet_Tutorial_Exit_PopUp");
	}

	public void Battle_Exit_Panel_Popup()
	{
		// Set until the battle is left: the back key and the battle buttons then do nothing.
		BattleExitBool = true;
		PopUpNewSet("Battle_Exit_Panel_Popup");
	}

	public void Boss_Battle_Result_PopUp(int state)
	{
		// state 2: the world boss, 1: a friend's or one's own boss; its HP is what the battle left.
		Battle_Stat boss = GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01.GetComponent<Battle_Stat>();
		Transform popup = PopUpNewSet("Boss_Battle_Result_PopUp");
		popup.FindChild("Boss_Nm_Label").GetComponent<UILabel>().text = Boss_Name;
		popup.FindChild("Boss_HP_Label").GetComponent<UILabel>().text = boss.HP + "/" + boss.MAXHP;
	}

	public void Boss_Start_Panel_PopUp(GameObject boss = null)
	{
		// The boss's entrance in the battle: a mission's boss that enters, else the boss battle's
		// (BossInfo); its clip runs Boss_Start_Alet_Stop.
		Transform popup = PopUpNewSet("Boss_Start_Panel_PopUp");
		popup.GetComponent<Boss_Start_Alet_Stop>();
		popup.FindChild("Boss_Nm_Label").GetComponent<UILabel>().text = boss != null ? boss.name : Boss_Name;
		popup.FindChild("Boss_HP_Label").GetComponent<UILabel>().text = boss != null ? boss.GetComponent<Battle_Stat>().HP + "/" + boss.GetComponent<Battle_Stat>().MAXHP : Boss_cur_HP + "/" + Boss_MAXHP;
	}

	public void Exit_Panel_PopUp()
	{
		PopUpNewSet("Exit_Panel_PopUp");
	}

	public void INFINITY_Battle_Result_PopUp(int state)
	{
		PopUpNewSet("INFINITY_Battle_Result_PopUp").FindChild("Floor_Label").GetComponent<UILabel>().text = Infinity_id + "F";
	}

	public void Mission_Clear_PopUp(string result)
	{
		// The banner's clip calls Sprite_Mission_Clear_Event's Mission_DA_Run and Mission_Reward_Net.
		Transform popup = PopUpNewSet("Mission_Clear_Panel");
		popup.FindChild("Result_Sprite").GetComponent<UISprite>().spriteName = result;
		popup.GetComponent<Sprite_Mission_Clear_Event>();
		popup.animation.Play("Mission_Clear");
	}

	public void Notice_Web_PopUp()
	{
		GameObject.Find("Anchor").transform.FindChild("inWeb_Panel").gameObject.SetActive(true);
		OpenWebView(httpurl + "Notice");
	}

	public void Tre_Battle_Result_PopUp(int state)
	{
		PopUpNewSet("Tre_Battle_Result_PopUp").FindChild("Vs_Nm_Label").GetComponent<UILabel>().text = Att_User_NicName;
	}

	public void VS_Battle_Result_PopUp(int state)
	{
		PopUpNewSet("VS_Battle_Result_PopUp").FindChild("Vs_Nm_Label").GetComponent<UILabel>().text = Att_User_NicName;
	}

	public void VS_Result_PopUp(int a, int b, int c, int d, int e)
	{
		// The live battle's end for this player, who has fallen.
		PopUpNewSet("VS_Result_PopUp");
	}

	public GameObject BattleCharNewSet(GameObject obj, int monId, int costume, int weapons, bool mine)
	{
		// The battle model of the monster; as for the lobby models, the costume and the weapon are the art's.
		obj = (GameObject)Instantiate(MonCharbundle != null ? MonCharbundle.Load("Char_" + monId) : Resources.Load("Char/Char_" + monId));
		obj.name = "Char_" + monId;
		return obj;
	}

	public GameObject BattleCharNewSet(GameObject obj, int monId, int costume, int weapons, int weaponsStr, bool mine)
	{
		// The live battle's players: the weapon strength is the art's too.
		return BattleCharNewSet(obj, monId, costume, weapons, mine);
	}

	public GameObject BGNewSet(int stage)
	{
		// The field of each stage is the prefab of its zone bundle's name.
		GameObject bg = (GameObject)Instantiate(Resources.Load("BG/zone" + stage));
		bg.name = "zone" + stage;
		return bg;
	}

	public GameObject BundleRoad(string name)
	{
		GameObject model = (GameObject)Instantiate(MonCharbundle != null ? MonCharbundle.Load(name) : Resources.Load("Mon/" + name));
		model.name = name;
		return model;
	}

	public IEnumerator Coroutine_CharNewSet(GameObject obj, int dir, int state, int weaponsStr, int charId, int account, string nicName, int bossInt, float x, float y, float z)
	{
		// Named by the account, which the field packets address; it walks where they say.
		obj = BattleCharNewSet(obj, charId, 0, 0, false);
		obj.name = string.Empty + account;
		obj.transform.position = new Vector3(x, y, z);
		NavMeshAgent agent = obj.AddComponent<NavMeshAgent>();
		agent.angularSpeed = 1000.0f;
		agent.speed = 4.6f;
		agent.acceleration = 49.4f;
		Char_Control control = obj.GetComponent<Char_Control>();
		control.BNkicpoint = obj.transform.FindChild("BNkicpoint");
		control.OthercharBool = true;
		control.OtherAccount = account;
		control.OtherCharNicName = nicName;
		control.OtherCharLevel = string.Empty + bossInt;
		obj.animation.Play("std");
		GameObject.Find("Cube").GetComponent<NavMove>().OtherUser.Add(obj);
		yield break;
	}

	public Texture EtcImageNewSet(string name, bool builtIn)
	{
		// Loading pictures are built in, since they show before the bundles are loaded; the others
		// come from the image bundle.
		if (builtIn || Imagebundle == null)
		{
			return Resources.Load("Texture/" + name, typeof(Texture)) as Texture;
		}
		return Imagebundle.Load(name, typeof(Texture)) as Texture;
	}

	public GameObject MonNewSet(int monId)
	{
		GameObject mon = BundleRoad("Mon_" + monId);
		// Each monster's prefab bears its name, by which the boss finishes find it.
		foreach (BatCharInfo info in Mission_Stage_MonArr)
		{
			if (info.mon_id == monId)
			{
				mon.name = info.mon_nm;
			}
		}
		return mon;
	}

	public GameObject SDMonNewSet(GameObject obj, int monId, int costume)
	{
		// The small model of the leader on the stage map; the costume is the model art's.
		return BundleRoad("SD_" + monId);
	}

	public void Boss_Update(int hp)
	{
		// The boss's HP left: none left is a win.
		Req_Net("Boss_Update", "boss_account", Boss_Have_account, "boss_id", Boss_id, "hp", hp);
		Mission_Clear_PopUp(hp <= 0 ? "win" : "lose");
	}

	public void Char_State_Mon_Set(CharInfo info)
	{
		// The equipment's attack and defence join the monster's (weapons type 1, armour type 2).
		info.ATT_STR += Math.Max(0, info.GetATTEqItem(1));
		info.DEF_STR += Math.Max(0, info.GetDefEqItem(2));
	}

	public void CopySkill(ArrayList from, ArrayList to)
	{
		to.Clear();
		foreach (SkillInfo skill in from)
		{
			SkillInfo copy = new SkillInfo();
			copy.skill_id = skill.skill_id;
			copy.skill_Lv = skill.skill_Lv;
			copy.skill_Att = skill.skill_Att;
			copy.skill_Def = skill.skill_Def;
			copy.skill_img_no = skill.skill_img_no;
			copy.skill_open_lv = skill.skill_open_lv;
			copy.skill_cooltime = skill.skill_cooltime;
			copy.skill_ReadyBool = true;
			to.Add(copy);
		}
	}

	public void DEFANCE_Battle_End(bool win)
	{
		Req_Net("DEFANCE_Battle_End", "win", win ? 1 : 0);
		Mission_Clear_PopUp(win ? "win" : "lose");
	}

	public void DEFANCE_Battle_Start()
	{
		Req_Net("DEFANCE_Battle_Start");
	}

	public void Equip_Mon_Set(CharInfo info)
	{
		Transform panel = GameObject.Find("CharSelect_Main_Panel").transform;
		panel.FindChild("Label_CharSelect_Nm").GetComponent<UILabel>().text = "LV." + info.mon_level + " " + info.mon_nm;
		panel.FindChild("Sprite_CharSelect_mon").GetComponent<UISprite>().spriteName = MonsterGetIcon(panel.FindChild("Sprite_CharSelect_mon"), info.mon_id);
		// Weapons are type 1 and armour type 2; a getter's -1 means none is equipped, which adds nothing.
		panel.FindChild("Label_CharSelect_ATT").GetComponent<UILabel>().text = string.Empty + (info.ATT_STR + Math.Max(0, info.GetATTEqItem(1)));
		panel.FindChild("Label_CharSelect_DEF").GetComponent<UILabel>().text = string.Empty + (info.DEF_STR + Math.Max(0, info.GetDefEqItem(2)));
		panel.FindChild("CharSelect_Item_Att_Button").FindChild("Label").GetComponent<UILabel>().text = info.GetNmEqItem(1);
		panel.FindChild("CharSelect_Item_Def_Button").FindChild("Label").GetComponent<UILabel>().text = info.GetNmEqItem(2);
	}

	public void FieldZoomIn()
	{
		FieldZoom(15f);
	}

	public void FieldZoomOut()
	{
		FieldZoom(30f);
	}

	public void INFINITY_Battle_End(bool win, int a, int b, int c, int d)
	{
		// c is the outcome: 1 the floor is won, 2 lost.
		Req_Net("INFINITY_Battle_End", "infi_id", Infinity_id, "win", win ? 1 : 0, "a", a, "b", b, "c", c, "d", d);
		Mission_Clear_PopUp(c == 1 ? "win" : "lose");
	}

	public void INFINITY_Battle_Revival()
	{
		INFINITY_Battle_Start(Infinity_id, 1);
	}

	public void INFINITY_Battle_Start()
	{
		// The tower's next floor.
		INFINITY_Battle_Start(Infinity_id, 0);
	}

	public void INFINITY_Battle_Start(int infiId, int revival)
	{
		Req_Net("INFINITY_Battle_Start", "infi_id", infiId, "revival", revival);
	}

	// The lobby camera eases to this field of view (NavMove.ZoominZoomout); the name tags follow it.
	void FieldZoom(float fov)
	{
		GameObject.Find("Cube").GetComponent<NavMove>().zoomfieldOfView = fov;
		MainCameraFOV = fov;
	}

	/// <summary>Whether the battle of the current quest has been won since the quest sent the player to it.</summary>
	public bool isQuestBattleCom()
	{
		return NBQuestBattleCompletBool;
	}

	public void Mission_Fri_Info(int frdAccount)
	{
		// The helper's character waits, hidden, until Fri_Call_Button calls it.
		BattleFriCharMain = BattleCharNewSet(BattleFriCharMain, Battle_Select_Fri_info.frd_mon_id, 0, 0, false);
		BattleFriCharMain.name = "Fricharmain";
		BattleFriCharMain.GetComponent<Battle_Stat>().FriSet();
		BattleFriCharMain.GetComponent<RealCharNomal>().FriCharMainBool = true;
		BattleFriCharMain.GetComponent<RealCharNomal>().Battle_Save_Item_Auto = true;
		BattleFriCharMain.GetComponent<RealCharNomal>().Monster_01 = GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01;
		BattleFriCharMain.GetComponent<UMJDemo_PlayerController>().enabled = false;
		BattleFriCharMain.SetActive(false);
	}

	/// <summary>
	/// Puts the model of a party slot in the lobby, under Dum as SubObject_0n, with its name tag.
	/// For the player's own slot (mine) the name and the level are the player's; the equipment
	/// numbers are the model art's, which a blank model does not show.
	/// </summary>
	public void MonSet(int slot, int monId, string nicName, int level, int costume, int weapons, int weaponsStr, bool mine)
	{
		if (mine)
		{
			nicName = user_nickname;
			level = UserMon[slot, 2];
		}
		Transform old = transform.FindChild("SubObject_0" + slot);
		if (old != null)
		{
			DestroyImmediate(old.gameObject);
		}
		GameObject model = BattleCharNewSet(null, monId, costume, weapons, mine);
		model.name = "SubObject_0" + slot;
		model.transform.parent = transform;
		model.transform.localPosition = new Vector3(slot, 0, 0);
		// Drawhpbar_NGUI finds the kick point of slots 1 and 2 by this name.
		Transform kick = model.transform.FindChild("BNkicpoint");
		kick.name = model.name + "BNkicpoint";
		model.GetComponent<Char_Control>().BNkicpoint = kick;
		model.animation.Play("std");

		Transform nameTag = (Transform)Instantiate(Resources.Load("Effect/DrawUIChar", typeof(Transform)));
		nameTag.name = model.name + "_DrawUI";
		nameTag.FindChild("CharNm_Label").GetComponent<UILabel>().text = "Lv." + level + " " + nicName;

		if (slot == 0) { SubObject_00 = model; DrawUICharTrasfrom_00 = nameTag; }
		if (slot == 1) { SubObject_01 = model; DrawUICharTrasfrom_01 = nameTag; }
		if (slot == 2) { SubObject_02 = model; DrawUICharTrasfrom_02 = nameTag; }
		guiCamUIChar = GameObject.Find("Camera").camera;
		worldCam = GameObject.Find("Main Camera").camera;
		MainCameraFOV = worldCam.fieldOfView;
	}

	public string MonsterGetIcon(GameObject target, int monId)
	{
		return MonsterGetIcon(target.transform, monId);
	}

	public string MonsterGetIcon(Transform target, int monId)
	{
		// The icon atlas names each monster's icon by its id; the target sprite is sized to it.
		target.GetComponent<UISprite>().MakePixelPerfect();
		return "Mon_" + monId;
	}

	public void MtrBagInfo_Item_Set(GameObject go)
	{
		ItemMtrInfo info = go.GetComponent<ItemMtrInfo>();
		Transform panel = GameObject.Find("Anchor").transform.FindChild("MtrBagInfo_Panel");
		panel.gameObject.SetActive(true);
		panel.FindChild("Label_Item_nm").GetComponent<UILabel>().text = info.mtr_item_nm;
		panel.FindChild("Label_Item_desc").GetComponent<UILabel>().text = info.recipe_desc;
		panel.FindChild("Label_Item_cnt").GetComponent<UILabel>().text = info.item_cnt + "/" + info.mtr_item_cnt;
	}

	public void PartySet()
	{
		for (int i = 0; i < Party_Cnt; i++)
		{
			// The party slots of the screen shown; a screen may show none.
			GameObject slot = GameObject.Find("Party_Slot_0" + i);
			if (slot == null)
			{
				continue;
			}
			slot.transform.FindChild("Sprite_mon").GetComponent<UISprite>().spriteName = MonsterGetIcon(slot.transform.FindChild("Sprite_mon"), UserMon[i, 1]);
			slot.transform.FindChild("Label_mon_lv").GetComponent<UILabel>().text = "LV." + UserMon[i, 2];
		}
	}

	public void PVP_MonInfo(int account)
	{
		Req_Net("PVP_MonInfo", "att_account", account);
	}

	public void Random_GaCha_Mov()
	{
		PopUpNewSet("Random_GaCha_Mov");
	}

	/// <summary>
	/// Shows the panel of that name under Anchor in place of the one shown: the current one, or
	/// Main_Panel, which the lobby shows when it opens. It is also the panel that the lobby opens
	/// with after the next scene change.
	/// </summary>
	public void ScenesChange(string name)
	{
		Transform anchor = GameObject.Find("Anchor").transform;
		foreach (string shown in new[] { CurrentScenesName, "Main_Panel" })
		{
			if (shown != name && shown != null && anchor.FindChild(shown) != null)
			{
				anchor.FindChild(shown).gameObject.SetActive(false);
			}
		}
		anchor.FindChild(name).gameObject.SetActive(true);
		CurrentScenesName = name;
		SetScenesName = name;
	}

	/// <summary>
	/// The terms are taken as read on the first run, which the file records; the version step
	/// follows.
	/// </summary>
	public void Terms_Check_File()
	{
		string file = Application.persistentDataPath + "/terms.dat";
		if (!System.IO.File.Exists(file))
		{
			System.IO.File.WriteAllText(file, DateTime.Now.ToString("yyyy-MM-dd"));
		}
		Req_Net("Version");
	}

	/// <summary>
	/// Sends a request to the game server: its name, the account, then name and value pairs, as
	/// url?account=7&amp;n=1 for Req_Net("Name", "n", 1).
	/// </summary>
	public WWW Req_Net(string name, params object[] pairs)
	{
		string url = httpurl + name + "?account=" + user_account;
		for (int i = 0; i + 1 < pairs.Length; i += 2)
		{
			url += "&" + pairs[i] + "=" + Uri.EscapeDataString(string.Empty + pairs[i + 1]);
		}
		return GET(url);
	}

	// Asks the device's store for the crystal pack; it answers through AndroidBridge.PurchaseComplete
	// once paid, and nothing is granted before that.
	void StorePayment(int cashId)
	{
		if (GetComponent<AndroidBridge>().CallPaymentRequest(string.Empty + cashId, string.Empty + user_account) != 0)
		{
			Alet_PopUp("error", "payment " + cashId);
		}
	}

	/// <summary>A row of the shown screen's list: the prefab of that name, last in the screen's Grid.</summary>
	public Transform ListItemNewSet(string name)
	{
		Transform grid = GameObject.Find(CurrentScenesName).transform.FindChild("Grid");
		Transform item = (Transform)Instantiate(Resources.Load("List/" + name, typeof(Transform)));
		item.name = name + "_" + grid.childCount;
		item.parent = grid;
		item.localScale = new Vector3(1, 1, 1);
		grid.GetComponent<UIGrid>().Reposition();
		return item;
	}

	// Opens a popup prefab under the UI anchor.
	Transform PopUpNewSet(string name)
	{
		Transform popup = (Transform)Instantiate(Resources.Load("PopUp/" + name, typeof(Transform)));
		popup.name = name;
		popup.parent = GameObject.Find("Anchor").transform;
		popup.localPosition = Vector3.zero;
		popup.localScale = new Vector3(1, 1, 1);
		return popup;
	}

	public void Tre_Battle_Start(int a, int account)
	{
		// The treasure is fought in the queue battle against the deck of Att_account.
		BATTLE_MODE_DMS = (int)BATTLE_STATE_DMS.VS_TRE_BATTLE;
		Application.LoadLevel("Battle");
	}

	public void TstoreComPack(string strParam)
	{
		// The store's receipt goes to the game server, which grants the crystals it is for.
		Req_Net("TstoreCoin_Payment", "receipt", strParam);
	}

	public void Use_Mon_Item_Fri_Crunt(int kind)
	{
		// The friend lists change with an application or an acceptance: the list of that kind is asked again.
		Battle_Ready_Fri_List_Req_Net(kind);
	}

	public CharInfo VcMonAllInfoGet(int monId)
	{
		foreach (CharInfo info in VcMonAllInfo)
		{
			if (info.mon_id == monId)
			{
				return info;
			}
		}
		return null;
	}

	public void VibRateStart()
	{
		Handheld.Vibrate();
	}

	public void VS_Battle_End(bool win)
	{
		Req_Net("VS_Battle_End", "att_account", Att_account, "win", win ? 1 : 0);
		Mission_Clear_PopUp(win ? "win" : "lose");
	}

	public void VS_Battle_Start(int a)
	{
		Req_Net("VS_Battle_Start", "att_account", Att_account, "a", a);
	}

	public void VS_TRE_Battle_End(bool win, int n)
	{
		Req_Net("VS_TRE_Battle_End", "att_account", Att_account, "win", win ? 1 : 0, "n", n);
		Mission_Clear_PopUp(win ? "win" : "lose");
	}
}
