/*
 * Exercises the friend screens against canned replies: list states and their buttons, the helper
 * pick, visits, friend bosses and treasures, pictures and the PvP list. Most tests fill the Grid
 * through List with the two records in Two, tap a row's button with TapRow, and then check the
 * request path in Requests or the fields set on DumScripts. The state given to List decides what a
 * row's buttons do.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>Friends: management, the helper pick, visits, friend bosses and treasures, pictures, the PvP list (J24-J29).</summary>
public class FriendTests : Scene
{
	// Friend: FriInfo.SetAll's fields.
	static string Friend(int account, string name, int monId) { return account + "|" + name + "|1|20|0|" + (monId + 1) + "|0|" + monId + "|Wolf|50|40|18|600|2|3|0|9|Ogre|5000|4200|80|60"; }
	/// <summary>
	/// A count of 2, then two records in Friend's layout: account 3001 Ann with monster 40, and
	/// account 3002 Ben with monster 42; List puts the state in front.
	/// </summary>
	const string Two = "|2|" + "3001|Ann|1|20|0|41|0|40|Wolf|50|40|18|600|2|3|0|9|Ogre|5000|4200|80|60|3002|Ben|1|21|0|43|0|42|Wolf|50|40|18|600|2|3|0|9|Ogre|5000|4200|80|60";

	/// <summary>
	/// Rows are the children of the object named Grid, in order, so after List row 0 is Ann and row
	/// 1 is Ben.
	/// </summary>
	static Transform Row(int i) { return GameObject.Find("Grid").transform.GetChild(i); }

	static void TapRow(int i, string button) { Engine.Step(); Tap(Row(i).FindChild(button)); }

	/// <summary>
	/// Waits up to 20 steps until ReqState matches the new state and Grid holds exactly Two's two
	/// rows, so a second call waits for its own state rather than for any two rows.
	/// </summary>
	void List(DumScripts dum, int state)
	{
		Reply("Battle_Ready_Fri_List", "Battle_Ready_Fri_List|0|" + state + Two);
		dum.Battle_Ready_Fri_List_Req_Net(state);
		Assert.True(Engine.StepUntil(() => dum.ReqState == state && GameObject.Find("Grid").transform.childCount == 2, 20));
	}

	// J24, and each of FriInfo's ReqState groups answering only its own buttons.
	[Fact]
	public void FriendManagementShakesBlocksAppliesAndAccepts()
	{
		Reply("Fri_ShakeFrd", "Fri_ShakeFrd|0|9");
		Reply("Fri_MgmFrd", "Fri_MgmFrd|0|Done");
		DumScripts dum = Lobby();
		dum.ScenesChange("Fri_Main_Panel");
		Engine.Step();
		Assert.Equal("12 만", Label("Label_Gold_State"));

		List(dum, 10);
		// At state 10, Apply_Button sends nothing, while the list button shakes the friend; that
		// button then greys out and the reply's 9 lands in User_point.
		TapRow(0, "Apply_Button");
		Assert.DoesNotContain(Requests, r => r.StartsWith("Fri_MgmFrd"));
		TapRow(0, "Fri_List_Button");
		Assert.Contains("Fri_ShakeFrd?account=1001&frd_account=3001", Requests);
		Assert.False(Row(0).FindChild("Fri_List_Button").GetComponent<UIImageButton>().isEnabled);
		Assert.True(Engine.StepUntil(() => dum.User_point == 9, 10));
		TapRow(1, "block_Button");
		Assert.Contains("Fri_MgmFrd?account=1001&frd_account=3002&type=5", Requests);

		List(dum, 12);
		TapRow(0, "Apply_Button");
		// At state 12, the same Apply_Button sends type 1 and asks for the list again with kind 3.
		Assert.Contains("Fri_MgmFrd?account=1001&frd_account=3001&type=1", Requests);
		Assert.Contains("Battle_Ready_Fri_List?account=1001&kind=3", Requests);

		List(dum, 13);
		TapRow(1, "Accept_block_Button");
		// At state 13, Accept_block_Button sends type 3, and the reply's text Done shows in the
		// alert after two steps.
		Assert.Contains("Fri_MgmFrd?account=1001&frd_account=3002&type=3", Requests);
		Engine.Step(2);
		Assert.Equal("Done", GameObject.Find("Alet_PopUp").transform.FindChild("Msg_Label").GetComponent<UILabel>().text);
		Assert.Empty(Engine.Errors);
	}

	// J25: the helper list's pick moves between friends, a second tap lets it go, and the party
	// screen shows the party with the helper.
	[Fact]
	public void TheHelperPickTogglesAndShowsOnThePartyScreen()
	{
		Reply("Battle_Ready_Fri_List", "Battle_Ready_Fri_List|0|14" + Two);
		DumScripts dum = Lobby();
		dum.ScenesChange("Battle_Ready_Fri_List_Panel");
		Assert.True(Engine.StepUntil(() => dum.VcFriInfo.Count == 2, 20));
		Assert.Contains("Battle_Ready_Fri_List?account=1001&kind=1", Requests);
		// Reads the alpha of the accept icon on row i's pick button: 1 when that row is picked, 0
		// when it is not.
		Func<int, float> mark = i => Row(i).FindChild("Battle_Select_Fri_Button").FindChild("Sprite (ROE_icon_accept)").GetComponent<UISprite>().alpha;

		TapRow(0, "Battle_Select_Fri_Button");
		TapRow(1, "Battle_Select_Fri_Button");
		Assert.Equal(3002, dum.Battle_Select_Fri_info.frd_account);
		Assert.Equal(0f, mark(0));
		// Picking row 1 after row 0 moves the pick: the helper becomes account 3002 and row 0's
		// mark drops to 0.
		Assert.Equal(1f, mark(1));
		TapRow(1, "Battle_Select_Fri_Button");
		// Tapping the picked row again clears the helper, shown by frd_mon_id going back to -1.
		Assert.Equal(-1, dum.Battle_Select_Fri_info.frd_mon_id);
		Assert.Equal(0f, mark(1));

		TapRow(0, "Battle_Select_Fri_Button");
		dum.ScenesChange("Battle_Ready_Item_Panel");
		Engine.Step();
		Assert.Equal("Mon_82", GameObject.Find("Party01").transform.FindChild("Sprite_party").GetComponent<UISprite>().spriteName);
		Assert.Equal("LV7", GameObject.Find("Party03").transform.FindChild("Label_party").GetComponent<UILabel>().text);
		Assert.Equal("Mon_40", GameObject.Find("Party_friend").transform.FindChild("Sprite_friend").GetComponent<UISprite>().spriteName);
		Assert.Equal("LV18", GameObject.Find("Party_friend").transform.FindChild("Label_friend").GetComponent<UILabel>().text);
	}

	// J26: the info button on another player's tag in the field visits that player's base, which
	// shows the player's leader, name and monster list.
	[Fact]
	public void AnotherPlayersTagVisitsTheirBase()
	{
		Reply("Visit", "Visit|0|90|5|1|2|3");
		Reply("Visit_Char_List", "Visit_Char_List|0|1|" + "7001|90|5|2|800|100|200|200|0|Owl|20|20|0|3|3|3|3|1|1|0|1|0|200|20|1|1|0");
		DumScripts dum = Lobby();
		using (Peer bob = new Peer())
		{
			Deliver(bob, "4|0|77|Bob|5|5002|1|2|2|0|6|3|", () => GameObject.Find("77") != null);
		}
		Engine.Step(2);
		GameObject.Find("77").SendMessage("OnMouseUp");
		Transform panel = GameObject.Find("77_DrawUI").transform.FindChild("DrawOtherUIChar_Panel");
		Assert.True(panel.gameObject.activeSelf);
		Engine.Step();
		Tap(panel.FindChild("OtherUIChar_Info_Button"));
		Assert.Equal(77, dum.Visit_account);
		// Waits up to 30 steps for two Visit requests and for NETButton_Bool to be false again
		// before checking the loaded scene.
		Assert.True(Engine.StepUntil(() => Array.FindAll(Requests, r => r.StartsWith("Visit?")).Length == 2 && !dum.NETButton_Bool, 30));
		Engine.Step();
		Assert.Equal("VisitMain", Application.loadedLevelName);
		Assert.Equal("LV 5", Label("Label_LV_State"));
		Assert.Equal("Bob", Label("Label_Nic_State"));
		Assert.Equal("Lv.5 Bob", dum.DrawUICharTrasfrom_00.FindChild("CharNm_Label").GetComponent<UILabel>().text);

		dum.ScenesChange("Visit_CharList_Panel");
		Assert.True(Engine.StepUntil(() => GameObject.Find("Grid") != null && GameObject.Find("Grid").transform.childCount == 1, 20));
		Assert.Contains("Visit_Char_List?account=1001&visit_account=77&state=5", Requests);
		// Monster 90 from the visited player's list is not found by VcMonAllInfoGet.
		Assert.Null(dum.VcMonAllInfoGet(90));
		Assert.Empty(Engine.Errors);
	}

	// J27: a friend's boss needs points: without, an alert; with, the boss is asked for (its battle is
	// ModeTests'). A treasure
	// row starts the treasure battle against that friend's monster.
	[Fact]
	public void FriendBossesNeedPointsAndTreasuresStartTheirBattle()
	{
		DumScripts dum = Lobby();
		dum.ScenesChange("Fri_Main_Panel");
		List(dum, 15);
		// With no points, the boss button shows the icon alert and sends no BossInfo request; with
		// 4 points, it asks for row 1's boss by account 3002.
		dum.User_Wp = 0;
		TapRow(0, "Boss_List_Button");
		Assert.NotNull(GameObject.Find("Alet_Icon_PopUp"));
		Assert.DoesNotContain(Requests, r => r.StartsWith("BossInfo"));
		dum.User_Wp = 4;
		TapRow(1, "Boss_List_Button");
		Assert.Equal(3002, dum.Boss_Have_account);
		Assert.Contains("BossInfo?account=1001&boss_account=3002", Requests);

		List(dum, 16);
		// The treasure battle takes Ben's name and 43, the field that Friend fills with monId + 1
		// rather than the 42 after it, and the Battle scene loads after one step.
		TapRow(1, "Battle_Tre_Battle_List_Button");
		Assert.Equal("Ben", dum.Att_User_NicName);
		Assert.Equal(43, dum.Att_Mon_Id);
		Assert.Equal((int)DumScripts.BATTLE_STATE_DMS.VS_TRE_BATTLE, dum.BATTLE_MODE_DMS);
		Engine.Step();
		Assert.Equal("Battle", Application.loadedLevelName);
	}

	// J28: a friend's picture is fetched from the URL the row is given.
	[Fact]
	public void AKakaoFriendsPictureIsFetched()
	{
		Reply("Kakao_pic", "picture bytes");
		DumScripts dum = Lobby();
		// The URL is set on the panel's Kakao_Fri_Item before the panel opens, so the row fetches
		// the picture from the test server's Kakao_pic path.
		GameObject.Find("Anchor").transform.FindChild("Fri_Main_Panel").FindChild("Kakao_Fri_Item").GetComponent<KakaoFriInfo>().profileImageUrl = DumScripts.httpurl + "Kakao_pic";
		dum.ScenesChange("Fri_Main_Panel");
		Assert.True(Engine.StepUntil(() => GameObject.Find("Sprite_bg2") == null, 20));
		Assert.NotNull(GameObject.Find("Sprite_fri_KAKAO_icon").GetComponent<UITexture>().material.mainTexture);
		Assert.Contains("Kakao_pic", Requests);
	}

	// J29: the PvP list makes a row for each opponent; a tap on one challenges that opponent.
	[Fact]
	public void ThePvpListChallengesTheTappedOpponent()
	{
		// Two opponents, 4001 Cid at level 30 and 4002 Dan at level 31; row 1 is Dan, so its label
		// reads LV 31 and its tap challenges att_account 4002.
		Reply("Battle_List", "Battle_List|0|2|4001|Cid|30|4002|Dan|31");
		DumScripts dum = Lobby();
		dum.ScenesChange("Battle_List_Panel");
		Assert.True(Engine.StepUntil(() => GameObject.Find("Grid").transform.childCount == 2, 20));
		Assert.Equal("LV 31", Row(1).FindChild("Label_LV").GetComponent<UILabel>().text);
		TapRow(1, "Battle_List_Button");
		Assert.Contains("Battle_AttDecSelect?account=1001&att_account=4002", Requests);
		Assert.Equal("Dan", dum.Att_User_NicName);
	}
}
