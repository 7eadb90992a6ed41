using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>The lobby's chat, town field, quests and tutorial guide (J07-J10).</summary>
public class FieldTests : Scene
{
	DumScripts Lobby(int quest)
	{
		Reply("Quest_Current", "Quest_Current|0|" + quest);
		Reply("Quest_rwd", "Quest_rwd|0|130000|60");
		Reply("user_tutUpdate", "user_tutUpdate|0");
		Reply("Tut_Mission_Start", "Tut_Mission_Start|0|0|0");
		return Lobby();
	}

	static System.Collections.Generic.List<string> Chat() { return GameObject.Find("Input").GetComponent<ChatInput>().textList.lines; }

	// J07, and a packet whose header is not a number is dropped without closing the chat.
	[Fact]
	public void AnotherPlayersChatShowsInTheListAndTheMarquee()
	{
		DumScripts dum = Lobby(0);
		using (Peer bob = new Peer())
		{
			Deliver(bob, "1|0|77|Bob|hello there", () => Chat().Count == 1);
			Assert.Equal("[fff352]<Bob> [ffffff]hello there", Chat()[0]);
			Assert.Equal(Chat()[0], Label("Label_Marquee_Chat"));
			Assert.Equal(1f, GameObject.Find("Marquee_Panel").GetComponent<UIPanel>().alpha);

			Deliver(bob, "x|0|77|Bob|lost", () => dum.client.Chat_Add_text.StartsWith("x") && !dum.client.Chat_Add_bool);
			Engine.Step();
			Deliver(bob, "0|0|77|Bob|still here", () => Chat().Count == 2);
			Assert.Equal("[fff352]<Bob> [ffffff]still here", Chat()[1]);
		}
		Assert.Empty(Engine.Errors);
	}

	// J08: a player entering the field gets an avatar named by the account, is answered with this
	// player's place, walks, and emotes; a tap on the field moves this player and tells the others.
	[Fact]
	public void OtherPlayersEnterWalkAndEmoteOnTheField()
	{
		DumScripts dum = Lobby(0);
		using (Peer bob = new Peer())
		{
			Deliver(bob, "4|0|77|Bob|5|5002|1|2|2|0|6|3|", () => GameObject.Find("77") != null);
			Assert.StartsWith("6|2|1001|Rider|77|12|82|1|2|", bob.Receive());
			Engine.Step(2);
			// Standing where it entered, it does not run.
			Assert.False(GameObject.Find("77").animation.IsPlaying("run"));
			Assert.Equal("Lv.5 Bob", GameObject.Find("77_DrawUI").transform.FindChild("CharNm_Label").GetComponent<UILabel>().text);

			GameObject other = GameObject.Find("77");
			Deliver(bob, "2|0|77|Bob|5|5002|1|2|4|0|6|3|", () => other.GetComponent<NavMeshAgent>().destination == new Vector3(4, 0, 6));
			Engine.Step();
			Assert.True(other.animation.IsPlaying("run"));
			Assert.True(Engine.StepUntil(() => other.transform.position == new Vector3(4, 0, 6), 100));

			Deliver(bob, "7|0|77|Bob|1|", () => other.animation.IsPlaying("Cheer"));

			Engine.MousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
			GameObject.Find("FIELD").SendMessage("OnMouseDown");
			Assert.NotEqual(Vector3.zero, dum.SubObject_00.GetComponent<NavMeshAgent>().destination);
			Assert.NotNull(GameObject.Find("Point3D"));
			Assert.StartsWith("2|0|1001|Rider|12|82|1|2|", bob.Receive());
		}
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheFieldShowsAtMostTenOtherPlayers()
	{
		Lobby(0);
		using (Peer others = new Peer())
		{
			for (int account = 100; account < 110; account++)
			{
				int a = account;
				Deliver(others, "4|0|" + a + "|P" + a + "|1|5002|1|2|0|0|6|0|", () => GameObject.Find("" + a) != null);
			}
			others.Send("4|0|110|P110|1|5002|1|2|0|0|6|0|");
			Thread.Sleep(200);
			Engine.Step(5);
			Assert.Null(GameObject.Find("110"));
			Assert.Equal(10, GameObject.Find("FIELD").GetComponent<FieldEvent>().FieldCharArr.Count);
			Assert.Same(GameObject.Find("100"), GameObject.Find("FIELD").GetComponent<FieldEvent>().FieldCharArr[0]);
		}
	}

	// J09: the quest list is read, the server names the current quest, the guide walks the player to
	// its NPC, which opens the quest box; going on walks to the battle, which opens that stage.
	[Fact]
	public void TheQuestGuideWalksToTheNpcAndThenToTheBattle()
	{
		DumScripts dum = Lobby(1);
		NavMove nav = GameObject.Find("Cube").GetComponent<NavMove>();
		Assert.Equal(4, dum.QuestArr.Count);
		Assert.Equal(2, nav.focustargetindex);

		GameObject.Find("Quest_Button").SendMessage("OnClick");
		Assert.True(Engine.StepUntil(() => GameObject.Find("Quest_Box_Panel") != null, 200), "the NPC was not reached");
		Assert.Equal("Slime trouble", Label("Quest_Title_Label"));
		Assert.Equal("Elder", Label("Quest_Nm_Label"));
		Assert.Null(GameObject.Find("Main_Panel"));
		Assert.Equal(15f, dum.MainCameraFOV);

		GameObject.Find("Quest_Go_Button").SendMessage("OnClick");
		Assert.Equal(4, nav.focustargetindex);
		// A second tap before the battle is won keeps the quest at its battle point.
		int quest = dum.currentQuestindex;
		GameObject.Find("Quest_Go_Button").SendMessage("OnClick");
		Assert.Equal(4, nav.focustargetindex);
		Assert.Equal(quest, dum.currentQuestindex);
		nav.SendMoveDef();
		Assert.True(Engine.StepUntil(() => dum.Select_Mission_idx == 2, 200), "the battle point was not reached");
		Assert.Equal(2, dum.Select_summissioninfo.mis_sub_id);
		Assert.Equal(30f, dum.MainCameraFOV);
		Assert.NotNull(GameObject.Find("Sub_Mission_Main_Panel"));
		Assert.Contains("Sub_Mission_List?account=1001&mis_id=2", Requests);
		Assert.Equal(2, dum.QuestSaveSelect_Mission_mis_sub_id);
	}

	// The finished quest's reward is asked before the next quest shows; a battle number with 0 units
	// is sub 10 of the mission before; an index past the list's end stops the guide.
	[Fact]
	public void QuestRewardsMissionNumbersAndTheIndexLimit()
	{
		DumScripts dum = Lobby(3);
		NavMove nav = GameObject.Find("Cube").GetComponent<NavMove>();
		nav.SendMoveDef();
		Assert.True(Engine.StepUntil(() => GameObject.Find("Quest_Panel") != null, 200));
		Assert.StartsWith("[ffc000]<Tower call>", Label("about"));
		Assert.True(Engine.StepUntil(() => dum.User_gold == 130000, 20));
		Assert.Contains("Quest_rwd?account=1001&idx=3", Requests);

		nav.QuestStartGo();
		nav.SendMoveDef();
		Assert.True(Engine.StepUntil(() => dum.Select_Mission_idx == 3, 200));
		Assert.Equal(10, dum.Select_summissioninfo.mis_sub_id);

		dum.currentQuestindex = 437;
		nav.QuestFind();
		dum.currentQuestindex = 4;
		Assert.ThrowsAny<System.ArgumentOutOfRangeException>(() => nav.QuestFind());
	}

	// J10: the intro shows on the tutorial's first step; going on reports the step, shows the first
	// quest, and the quest's OK starts the tutorial battle; skipping ends the tutorial.
	[Fact]
	public void TheTutorialGuideLeadsToItsBattle()
	{
		DumScripts dum = Lobby(0);
		Tutorial_Script tutorial = GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>();
		Assert.NotNull(GameObject.Find("Tut_Type_0_READY"));
		Assert.Equal("[ffc000]" + dum.Define_Str_local(362) + "[ffffff] \n \n" + dum.Define_Str_local(284), Label("about"));
		Assert.False(GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled);

		Assert.True(tutorial.OnEvent("Tut_Type_0_READY_Ok"));
		Assert.NotNull(GameObject.Find("Quest_Panel"));
		Assert.Equal((int)Tutorial_Script.Tutorial_Type.Tut_Type_Boss_Battle, tutorial.Tutorial_Type_State);
		Engine.Step(2);
		Assert.Contains("user_tutUpdate?account=1001&tut=0", Requests);

		Assert.True(tutorial.OnEvent("Quest_Ok_Button"));
		Assert.True(Engine.StepUntil(() => Application.loadedLevelName == "RealBattle_Tut", 20));
		Assert.Equal((int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE, dum.BATTLE_MODE_DMS);
	}
}
