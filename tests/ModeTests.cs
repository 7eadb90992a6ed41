using System;
using UnityEngine;
using Xunit;

/// <summary>The battle modes: tutorial, tower, bosses, day dungeon, 1-vs-1 (J33-J37).</summary>
public class ModeTests : Scene
{
	// The party as Mission_Start gives it, then monsters (BatCharInfo.SetAll's fields).
	const string Three = "3|5002|31|9|2|800|100|200|200|0|Slime|20|20|0|3|3|3|3|1|1|2|1|0|200|20|1|1|0|0|5003|47|7|3|500|0|150|150|0|Bat|15|10|0|4|4|4|4|0|0|3|2|0|120|20|1|1|0|0|";
	const string Party = "1|5001|82|12|1|1000|340|300|300|1|Rider|40|30|2|5|5|5|5|10|2|1|3|0|500|30|1|1|1|1|15|0|Iron sword|A plain blade|2|1|1|120|0|11|1|30|2|2|150|0|12|20|40";
	static string Mon(int stage, int infi, string name) { return stage + "|" + infi + "|7|0|3|1|" + name + "|1|1|20|10|0"; }
	const string Reward = "Mission_Reward|0|124000|4|500|0|100|50|gold|3|1|82|12|900|1000|13|100";


	static void Open(string scene)
	{
		Assert.True(Engine.StepUntil(() => Application.loadedLevelName == scene && GameObject.Find("Dumi") != null, 20), scene + " did not open");
		Engine.Step(2);
	}

	// J33: the tutorial's quest OK opens its battle; its stages teach the skill and the special,
	// its boss finish ends it, and back in the lobby the guide goes on.
	[Fact]
	public void TheTutorialBattleTeachesAndFinishes()
	{
		Reply("Quest_Current", "Quest_Current|0|0");
		Reply("Tut_Mission_Start", "Tut_Mission_Start|0|" + Party + "|3|" + Mon(1, 0, "Boar") + "|" + Mon(2, 0, "Wolf") + "|" + Mon(3, 0, "Bat"));
		Reply("Mission_Reward", Reward);
		DumScripts dum = Lobby();
		Tutorial_Script tutorial = GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>();
		tutorial.OnEvent("Tut_Type_0_READY_Ok");
		tutorial.OnEvent("Quest_Ok_Button");
		Open("RealBattle_Tut");
		Assert.NotNull(GameObject.Find("Quest_Battle_Panel"));
		Assert.Equal(2000, Hero().GetComponent<Battle_Stat>().HP);
		GameObject.Find("Quest_Battle_Ok_Button").SendMessage("OnPress", true);
		Assert.Null(GameObject.Find("Quest_Battle_Panel"));

		ClearStage(1);
		Assert.True(Engine.StepUntil(() => GameObject.Find("Tut_Type_0_Battle_Skill") != null, 10), string.Join("\n", Engine.Errors));
		Assert.Equal(1, Dumi().Tut_Battle_State);
		GameObject.Find("Skill_0_Button").SendMessage("OnPress", true);
		Assert.Null(GameObject.Find("Tut_Type_0_Battle_Skill"));
		Banner();
		ClearStage(2);
		Assert.True(Engine.StepUntil(() => GameObject.Find("Tut_Type_0_Battle_Buff") != null, 10));
		GameObject.Find("Special_Button").SendMessage("OnPress", true);
		Banner();
		ClearStage(3);
		Assert.True(Engine.StepUntil(() => Hero().GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.FINISH_EVENT_MOVE, 10));
		GameObject.Find("Main Camera").SendMessage("EventEnd");
		Banner();
		Assert.True(Engine.StepUntil(() => GameObject.Find("Battle_Result_Panel") != null, 10));
		Assert.Equal((int)Tutorial_Script.Tutorial_Type.Tut_Type_Boss_Battle_END, tutorial.Tutorial_Type_State);

		Reply("MainUI", Player);
		Tap(GameObject.Find("Battle_Result_OK_Button").transform);
		Assert.Empty(Engine.Errors);
		Assert.True(Engine.StepUntil(() => Application.loadedLevelName == "UIMain" && GameObject.Find("Quest_Panel") != null, 60));
		Assert.Equal((int)Tutorial_Script.Tutorial_Type.Tut_Type_start_MessageButton, tutorial.Tutorial_Type_State);
	}

	// J34: the tower's start opens its floor; the floor's monsters fall, the win is reported, and
	// the floor reached shows.
	[Fact]
	public void ATowerFloorIsWon()
	{
		Reply("Infinity", "Infinity|0|14");
		Reply("INFINITY_Battle_Start", "INFINITY_Battle_Start|0|14|" + Party + "|2|" + Mon(0, 14, "Imp") + "|" + Mon(0, 15, "Imp"));
		Reply("INFINITY_Battle_End", "INFINITY_Battle_End|0|15");
		DumScripts dum = Lobby();
		BackToLobbyAt(dum, "Battle_Infinity_Ranking_Main_panel");
		Tap(GameObject.Find("Battle_Infinity_Start_Button").transform);
		Open("RealBattle_1");
		Assert.Contains("INFINITY_Battle_Start?account=1001&infi_id=14&revival=0", Requests);
		ClearStage(1);
		Assert.Equal("win", Banner());
		Assert.Contains("INFINITY_Battle_End?account=1001&infi_id=14&win=0&a=0&b=0&c=1&d=0", Requests);
		Assert.Equal("15F", GameObject.Find("INFINITY_Battle_Result_PopUp").transform.FindChild("Floor_Label").GetComponent<UILabel>().text);
		Assert.Empty(Engine.Errors);
	}

	// J35, and a lost world boss battle reporting the boss's HP left.
	[Fact]
	public void ALostWorldBossReportsItsHp()
	{
		Reply("BossInfo", "BossInfo|0|2|9|Ogre|4200|5000|80|60|" + Party);
		DumScripts dum = Lobby();
		dum.WorldBoss_id = 3;
		dum.User_Wp = 4;
		dum.BossInfo_Req_Net(3002);
		Open("RealBattle_1");
		Assert.Equal(4200, Dumi().Monster_01.GetComponent<Battle_Stat>().HP);
		Dumi().Monster_01.GetComponent<RealCharNomal>().Real_MyKic_Pro(Hero().GetComponent<Battle_Stat>());
		int left = Dumi().Monster_01.GetComponent<Battle_Stat>().HP;
		Assert.True(left < 4200);
		Hero().GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE;
		Assert.Equal("lose", Banner());
		Assert.Contains("WorldBossResult?account=1001&world_boss_id=3&boss_id=9&hp=" + left, Requests);
		Assert.Equal(left + "/5000", GameObject.Find("Boss_Battle_Result_PopUp").transform.FindChild("Boss_HP_Label").GetComponent<UILabel>().text);
		Assert.Empty(Engine.Errors);
	}

	// A boss of one's own calls the party in, and its end is reported with the HP left.
	[Fact]
	public void AnOwnBossCallsThePartyAndReportsItsEnd()
	{
		Reply("BossInfo", "BossInfo|0|1|9|Ogre|1|5000|80|60|" + Three + Party.Substring(2));
		DumScripts dum = Lobby();
		dum.Boss_Have_account = 1001;
		dum.BossInfo_Req_Net(1001);
		Open("RealBattle_1");
		Assert.True(3 == Dumi().VcPartyChar.Count, string.Join("\n", Engine.Errors));
		Assert.Equal("partycharmain", ((GameObject)Dumi().VcPartyChar[1]).name);
		Dumi().Monster_01.GetComponent<RealCharNomal>().Real_MyKic_Pro(Hero().GetComponent<Battle_Stat>());
		Assert.Equal("win", Banner());
		Assert.Contains("Boss_Update?account=1001&boss_account=1001&boss_id=9&hp=0", Requests);
		Assert.Equal("0/5000", GameObject.Find("Boss_Battle_Result_PopUp").transform.FindChild("Boss_HP_Label").GetComponent<UILabel>().text);
	}

	// J36, and the revival fee against the crystals: a fallen hero in the day dungeon is offered
	// revival only when the crystals pay for it; either button reports the loss (2 revived with
	// held coins, 3 the daily battle), whose reply ends the battle with the day's result.
	[Fact]
	public void TheDayDungeonOffersRevivalByItsFee()
	{
		Reply("Day_Battle_Info", "Day_Battle_Info|0|1|1|12|1|2|77|2|1|Wind hall|Easy|5|3|1|10|20|1|1|0|0|100|Gold|1|2|Wind hall|Hard|8|3|0|20|90|1|2|4|0|1|Egg|4");
		Reply("Mission_Start", "Mission_Start|0|" + Party + "|1|" + Mon(1, 0, "Boar"));
		DumScripts dum = Lobby();
		BackToLobbyAt(dum, "Battle_Ready_Day_Panel");
		Tap(GameObject.Find("Battle_Ready_Day_Start_Button").transform);
		Open("RealBattle_1");
		Assert.Contains(Requests, r => r.StartsWith("Mission_Start?account=1001&dun_id=12&dun_level=2&"));
		Assert.True(dum.Day_Battle_Bool);
		Assert.Equal(90, dum.Day_rivival_fee_temp);
		Hero().transform.position = new Vector3(0, 0, 10);
		Assert.True(Engine.StepUntil(() => Dumi().VcMonster.Count > 0, 10));
		Hero().GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE;
		Assert.True(Engine.StepUntil(() => GameObject.Find("Alet_Day_rivival_PopUp") != null, 10));
		Assert.Equal("90/57", GameObject.Find("Fee_Label").GetComponent<UILabel>().text);
		Assert.False(GameObject.Find("Rivival_Button").GetComponent<UIImageButton>().isEnabled);
		dum.User_coin = 90;
		dum.Alet_Day_rivival_PopUp("ROE_icon_CRYSTAL", dum.Day_rivival_fee_temp, dum.User_coin);
		Transform paid = GameObject.Find("Anchor").transform.GetChild(GameObject.Find("Anchor").transform.childCount - 1);
		Assert.True(paid.FindChild("Rivival_Button").GetComponent<UIImageButton>().isEnabled);

		Reply("Battle_Fail_Select", "Battle_Fail_Select|0");
		Reply("Battle_Day_Result", Reward.Replace("Mission_Reward", "Battle_Day_Result"));
		Tap(paid.FindChild("Rivival_Button"));
		Assert.Contains("Battle_Fail_Select?account=1001&a=2&b=0", Requests);
		Tap(GameObject.Find("Exit_Button").transform);
		Assert.Contains("Battle_Fail_Select?account=1001&a=3&b=0", Requests);
		Assert.Equal("lose", Banner());
		Assert.Contains("Battle_Day_Result?account=1001&dun_id=12&dun_level=2&attend_sn=77&n=1", Requests);
		Assert.True(Engine.StepUntil(() => GameObject.Find("Battle_Result_Panel") != null, 10));
	}

	// J37: a challenge from another player's tag brings both fighters to the start screen; its
	// button opens the battle, and the fallen opponent is a win, reported and shown.
	[Fact]
	public void AOneOnOneIsWon()
	{
		Reply("PVP_MonInfo", "PVP_MonInfo|0|4001|Cid|94|20|5|30|30|" + Party);
		Reply("VS_Battle_End", "VS_Battle_End|0|125000|57");
		DumScripts dum = Lobby();
		dum.User_Wp = 4;
		dum.PVP_MonInfo(4001);
		Assert.True(Engine.StepUntil(() => Application.loadedLevelName == "Battle_Start" && GameObject.Find("Label_Vs") != null, 20));
		Engine.Step();
		Assert.Equal("Cid", Label("Label_Vs"));
		Assert.Equal("Mon_94", GameObject.Find("Sprite_Vs").GetComponent<UISprite>().spriteName);
		Tap(GameObject.Find("VS_Start_Button").transform);
		Open("RealpvpATMBattle");
		Assert.Same(dum.BattlePvPCharMain, dum.BattleCharMain.GetComponent<RealCharNomal>().Monster_01);
		dum.BattlePvPCharMain.GetComponent<RealCharNomal>().Real_MyKic_Pro(dum.BattleCharMain.GetComponent<Battle_Stat>());
		Assert.Equal("win", Banner());
		Assert.Contains("VS_Battle_End?account=1001&att_account=4001&win=1", Requests);
		Assert.Equal("Cid", GameObject.Find("VS_Battle_Result_PopUp").transform.FindChild("Vs_Nm_Label").GetComponent<UILabel>().text);
		Assert.Empty(Engine.Errors);
	}

	// In a 1-vs-1 (TYPE_GAME_SELECT3_PVP_PRAC) a blow deals a third: ATT 30 on DEF 30 is (7 + 1..9) / 3.
	[Fact]
	public void APvpBlowDealsAThird()
	{
		Reply("Mission_Start", "Mission_Start|0|" + Party + "|0");
		DumScripts dum = Lobby();
		dum.Mission_Start_Req_Net();
		Open("RealBattle_1");
		Battle_Stat hero = Hero().GetComponent<Battle_Stat>();
		Battle_Stat blow = Dumi().Monster_01.GetComponent<Battle_Stat>();
		blow.ATT = 30;
		blow.skill_bool_Nm = -1;
		dum.BATTLE_MODE_DMS = (int)TYPE_GAME.TYPE_GAME_SELECT3_PVP_PRAC;
		Hero().GetComponent<RealCharNomal>().DMG_Pro(blow, false);
		Assert.InRange(300 - hero.HP, 2, 5);
		dum.BATTLE_MODE_DMS = (int)TYPE_GAME.TYPE_GAME_PLAY_MISSION_ING;
		Hero().GetComponent<RealCharNomal>().DMG_Pro(blow, false);
		Assert.InRange(300 - hero.HP, 2 + 8, 5 + 16);
	}

	// J38: in the live battle this player is announced on the relay; another player answering
	// appears, walks, strikes, and the blow that fells this player ends the battle for it.
	[Fact]
	public void ALiveBattleOverTheRelay()
	{
		Reply("Mission_Start", "Mission_Start|0|" + Party + "|0");
		DumScripts dum = Lobby();
		dum.Mission_Start_Req_Net();
		Engine.Step();
		using (Peer bob = new Peer())
		{
			// The live battle's entry is not in the game's files: as it would, this player's fighter is
			// made and kept with Dum, and the field opens in its mode.
			GameObject hero = dum.BattleCharNewSet(null, 82, 0, 0, true);
			hero.name = "charmain";
			hero.transform.parent = dum.transform;
			dum.BATTLE_MODE_DMS = (int)DumScripts.BATTLE_STATE_DMS.VS_BATTLE;
			Application.LoadLevel("BATTLE_FIELD");
			Engine.Step(3);
			Assert.StartsWith("9|0|1001|Rider|", bob.Receive());
			Deliver(bob, "10|2|77|Bob|1001|5|94|0|0|2|0|3|250|30|20|1|", () => GameObject.Find("77") != null);
			GameObject other = GameObject.Find("77");
			Assert.Contains(other, GameObject.Find("BATTLE_FIELD").GetComponent<Battle_NavMove>().OtherUser.ToArray());
			Assert.Equal(250, other.GetComponent<Battle_Stat>().HP);
			Deliver(bob, "11|0|77|Bob|5|1|94|0|4|0|3|250|35|20|1|", () => other.GetComponent<NavMeshAgent>().destination == new Vector3(4, 0, 3));
			Assert.Equal(35, other.GetComponent<Battle_Stat>().ATT);
			Deliver(bob, "8|0|77|Bob|Conatt_Button|4|0|3|0|90|0|", () => other.GetComponent<RealCharNomal>().conatt_cnt > 0);
			// A blow from a player who has not entered here is passed over.
			Deliver(bob, "8|0|88|Cid|Conatt_Button|4|0|3|0|90|0|", () => dum.client.Chat_Add_text.StartsWith("8|0|88") && !dum.client.Chat_Add_bool);
			Engine.Step(2);
			Assert.Empty(Engine.Errors);
			Deliver(bob, "8|0|77|Bob|dead|4|0|3|0|90|0|1001|", () => GameObject.Find("VS_Result_PopUp") != null);
			Assert.Equal((int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE, dum.BattleCharMain.GetComponent<RealCharNomal>().MainState);
		}
	}
}
