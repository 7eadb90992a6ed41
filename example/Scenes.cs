// The host's part of the start (not the game's code): builds the objects that the scenes
// Loadstart, Start and UIMain hold and that the scripts on the boot path look up, with the
// prefab fields a scene inspector would set (blank placeholders, as the art is missing).
using UnityEngine;

public static class Scenes
{
	/// <summary>The scene hook: builds the scene of that name.</summary>
	public static void Build(string name)
	{
		if (name == "Loadstart") Loadstart();
		else if (name == "Start") Start();
		else if (name == "UIMain") UIMain();
	}

	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static T With<T>(string name, GameObject parent = null) where T : Component { return Obj(name, parent).AddComponent<T>(); }

	static void Loadstart()
	{
		With<Camera>("Main Camera");
		GameObject anchor = Obj("Anchor");
		GameObject bar = Obj("LoadStart_Sprite", anchor);
		bar.AddComponent<UISprite>();
		bar.AddComponent<LoadStartScenes>();
	}

	static void Start()
	{
		if (GameObject.Find("Dum") == null)
		{
			GameObject dum = Obj("Dum");
			dum.AddComponent<AudioSource>();
			dum.AddComponent<LocalTextLoad>();
			dum.AddComponent<LoadExternal>();
			DumScripts scripts = dum.AddComponent<DumScripts>();
			scripts.UICharTrasfrom_00 = (Transform)Resources.Load("Effect/DrawUIChar", typeof(Transform));
			scripts.World_zone_Item = (Transform)Resources.Load("UI/World_zone_Item", typeof(Transform));
		}
		With<Camera>("Main Camera");
		With<Camera>("Camera");
		With<VerView>("Ver");
		GameObject anchor = Obj("Anchor");
		GameObject login = Obj("Login_Panel", anchor);
		Obj("sdlogo", login);
		Obj("logo", login, false);
		With<UIButtonMessage>("Guest_Button", login);
		With<UIButtonMessage>("Google_Button", login);
		Obj("Panel", anchor);
		GameObject bar = Obj("ProgrBar_Panel", anchor, false);
		With<UISprite>("LoadSprite", bar);
		UISlider slider = With<UISlider>("Progress Bar", bar);
		With<UISprite>("Foreground", slider.gameObject);
		With<UILabel>("Msg_Label", bar);
		With<UISprite>("Sprite", bar);
		Obj("inWeb_Panel", anchor, false);
		GameObject logo = Obj("Logo_LoadSprite", anchor);
		logo.AddComponent<UITexture>();
		logo.AddComponent<LoadTexture>();
		UIButtonMessage start = With<UIButtonMessage>("GameStart_Button", anchor);
		start.target = GameObject.Find("Dum");
		start.functionName = "MainUI_Req_Net";
	}

	static void UIMain()
	{
		GameObject loading = Obj("LoadingScenes_Panel");
		loading.AddComponent<UITexture>();
		loading.AddComponent<LoadTexture>();
		if (GameObject.Find("Tutorial_Object") == null) With<Tutorial_Script>("Tutorial_Object");
		GameObject anchor = Obj("Anchor");
		anchor.AddComponent<AudioSource>();
		GameObject main = Obj("Main_Panel", anchor);
		Obj("MainUi_Boss_Button", main);
		foreach (string label in new[] { "Label_BP_State", "Label_AP_State", "Label_LV_State", "Label_Nic_State", "Label_Gold_State",
			"Label_Crystal_State", "Label_Heart", "Label_EXP_State", "evt_pay_Label" })
			With<UILabel>(label, main);
		foreach (string sprite in new[] { "Sprite_PC_icon", "Sprite_Exp_Filled", "evt_pay_bg", "evt_pay_icon", "Sprite_msg_new", "Sprite_frd_new",
			"Sprite_achv_new", "Sprite_book_new", "Sprite_mon_new", "Sprite_def_new", "Sprite_boss_new", "Sprite_tre_new", "Sprite_infi_new", "Sprite_skill_new" })
			With<UISprite>(sprite, main);
		// The lobby's chat, marquee, town field, quest guide and tutorial.
		With<ChatInput>("Input", main).textList = With<UITextList>("Chat_TextList", main);
		GameObject marquee = Obj("Marquee_Panel", anchor);
		marquee.AddComponent<UIPanel>();
		marquee.AddComponent<Animation>();
		marquee.AddComponent<Marquee_MSG>();
		With<UILabel>("Label_Marquee_Chat", marquee);
		UIButtonMessage questButton = With<UIButtonMessage>("Quest_Button", main);
		GameObject quest = Obj("Quest_Panel", anchor, false);
		With<UILabel>("about", quest);
		With<UITexture>("QuestCharTexture", quest);
		GameObject questBox = Obj("Quest_Box_Panel", anchor, false);
		foreach (string label in new[] { "Quest_Nm_Label", "Quest_Title_Label", "Quest_desc_Label" }) With<UILabel>(label, questBox);
		With<UITexture>("QuestCharTexture", questBox);
		UIButtonMessage questGo = With<UIButtonMessage>("Quest_Go_Button", questBox);
		GameObject tutorial = Obj("Tutorial_Panel", anchor);
		foreach (string step in new[] { "Tut_Type_0_READY", "Tut_Type_0_Char_SynthButton", "Tut_Type_0_Menu", "Tut_Type_0_Mission_Friend_Select",
			"Tut_Type_0_Mission_Friend_Start", "Tut_Type_0_Mission_Start", "Tut_Type_0_Sub_Mission_Selelct", "Tut_Type_0_Syn_Select",
			"Tut_Type_0_Syn_SubmitButton", "Tut_Type_0_Syn_SubmitButton_CLS", "Tut_Type_0_Syn_SubmitButton_OK", "Tut_Type_0_back",
			"Tut_Type_1_MainMonButton", "Tut_Type_21_CharMonButton", "Tut_Type_22_CharMonButton", "Tut_Type_23_CharMonButton",
			"Tut_Type_32_Char_PartyButton", "Tut_Type_3_Char_PartyButton", "Tut_Type_3_MainMission", "Tut_Type_81_Char_Party_Select" })
			Obj(step, tutorial, false);
		With<UILabel>("about", tutorial.transform.FindChild("Tut_Type_0_READY").gameObject);
		tutorial.AddComponent<Tutorial_panel_Set>();
		Obj("OtherPanel", anchor);
		Obj("OtherNpcPanel", anchor);
		GameObject field = Obj("FIELD");
		field.AddComponent<FieldEvent>();
		BoxCollider ground = field.AddComponent<BoxCollider>();
		ground.center = new Vector3(0, -0.5f, 10);
		ground.size = new Vector3(40, 1, 40);
		GameObject cube = Obj("Cube", Obj("FieldCube"), false);
		NavMove nav = cube.AddComponent<NavMove>();
		nav.Point3D = (Transform)Resources.Load("Effect/Point3D", typeof(Transform));
		Transform[] targets = new Transform[8];
		for (int i = 1; i <= 7; i++)
		{
			// Quest point i: where the player stops, the trigger around it, and its NPC.
			targets[i] = Obj("Target_" + i, field).transform;
			targets[i].position = new Vector3(i * 3 - 12, 0, 8);
			Field_Cube_d zone = With<Field_Cube_d>("Cube_d_" + i, field);
			zone.transform.position = targets[i].position;
			zone.Target_idx = i;
			zone.LocalNpcNm_idx = 382;
			BoxCollider box = zone.gameObject.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = new Vector3(2, 2, 2);
			RealFiledNpcTitle npc = With<RealFiledNpcTitle>("Npc_" + i, field);
			npc.transform.position = targets[i].position + new Vector3(0, 0, 1);
			npc.LocalNpcNm_idx = 382;
			npc.BNkicpoint = Obj("BNkicpoint", npc.gameObject).transform;
		}
		nav.taget1 = targets[1]; nav.taget2 = targets[2]; nav.taget3 = targets[3]; nav.taget4 = targets[4];
		nav.taget5 = targets[5]; nav.taget6 = targets[6]; nav.taget7 = targets[7];
		questButton.target = cube;
		questButton.functionName = "SendMoveDef";
		questGo.target = cube;
		questGo.functionName = "QuestStartGo";
		// Missions: the world map, the stage map and the battle-ready panels that the lobby's router opens.
		GameObject world = Obj("Mission_Main_Panel", anchor, false);
		world.AddComponent<Mission_Scenes>();
		Obj("Worldmap", world).AddComponent<UIGrid>();
		GameObject stages = Obj("Sub_Mission_Main_Panel", anchor, false);
		stages.AddComponent<Sub_Mission_Scenes>();
		for (int i = 1; i <= 10; i++)
		{
			GameObject stage = Obj("stage Button_" + i, stages);
			stage.transform.localPosition = new Vector3(i * 0.3f - 1.6f, (i % 2) * 0.3f, 0);
			stage.AddComponent<SubMissionInfo>();
			GameObject background = Obj("Background", stage);
			background.AddComponent<TweenAlpha>();
			background.AddComponent<TweenScale>();
			stage.AddComponent<UIImageButton>().target = background.AddComponent<UISprite>();
			foreach (string sprite in new[] { "Sprite_stage", "Sprite_sub_mis_star", "Sprite_new" }) With<UISprite>(sprite, stage);
			With<UILabel>("stage_Num_Label", stage);
			Obj("monpoint", stage).transform.localPosition = new Vector3(0, 0.2f, 0);
		}
		Obj("Battle_Ready_Day_Panel", anchor, false);
		Obj("Battle_Ready_Treasure_Main_panel", anchor, false);
		Obj("Battle_Infinity_Ranking_Main_panel", anchor, false);
		GameObject defence = Obj("Battle_Ready_Def_Main_panel", anchor, false);
		defence.AddComponent<Battle_def_ready_time_set>();
		With<UILabel>("Label_Invasion_startTime", defence);
		GameObject ranking = Obj("Battle_Ready_Ranking_Main_panel", anchor, false);
		ranking.AddComponent<Battle_Ready_Ranking_Scenes>();
		ranking.AddComponent<BossTime>();
		With<UILabel>("Label_Boss_Per", ranking);
		GameObject worldBoss = Obj("Battle_Ready_BOSSRanking_Main_panel", anchor, false);
		worldBoss.AddComponent<WBossTime>();
		With<UISprite>("Background", worldBoss);
		With<UILabel>("Label", worldBoss);
		With<UILabel>("Label_Boss_Per", worldBoss);
		GameObject controllers = Obj("Controllers");
		controllers.AddComponent<UMJDemo_JoysticksManager>();
		With<UMJDemo_Joystick>("LeftJoystick", controllers);
		With<Camera>("Eff_Camera");
		With<Camera>("Camera");
		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<BloomAndLensFlares>();
		camera.transform.position = new Vector3(0, 1, -3);
		// It looks down at the field from behind the player, as the quest guide places it.
		camera.transform.eulerAngles = new Vector3(20, 180, 0);
		camera.AddComponent<MainScripts>();
	}
}
