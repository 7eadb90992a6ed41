using System;
using UnityEngine;
using Xunit;

/// <summary>The real-time battle: its setup, a mission to its result, and the controls and hits (J30-J32).</summary>
public class BattleTests : Scene
{
	// The party: Rider (CharInfo as in the lists) with two skills; then the monsters of stages 1-3.
	const string Start = "Mission_Start|0|1|5001|82|12|1|1000|340|300|300|1|Rider|40|30|2|5|5|5|5|10|2|1|3|0|500|30|1|1|1|1|15|0|Iron sword|A plain blade"
		+ "|2|1|1|120|0|11|1|30|2|2|150|0|12|20|40"
		+ "|4|1|0|7|0|3|1|Boar|1|1|20|10|0|1|0|7|0|3|1|Boar|1|1|20|10|0|2|0|8|0|3|1|Wolf|1|1|20|10|0|3|0|9|0|3|1|Ogre|1|1|20|10|0";

	DumScripts Battle(string start = Start)
	{
		Reply("Mission_Start", start);
		DumScripts dum = Lobby();
		dum.Select_Mission_idx = 1;
		dum.Select_summissioninfo.mis_sub_id = 2;
		dum.ScenesChange("Battle_Ready_Item_Panel");
		Engine.Step();
		Tap(GameObject.Find("Battle_Ready_Item_Start_Button").transform);
		Assert.True(Engine.StepUntil(() => Application.loadedLevelName == "RealBattle_1" && GameObject.Find("tempeffDerect") != null, 20), "the battle did not open");
		Engine.Step();
		return dum;
	}

	// J30: the battle scene takes the party's stats, skills and HUD from the mission's start.
	[Fact]
	public void TheBattleIsSetUpFromTheMissionStart()
	{
		DumScripts dum = Battle();
		Assert.Contains(Requests, r => r.StartsWith("Mission_Start?account=1001&mis_id=1&mis_sub_id=2"));
		GameObject hero = GameObject.Find("charmain");
		Assert.Same(hero, dum.BattleCharMain);
		Battle_Stat stat = hero.GetComponent<Battle_Stat>();
		Assert.Equal(55, stat.ATT);
		Assert.Equal(300, stat.MAXHP);
		Assert.Equal(2, stat.VcSkill.Count);
		Assert.Equal("Skill_11", GameObject.Find("Skill_0_Button").transform.FindChild("Sprite").GetComponent<UISprite>().spriteName);
		Assert.Equal("Skill_Lock", GameObject.Find("Skill_1_Button").transform.FindChild("Sprite").GetComponent<UISprite>().spriteName);
		Assert.False(GameObject.Find("Skill_1_Button").GetComponent<UIImageButton>().isEnabled);
		Assert.Equal("[ffb400]LV12 [-]Rider", Label("Char_Name_Label"));
		Assert.Null(GameObject.Find("Fri_Call_Button"));
		Assert.NotNull(GameObject.Find("BattleUI_Panel"));
		Assert.Empty(Engine.Errors);
	}

	// J31: three stages of monsters fall to the hero's blows, each leaving coins; the mission is
	// then rewarded on its result screen, which goes back to the lobby.
	[Fact]
	public void AMissionIsFoughtToItsResult()
	{
		Reply("Mission_Reward", "Mission_Reward|0|124000|4|500|0|100|50|gold|3|1|82|12|900|1000|13|100");
		DumScripts dum = Battle();
		ClearStage(1);
		Assert.Equal("Clear", Banner());
		Assert.Equal(1, dum.SubMission_Cnt);
		Assert.True(dum.Mission_Ing_Bool);
		Assert.True(Engine.StepUntil(() => GameObject.Find("stage_Lock_Prefab2").transform.localPosition.y == -4.5f, 60), "the next gate did not open");
		Assert.DoesNotContain(Requests, r => r.StartsWith("Mission_Reward"));
		ClearStage(2);
		Banner();
		ClearStage(3);
		Banner();
		Assert.Equal(0, dum.SubMission_Cnt);
		Assert.Equal(3, dum.SubMission_comp_degree_Tmp);
		Assert.Contains("Mission_Reward?account=1001&mis_id=1&mis_sub_id=2&degree=3", Requests);
		Assert.True(Engine.StepUntil(() => GameObject.Find("Battle_Result_Panel") != null && Label("Label_Result_gold") == "650", 200));
		Assert.Equal("500 gold", Label("Label_Result_Item"));
		Assert.True(Engine.StepUntil(() => Label("Label_lv") == "Lv 13", 400));
		Assert.Null(GameObject.Find("Mon_01"));
		Assert.Equal(124000, dum.User_gold);

		Reply("MainUI", Player);
		Tap(GameObject.Find("Battle_Result_OK_Button").transform);
		Assert.True(Engine.StepUntil(() => Application.loadedLevelName == "UIMain", 60));
		Assert.Empty(Engine.Errors);
	}

	// J32: a skill costs its SP and cools down, a blow on a monster counts in the combo and the
	// special gauge, and a monster's blow hurts the hero, who reels from it.
	[Fact]
	public void SkillsHitsCombosAndDamage()
	{
		DumScripts dum = Battle(Start.Replace("|1|0|7|0|3|1|Boar|1|1|20|10|0|1|0|7|0|3|1|Boar|1|1|20|10|0|", "|1|0|7|0|3|1|Boar|1|500|20|30|0|1|0|7|0|3|1|Boar|1|500|20|30|0|"));
		GameObject hero = GameObject.Find("charmain");
		Battle_Stat stat = hero.GetComponent<Battle_Stat>();
		GameObject.Find("Skill_0_Button").SendMessage("OnPress", true);
		Assert.Equal(70f, stat.SP, 0.5f);
		Assert.False(((SkillInfo)stat.VcSkill[0]).skill_ReadyBool);
		Assert.False(stat.SkillAction(0));
		// Another fighter's combo keeps the hero's skill running.
		Dumi().Monster_01.GetComponent<RealCharNomal>().ConAtt_Message();
		Assert.Equal(0, stat.skill_bool_Nm);

		hero.transform.position = new Vector3(0, 0, 10);
		Assert.True(Engine.StepUntil(() => Dumi().VcMonster.Count == 2, 10));
		GameObject mon = (GameObject)Dumi().VcMonster[0];
		Battle_Stat monStat = mon.GetComponent<Battle_Stat>();
		for (int i = 0; i < 2; i++)
		{
			hero.transform.position = mon.transform.position - new Vector3(0, 0, 1);
			hero.transform.rotation = Quaternion.identity;
			hero.SendMessage("Att_Hit_bool", 1);
			Engine.Step();
		}
		Assert.True(monStat.HP < 500);
		Assert.Equal(2, Dumi().ComboCnt);
		Assert.Equal("2", GameObject.Find("Combo_Panel").transform.FindChild("Combo_Label").GetComponent<UILabel>().text);
		Assert.Equal(2f / 80, GameObject.Find("Special_Button").transform.FindChild("Sprite_HitCnt").GetComponent<UISprite>().fillAmount);

		Assert.True(Engine.StepUntil(() => mon.GetComponent<RealMobNomal>().MainState == (int)RealMobNomal.TYPE_STATE.ATT_MAINSTATE, 60), "the monster did not attack");
		hero.GetComponent<RealCharNomal>().MainState = 0;
		mon.SendMessage("Real_Kic_Event");
		// ATT 20 on DEF 30: 400 / 120 = 3, plus 1..9.
		Assert.InRange(stat.HP, 300 - 12, 300 - 4);
		Assert.Equal((int)RealCharNomal.TYPE_MAINSTATE.KIC_MAINSTATE, hero.GetComponent<RealCharNomal>().MainState);
		Assert.Equal(0, Dumi().ComboCnt);
		Assert.Empty(Engine.Errors);
	}

	// J32's effects: a mission's boss enters with its name and HP; ice and shock stun a monster, a
	// fallen monster takes no more blows, and a thrown blade strikes.
	[Fact]
	public void IceShockAndBladesStrikeAndTheFallenTakeNoBlows()
	{
		DumScripts dum = Battle(Start.Replace("|1|0|7|0|3|1|Boar|1|1|20|10|0|1|0|7|0|3|1|Boar|1|1|20|10|0|", "|1|0|7|0|3|1|Boar|1|500|20|30|0|1|0|9|0|3|2|Ogre|1|500|20|30|0|"));
		GameObject hero = Hero();
		hero.transform.position = new Vector3(0, 0, 10);
		Assert.True(Engine.StepUntil(() => Dumi().VcMonster.Count == 2, 10));
		Assert.Equal("Ogre", GameObject.Find("Boss_Start_Panel_PopUp").transform.FindChild("Boss_Nm_Label").GetComponent<UILabel>().text);
		Assert.Equal("500/500", GameObject.Find("Boss_Start_Panel_PopUp").transform.FindChild("Boss_HP_Label").GetComponent<UILabel>().text);
		GameObject a = (GameObject)Dumi().VcMonster[0], b = (GameObject)Dumi().VcMonster[1];
		// The hero stands that far before the monster, facing it, and the clip's event comes.
		Action<GameObject, float, string, object> strike = (mon, back, clipEvent, arg) =>
		{
			hero.transform.position = mon.transform.position - new Vector3(0, 0, back);
			hero.transform.rotation = Quaternion.identity;
			hero.SendMessage(clipEvent, arg);
		};
		b.transform.position += new Vector3(30, 0, 0);
		strike(a, 2, "Char3_BingAtt_Eff", null);
		Assert.True(Engine.StepUntil(() => a.GetComponent<RealMobNomal>().MainState == (int)RealMobNomal.TYPE_STATE.STUN_MAINSTATE, 3), "the ice did not stun");
		strike(b, 2, "CoongEffect", null);
		Assert.True(Engine.StepUntil(() => b.GetComponent<RealMobNomal>().MainState == (int)RealMobNomal.TYPE_STATE.STUN_MAINSTATE, 3), "the shock did not stun");

		// A blade strikes the first monster in its way only.
		b.transform.position = a.transform.position + new Vector3(0, 0, 2);
		int aHP = a.GetComponent<Battle_Stat>().HP, bHP = b.GetComponent<Battle_Stat>().HP;
		strike(a, 3, "Throw_Eff_Start", null);
		Assert.True(Engine.StepUntil(() => a.GetComponent<Battle_Stat>().HP < aHP, 10), "the blade did not strike");
		Engine.Step(10);
		Assert.Equal(bHP, b.GetComponent<Battle_Stat>().HP);

		a.GetComponent<Battle_Stat>().HP = 1;
		a.GetComponent<RealMobNomal>().Real_MyKic_Pro(true, hero.GetComponent<Battle_Stat>());
		b.transform.position = a.transform.position + new Vector3(1, 0, 0);
		strike(a, 1, "Att_Hit_bool", 1);
		Engine.Step();
		Assert.True(b.GetComponent<Battle_Stat>().HP < 500, "the blow was spent on the fallen");
		int left = b.GetComponent<Battle_Stat>().HP;
		strike(b, 3, "Throw_Eff_Start", null);
		Assert.True(Engine.StepUntil(() => b.GetComponent<Battle_Stat>().HP < left, 10), "the blade did not strike");
		Assert.Empty(Engine.Errors);
	}

	// A fallen hero reports the failure; the loss banner then asks the result, shown as lost.
	[Fact]
	public void ALostMissionIsReported()
	{
		Reply("Battle_Fail_Select", "Battle_Fail_Select|0");
		Reply("Mission_Reward", "Mission_Reward|0|123456|0|0|0|0|0|-|0|0");
		DumScripts dum = Battle();
		GameObject hero = GameObject.Find("charmain");
		hero.transform.position = new Vector3(0, 0, 10);
		Assert.True(Engine.StepUntil(() => Dumi().VcMonster.Count > 0, 10));
		hero.GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE;
		Assert.True(Engine.StepUntil(() => GameObject.Find("Mission_Clear_Panel") != null, 10));
		Assert.Contains("Battle_Fail_Select?account=1001&a=0&b=0", Requests);
		Assert.Equal("lose", GameObject.Find("Mission_Clear_Panel").transform.FindChild("Result_Sprite").GetComponent<UISprite>().spriteName);
		GameObject.Find("Mission_Clear_Panel").SendMessage("Mission_Reward_Net");
		Assert.True(Engine.StepUntil(() => GameObject.Find("Battle_Result_Panel") != null, 10));
		Assert.Equal("lose", GameObject.Find("Sprite_Result_Icon").GetComponent<UISprite>().spriteName);
		Assert.False(dum.isQuestBattleCom());
	}

	// The damage rules: ATT squared over four times DEF plus 1..9, DEF 0 taken as 1, a running
	// skill's scaling, a guard divided by ten plus the guard skill's level, a roll untouched.
	[Fact]
	public void DamageRules()
	{
		DumScripts dum = Battle(Start.Replace("|2|1|1|120|0|11|1|30|2|2|150|0|12|20|40", "|4|1|1|120|0|11|1|30|2|2|150|0|12|20|40|3|1|100|0|13|1|30|4|2|100|0|14|1|30"));
		RealCharNomal hero = Hero().GetComponent<RealCharNomal>();
		Battle_Stat stat = Hero().GetComponent<Battle_Stat>();
		Battle_Stat blow = Dumi().Monster_01.GetComponent<Battle_Stat>();
		blow.ATT = 40;
		blow.skill_bool_Nm = -1;
		Func<Action, int> taken = hit => { stat.HP = 10000; hero.MainState = 0; hit(); return 10000 - stat.HP; };
		Assert.InRange(taken(() => hero.DMG_Pro(blow, false)), 13 + 1, 13 + 9);
		blow.VcSkill.Add(new SkillInfo { skill_Att = 120, skill_Lv = 1 });
		blow.skill_bool_Nm = 0;
		Assert.InRange(taken(() => hero.DMG_Pro(blow, false)), 14 * 130 / 100, 22 * 130 / 100);
		blow.skill_bool_Nm = -1;
		Assert.InRange(taken(() => { hero.MainState = (int)RealCharNomal.TYPE_MAINSTATE.DEF_MAINSTATE; hero.Real_MyKic_Pro(blow); }), 14 / 12, 22 / 12);
		Assert.Equal(0, taken(() => { hero.MainState = (int)RealCharNomal.TYPE_MAINSTATE.FROLL_MAINSTATE; hero.Real_MyKic_Pro(blow); }));
		stat.DEF = 0;
		Assert.InRange(taken(() => hero.DMG_Pro(blow, false)), 400 + 1, 400 + 9);
		Assert.Equal(1, stat.DEF);
	}

	// A win and a loss in the same frame count as the win, once: the result latch holds after it.
	[Fact]
	public void WinBeforeLoseOnce()
	{
		DumScripts dum = Battle();
		Dumi().winpopupbool = false;
		Hero().GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE;
		Engine.Step();
		Assert.True(Dumi().winpopupbool);
		Assert.Equal(1, dum.SubMission_Cnt);
		Engine.Step(3);
		Assert.Equal(1, dum.SubMission_Cnt);
		Assert.DoesNotContain(Requests, r => r.StartsWith("Battle_Fail_Select"));
	}

	// Eighty combo hits ready the special; a skill above the hero's level is locked, and one costing
	// more SP than is left does not act and says so.
	[Fact]
	public void TheSpecialGaugeAndTheSkillLocks()
	{
		DumScripts dum = Battle();
		for (int i = 0; i < 80; i++) Dumi().ComboAction();
		Assert.Equal(80, Dumi().ComboCnt);
		Transform special = GameObject.Find("Special_Button").transform;
		Assert.True(special.GetComponent<UIImageButton>().isEnabled);
		Assert.True(special.FindChild("Sprite_ani2").gameObject.activeSelf);
		Assert.Equal(1f, special.FindChild("Sprite_HitCnt").GetComponent<UISprite>().fillAmount);

		Battle_Stat stat = Hero().GetComponent<Battle_Stat>();
		Assert.False(stat.SkillAction(1));
		stat.SP = 20;
		Assert.False(stat.SkillAction(0));
		Assert.Equal(20f, stat.SP);
		Assert.Equal(dum.Define_Str_local(368), Label("Message_Label"));
	}
}
