using System;
using UnityEngine;
using Xunit;

/// <summary>The world map, the stage map, the day dungeons and the battle-ready panels (J11-J14).</summary>
public class MissionTests : Scene
{
	// Stage: mis_id|mis_sub_id|name|AP|gold|exp|Complete_Rate|cur_flag|user_gold|comp degree|boss|boss id|boss name|lv|hp|att|def
	const string Stages = "Sub_Mission_List|0|3|1|1|Meadow|3|100|10|1|0|0|3|0|0|-|0|0|0|0|1|2|Creek|3|120|12|0|1|0|0|0|0|-|0|0|0|0|1|3|Den|4|200|20|0|0|0|0|1|7|Boar|5|900|40|20";

	static Transform Zone(int i) { return (Transform)GameObject.Find("Dum").GetComponent<DumScripts>().VcWorlMapInfo[i]; }

	static void TapZone(int i) { Tap(Zone(i).FindChild("World_zone_Button")); }

	// J11: the world map lists each zone; a tap on an open zone selects it, a second tap opens its
	// stages; a locked zone ignores taps.
	[Fact]
	public void TheWorldMapListsZonesAndOpensTheSelectedOnesStages()
	{
		Reply("Mission_List", "Mission_List|0|3|1|Meadows|1|1|100|0|2|Creeks|3|1|40|1|3|Caves|8|0|0|0");
		DumScripts dum = Lobby();
		dum.ScenesChange("Mission_Main_Panel");
		Assert.True(Engine.StepUntil(() => dum.VcWorlMapInfo.Count == 3, 20));
		Assert.Equal("Meadows", Zone(0).FindChild("Label").GetComponent<UILabel>().text);
		Assert.NotNull(Zone(0).FindChild("World_zone_Button").FindChild("Sprite_World_zone").GetComponent<UITexture>().mainTexture);
		Assert.Equal(2, dum.Select_Mission_idx);
		Assert.Equal("ROE_mapicon_002", Zone(1).FindChild("World_zone_Button").FindChild("Background").GetComponent<UISprite>().spriteName);
		Assert.Equal(1f, Zone(2).FindChild("World_zone_Button").FindChild("Sprite_World_Lock").GetComponent<UISprite>().alpha);

		// A frame on, the rows' buttons listen; the locked zone's tap is refused by its lock.
		Engine.Step();
		TapZone(2);
		Assert.Equal(2, dum.Select_Mission_idx);
		TapZone(0);
		Assert.Equal(1, dum.Select_Mission_idx);
		Assert.Equal("ROE_mapicon_002", Zone(0).FindChild("World_zone_Button").GetComponent<UIImageButton>().normalSprite);
		Assert.Equal("ROE_mapicon_001", Zone(1).FindChild("World_zone_Button").GetComponent<UIImageButton>().normalSprite);
		Assert.Null(GameObject.Find("Sub_Mission_Main_Panel"));

		TapZone(0);
		Assert.NotNull(GameObject.Find("Sub_Mission_Main_Panel"));
		Assert.Equal(-1, dum.Select_summissioninfo.mis_sub_id);
		Assert.Contains("Sub_Mission_List?account=1001&mis_id=1", Requests);
		Assert.Empty(Engine.Errors);
	}

	static GameObject Stage(int i) { return GameObject.Find("stage Button_" + i); }

	// J12: the stage map marks cleared, current and locked stages, stands the leader on the current
	// one and the boss on its stage; listed again with another selection, the selection keeps the leader.
	[Fact]
	public void TheStageMapShowsTheStagesTheLeaderAndTheBoss()
	{
		Reply("Sub_Mission_List", Stages);
		DumScripts dum = Lobby();
		dum.Select_Mission_idx = 1;
		dum.ScenesChange("Sub_Mission_Main_Panel");
		Assert.True(Engine.StepUntil(() => dum.Select_summissioninfo.mis_sub_id == 2, 20));
		Assert.Equal("Creek", dum.Select_summissioninfo.mis_sub_nm);
		Assert.Equal("1-1", Stage(1).transform.FindChild("stage_Num_Label").GetComponent<UILabel>().text);
		Assert.Equal("ROE_icon_Star_3", Stage(1).transform.FindChild("Sprite_sub_mis_star").GetComponent<UISprite>().spriteName);
		Assert.True(Stage(1).GetComponent<UIImageButton>().isEnabled);
		Assert.Equal("ROE_map_Button02", Stage(2).GetComponent<UIImageButton>().normalSprite);
		Assert.Equal(1f, Stage(2).transform.FindChild("Sprite_new").GetComponent<UISprite>().alpha);
		Assert.Equal(Stage(2).transform.position.x, dum.SDObject.transform.position.x);
		Assert.False(Stage(3).GetComponent<UIImageButton>().isEnabled);
		Assert.Equal("UI_Miss_Lock_A", Stage(3).transform.FindChild("Sprite_stage").GetComponent<UISprite>().spriteName);
		GameObject boss = (GameObject)Assert.Single(dum.SubMisMonArr);
		Assert.Equal("Mon_7", boss.name);
		Assert.False(boss.GetComponent<RealMobNomal>().enabled);
		Assert.Equal(Stage(3).transform.FindChild("monpoint").position.x, boss.transform.position.x);

		dum.Select_summissioninfo.mis_sub_id = 1;
		dum.Sub_Mission_List_Req_Net();
		Engine.StepUntil(() => !dum.NETButton_Bool, 20);
		Assert.Equal(Stage(1).transform.position.x, dum.SDObject.transform.position.x);
		Assert.Equal("ROE_map_Button01", Stage(2).GetComponent<UIImageButton>().normalSprite);
		Assert.Equal(1, dum.Select_summissioninfo.mis_sub_id);
		Assert.True(boss == null);
		Assert.Single(dum.SubMisMonArr);
		Assert.Empty(Engine.Errors);
	}

	// J13: the lobby's router asks the day dungeons on their panel and keeps today's with its levels.
	[Fact]
	public void TheDayDungeonPanelKeepsTodaysDungeon()
	{
		// Dungeon: type|id|today|levels|attend sn|selected level, then per level DayDumLevelInfo's 15 fields.
		Reply("Day_Battle_Info", "Day_Battle_Info|0|2|1|11|0|1|0|0|1|Gold cave|Easy|5|3|0|10|20|1|1|0|0|100|Gold|1|"
			+ "2|12|1|2|77|1|1|Wind hall|Easy|5|3|1|10|20|1|1|0|0|100|Gold|1|2|Wind hall|Hard|8|3|0|20|40|1|2|4|0|1|Egg|4");
		DumScripts dum = Lobby();
		BackToLobbyAt(dum, "Battle_Ready_Day_Panel");
		Assert.Contains("Day_Battle_Info?account=1001", Requests);
		Assert.Equal(12, dum.Today_DayDunInfo.dun_id);
		Assert.Equal(77, dum.Today_DayDunInfo.attend_sn);
		Assert.Equal(2, dum.Today_DayDunInfo.DayDunLevelVc.Count);
		DayDumLevelInfo hard = (DayDumLevelInfo)dum.Today_DayDunInfo.DayDunLevelVc[1];
		Assert.Equal("Hard", hard.dun_desc);
		Assert.Equal(40, hard.rivival_fee);
		Assert.Equal("Egg", hard.rwd_nm);
	}

	// J14: each battle-ready panel the lobby returns to asks its list, and the timers count down.
	[Fact]
	public void TheBattleReadyPanelsAskTheirListsAndCountDown()
	{
		Reply("Battle_Ready_Ranking", "Battle_Ready_Ranking|0|3725");
		Reply("Infinity", "Infinity|0|14");
		Reply("Battle_Ready_WorldBoss_Ranking", "Battle_Ready_WorldBoss_Ranking|0|1|5400|3");
		Reply("Tre_OneSetInfo", "Tre_OneSetInfo|0|5");
		Reply("Invasion", "Invasion|0|600");
		DumScripts dum = Lobby();
		BackToLobbyAt(dum, "Battle_Ready_Ranking_Main_panel");
		Assert.Contains("Battle_Ready_Ranking?account=1001&type=1&page=1", Requests);
		Engine.Step();
		Assert.Matches("^1시간2분[45]초$", Label("Label_Boss_Per"));

		BackToLobbyAt(dum, "Battle_Infinity_Ranking_Main_panel");
		Assert.Contains("Infinity?account=1001&type=1&page=2", Requests);
		Assert.Equal(14, dum.Infinity_id);

		BackToLobbyAt(dum, "Battle_Ready_BOSSRanking_Main_panel");
		Assert.Contains("Battle_Ready_WorldBoss_Ranking?account=1001&type=3", Requests);
		Engine.Step();
		Assert.True(dum.UIWMain_Boss_bool);
		Assert.Equal(3, dum.WorldBoss_id);
		Assert.Matches("^1시간(30분0|29분59)초가능$", Label("Label_Boss_Per"));

		dum.Tre_Var_Select_id = 4;
		BackToLobbyAt(dum, "Battle_Ready_Treasure_Main_panel");
		Assert.Contains("Tre_OneSetInfo?account=1001&tre_id=4", Requests);
		Assert.Equal(5, dum.Tre_Var_Select_id);

		BackToLobbyAt(dum, "Battle_Ready_Def_Main_panel");
		Engine.Step();
		Assert.Matches("^(10분0|9분59)초$", Label("Label_Invasion_startTime"));
		// Ten minutes later the defence can start, and the invasion is asked again.
		GameObject.Find("Battle_Ready_Def_Main_panel").GetComponent<Battle_def_ready_time_set>().tempTIME = DateTime.Now.AddMinutes(-11);
		Reply("Invasion", "Invasion|0|5400");
		Engine.Step();
		Assert.Equal("출격가능", Label("Label_Invasion_startTime"));
		Assert.Equal(2, Array.FindAll(Requests, r => r.StartsWith("Invasion")).Length);
		// Its reply, a frame later, starts the next countdown.
		Engine.Step(2);
		Assert.Matches("^1시간(30분0|29분59)초$", Label("Label_Invasion_startTime"));
		Assert.Empty(Engine.Errors);
	}
}
