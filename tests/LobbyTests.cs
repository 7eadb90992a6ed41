/*
 * Each test registers its server replies with Reply before the steps that send the requests. It
 * then advances frames with Engine.Step or StepUntil and reads the resulting UI objects, the
 * Requests log and Engine.Errors.
 */
using UnityEngine;
using Xunit;

public class LobbyTests : Scene
{
	/// <summary>
	/// Canned MainUI reply shared by three tests; the first test's label and badge assertions are
	/// checked against its fields.
	/// </summary>
	const string Account = "MainUI|0|1001|Rider|12|340|1000|123456|57|8|4|10|26|30|1|2|3|450|900|1|0|1|0|0|0|1|0|0|0|1|1|0|3|0|3|5001|82|12|5002|31|9|5003|47|7";

	// J06: the start button asks MainUI; its reply fills Dum and opens the lobby with its labels,
	// badges, options and the leader's model with its name tag.
	[Fact]
	public void TheStartButtonOpensTheLobbyFilledFromTheServer()
	{
		Reply("MainUI", Account);
		DumScripts dum = Boot();
		EnterLobby();
		Engine.Step();

		// The first MainUI request carries account=0, while requests sent after the reply, such as
		// DayCheck, carry 1001.
		Assert.Contains("MainUI?account=0", Requests);
		Assert.Equal("Rider", Label("Label_Nic_State"));
		Assert.Equal("LV 12", Label("Label_LV_State"));
		Assert.Equal("12 만", Label("Label_Gold_State"));
		Assert.Equal("57", Label("Label_Crystal_State"));
		Assert.Equal("8", Label("Label_Heart"));
		Assert.Equal("4/10", Label("Label_BP_State"));
		Assert.Equal("26/30", Label("Label_AP_State"));
		Assert.Equal("50%", Label("Label_EXP_State"));
		Assert.Equal("3 days left", Label("evt_pay_Label"));
		Assert.Equal("ROE_pcicon_1", GameObject.Find("Sprite_PC_icon").GetComponent<UISprite>().spriteName);
		Assert.Equal(1f, GameObject.Find("Sprite_msg_new").GetComponent<UISprite>().alpha);
		Assert.Equal(0f, GameObject.Find("Sprite_frd_new").GetComponent<UISprite>().alpha);
		Assert.Equal("Main_Panel", dum.CurrentScenesName);
		Assert.False(GameObject.Find("Main Camera").GetComponent<BloomAndLensFlares>().enabled);
		Assert.Equal(1f, GameObject.Find("Anchor").GetComponent<AudioSource>().volume);
		Assert.Null(GameObject.Find("LoadingScenes_Panel"));

		Assert.Same(dum.SubObject_00, GameObject.Find("Dum").transform.FindChild("SubObject_00").gameObject);
		Assert.Equal("Lv.12 Rider", dum.DrawUICharTrasfrom_00.FindChild("CharNm_Label").GetComponent<UILabel>().text);
		Assert.Equal(1f, dum.DrawUICharTrasfrom_00.GetComponent<UIPanel>().alpha);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheAttendanceIsAskedOnceTheTutorialIsOver()
	{
		Reply("MainUI", Account);
		Reply("DayCheck", "DayCheck|0|130000|60");
		DumScripts dum = Boot();
		EnterLobby();
		// Right after entering the lobby, attendance is not asked; the request waits until the
		// tutorial step below is done.
		Assert.DoesNotContain("DayCheck?account=1001", Requests);

		// The tutorial skipped, the lobby asks today's attendance once on the next visit.
		Assert.True(GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().OnEvent("Tut_Type_0_READY_Cls"));
		Assert.True(GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled);
		dum.MainUI_Req_Net();
		// StepUntil advances at most 20 frames, stopping once the attendance popup is flagged
		// open.
		Engine.StepUntil(() => dum.DayCheck_OpenBool == 1, 20);
		Engine.Step();
		// The DayCheck reply's 130000 is shown as 13 만, and its 60 becomes the crystal count.
		Assert.Equal("13 만", Label("Label_Gold_State"));
		Assert.Equal("60", Label("Label_Crystal_State"));

		Reply("MainUI", Account);
		dum.MainUI_Req_Net();
		// The second visit reloads UIMain, so the wait holds until that scene and its camera exist
		// again.
		Engine.StepUntil(() => Engine.Frame > 0 && Application.loadedLevelName == "UIMain" && GameObject.Find("Main Camera") != null, 20);
		Engine.Step();
		Engine.Step();
		// Two lobby visits produce exactly one DayCheck request, so attendance is asked only once.
		Assert.Single(System.Array.FindAll(Requests, r => r.StartsWith("DayCheck")));
	}

	[Fact]
	public void AnErrorResultShowsTheServersMessageAndStays()
	{
		// A non-zero result code carries the server's text in place of the account fields.
		Reply("MainUI", "MainUI|3|Under maintenance");
		Boot();
		GameObject.Find("GameStart_Button").SendMessage("OnClick");
		Engine.Step();
		Engine.Step();

		Assert.Equal("Start", Application.loadedLevelName);
		Transform popup = GameObject.Find("Alet_PopUp").transform;
		Assert.Equal("Anchor", popup.parent.name);
		Assert.Equal("Under maintenance", popup.FindChild("Msg_Label").GetComponent<UILabel>().text);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void GoldAbove100000IsShownInTensOfThousands()
	{
		Reply("MainUI", Account);
		DumScripts dum = Boot();
		EnterLobby();
		// This is the boundary case: 100000 is printed in full, while 100001 becomes 10 만, so
		// values above the limit are shown in ten-thousands with the remainder dropped.
		dum.User_gold = 100000;
		Engine.Step();
		Assert.Equal("100000", Label("Label_Gold_State"));
		dum.User_gold = 100001;
		Engine.Step();
		Assert.Equal("10 만", Label("Label_Gold_State"));
	}
}
