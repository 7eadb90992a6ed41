using System;
using UnityEngine;
using Xunit;

/// <summary>The queue battle: MainUi on "Main Camera" with its NomalChar fighters (J41).</summary>
public class QueueTests : Scene
{
	// A deck member: a monster as in the lists (HP, ATT_STR and DEF_STR are the 7th, 11th and 12th fields).
	static string Member(int sn, int id, string name, int hp, int att, int def) { return sn + "|" + id + "|9|2|800|100|" + hp + "|" + hp + "|0|" + name + "|" + att + "|" + def + "|0|3|3|3|3|1|1|0|1|0|200|20|1|1|0"; }

	static MainUi Main() { return GameObject.Find("Main Camera").GetComponent<MainUi>(); }

	static void Fought()
	{
		Assert.True(Engine.StepUntil(() => Application.loadedLevelName == "Battle" && Main() != null && Main().SubObject_00 != null && Main().MonsterObject_00 != null, 30), "the queue battle did not open: " + string.Join("\n", Engine.Errors));
	}

	// J41: a challenge from the PvP list opens the VS queue battle with both decks; the fighters act in turn until the
	// opponent's side has collapsed, which is reported and shown.
	[Fact]
	public void AQueueBattleIsFoughtToItsEnd()
	{
		Reply("Battle_AttDecSelect", "Battle_AttDecSelect|0|2|" + Member(9001, 7, "Troll", 50, 10, 30) + "|" + Member(9002, 3, "Skeleton", 50, 10, 30));
		Reply("Battle_MyDecSelect", "Battle_MyDecSelect|0|1|" + Member(5001, 82, "Rider", 300, 400, 30));
		Reply("VS_Battle_Start", "VS_Battle_Start|0|3");
		Reply("VS_Battle_End", "VS_Battle_End|0|125000|57");
		Reply("Battle_List", "Battle_List|0|1|4001|Cid|30");
		DumScripts dum = Lobby();
		dum.ScenesChange("Battle_List_Panel");
		Assert.True(Engine.StepUntil(() => GameObject.Find("Grid").transform.childCount == 1, 20));
		Engine.Step();
		Tap(GameObject.Find("Grid").transform.GetChild(0).FindChild("Battle_List_Button"));
		Fought();
		Assert.Equal("Cid", Label("Label_Vs_nm"));
		Assert.Equal(3, dum.User_Wp);
		Assert.Equal(400, Main().SubObject_00.GetComponent<NomalChar>().char_stat.ATT);
		Assert.True(Engine.StepUntil(() => GameObject.Find("Mission_Clear_Panel") != null, 600), "the battle did not end: " + string.Join("\n", Engine.Errors));
		Assert.Equal((int)NomalChar.BATTLE_STATE.COP_STATE, Main().MonsterObject_01.GetComponent<NomalChar>().GameState);
		Assert.Contains("VS_Battle_End?account=1001&att_account=4001&win=1", Requests);
		GameObject.Find("Mission_Clear_Panel").SendMessage("Mission_Reward_Net");
		Assert.NotNull(GameObject.Find("VS_Battle_Result_PopUp"));
		Assert.Empty(Engine.Errors);
	}

	// A blow deals ATT + Buf - (DEF + Debuf) / 10; a skill asked for goes before the queued actions
	// and strikes every standing foe.
	[Fact]
	public void BlowsAndSkillsFollowTheQueue()
	{
		Reply("Battle_AttDecSelect", "Battle_AttDecSelect|0|2|" + Member(9001, 7, "Troll", 1000, 10, 50) + "|" + Member(9002, 3, "Skeleton", 1000, 10, 50));
		Reply("Battle_MyDecSelect", "Battle_MyDecSelect|0|2|" + Member(5001, 82, "Rider", 300, 100, 30) + "|" + Member(5002, 31, "Slime", 300, 100, 30));
		DumScripts dum = Lobby();
		dum.Battle_AttDecSelect_Req_Net(4001);
		Fought();
		NomalChar a = Main().MonsterObject_00.GetComponent<NomalChar>(), b = Main().MonsterObject_01.GetComponent<NomalChar>();
		Assert.True(Engine.StepUntil(() => a.char_stat.HP < 1000 || b.char_stat.HP < 1000, 300), "no blow fell");
		Assert.Equal(95f, 2000 - a.char_stat.HP - b.char_stat.HP);

		// The next blow after the skill is asked is the skill's, on both foes at once.
		float hpA = a.char_stat.HP, hpB = b.char_stat.HP;
		Main().SkillRun(1);
		Assert.True(Engine.StepUntil(() => a.char_stat.HP < hpA || b.char_stat.HP < hpB, 300));
		Assert.True(a.char_stat.HP < hpA && b.char_stat.HP < hpB, "the skill did not go first: " + a.char_stat.HP + " " + b.char_stat.HP);
	}

	// A queue mission is graded by the party's HP left, and a lost one reports a third of its gold
	// and experience. (The lobby opens missions in the real-time battle; the queue battle is loaded
	// here in that mode as its entry would.)
	[Fact]
	public void AQueueMissionIsGradedOrReportsAThird()
	{
		Reply("Mission_Start", "Mission_Start|0|0|1|1|0|7|0|3|1|Troll|1|40|10|10|0");
		Reply("Battle_MyDecSelect", "Battle_MyDecSelect|0|1|" + Member(5001, 82, "Rider", 300, 400, 30));
		DumScripts dum = Lobby();
		dum.Select_Mission_idx = 1;
		dum.Select_summissioninfo.mis_gold = 100;
		dum.Select_summissioninfo.mis_exp = 50;
		dum.BATTLE_MODE_DMS = (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE;
		Application.LoadLevel("Battle");
		Fought();
		Assert.True(Engine.StepUntil(() => GameObject.Find("Mission_Clear_Panel") != null, 600));
		// The troll's blows leave the Rider above two thirds of its HP: the best grade.
		Assert.True(Main().SubObject_00.GetComponent<NomalChar>().char_stat.HP > 200);
		Assert.Equal(3, dum.SubMission_comp_degree_Tmp);

		Reply("Mission_Start", "Mission_Start|0|0|1|1|0|7|0|3|1|Troll|1|5000|900|10|0");
		Application.LoadLevel("Battle");
		Fought();
		Assert.True(Engine.StepUntil(() => Array.Exists(Requests, r => r.StartsWith("Battle_Fail_Select")), 600));
		Assert.Contains("Battle_Fail_Select?account=1001&a=33&b=16", Requests);
	}

	// J39: the invasion's countdown over, the defence is fought in the queue battle against the
	// invaders; its win is reported and leads back to the defence panel.
	[Fact]
	public void AnInvasionIsDefended()
	{
		Reply("Invasion", "Invasion|0|0");
		Reply("Battle_MyDecSelect", "Battle_MyDecSelect|0|1|" + Member(5001, 82, "Rider", 300, 400, 30));
		Reply("DEFANCE_Battle_Start", "DEFANCE_Battle_Start|0|2|1|0|7|0|3|1|Orc|1|40|10|10|0|1|0|3|0|3|1|Orc|1|40|10|10|0");
		Reply("DEFANCE_Battle_End", "DEFANCE_Battle_End|0|124000|58");
		DumScripts dum = Lobby();
		dum.SetScenesName = "Battle_Ready_Def_Main_panel";
		dum.MainUI_Req_Net();
		Fought();
		Assert.Equal((int)DumScripts.BATTLE_STATE_DMS.DEFANCE_BATTLE, dum.BATTLE_MODE_DMS);
		Assert.Equal(2, Main().myList.Count - 1);
		Assert.True(Engine.StepUntil(() => GameObject.Find("Mission_Clear_Panel") != null, 600), "the defence did not end");
		Assert.Contains("DEFANCE_Battle_End?account=1001&win=1", Requests);
		Reply("MainUI", Player);
		GameObject.Find("Mission_Clear_Panel").SendMessage("Mission_Reward_Net");
		Assert.True(Engine.StepUntil(() => Application.loadedLevelName == "UIMain" && dum.CurrentScenesName == "Battle_Ready_Def_Main_panel", 30));
		Assert.Empty(Engine.Errors);
	}

	// J40: a friend's treasure row opens the treasure fight against that friend's deck; its win is
	// reported and shown.
	[Fact]
	public void ATreasureIsWon()
	{
		Reply("Battle_Ready_Fri_List", "Battle_Ready_Fri_List|0|16|1|3002|Ben|1|21|0|43|0|42|Wolf|50|40|18|600|2|3|0|9|Ogre|5000|4200|80|60");
		Reply("Battle_AttDecSelect", "Battle_AttDecSelect|0|1|" + Member(9001, 43, "Wolf", 50, 10, 30));
		Reply("Battle_MyDecSelect", "Battle_MyDecSelect|0|1|" + Member(5001, 82, "Rider", 300, 400, 30));
		Reply("VS_TRE_Battle_End", "VS_TRE_Battle_End|0|124000|58");
		DumScripts dum = Lobby();
		dum.ScenesChange("Fri_Main_Panel");
		dum.Battle_Ready_Fri_List_Req_Net(16);
		Engine.Step(2);
		Tap(GameObject.Find("Grid").transform.GetChild(0).FindChild("Battle_Tre_Battle_List_Button"));
		Fought();
		Assert.Equal("Ben", Label("Label_Vs_nm"));
		Assert.Contains("Battle_AttDecSelect?account=1001&att_account=3002", Requests);
		Assert.True(Engine.StepUntil(() => GameObject.Find("Mission_Clear_Panel") != null, 600), "the treasure fight did not end");
		Assert.Contains("VS_TRE_Battle_End?account=1001&att_account=3002&win=1&n=0", Requests);
		GameObject.Find("Mission_Clear_Panel").SendMessage("Mission_Reward_Net");
		Assert.Equal("Ben", GameObject.Find("Tre_Battle_Result_PopUp").transform.FindChild("Vs_Nm_Label").GetComponent<UILabel>().text);
		Assert.Empty(Engine.Errors);
	}
}
