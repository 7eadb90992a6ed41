// The host's part of the start (not the game's code): builds the objects that the scenes
// Loadstart, Start and UIMain hold and that the scripts on the boot path look up, with the
// prefab fields a scene inspector would set (blank placeholders, as the art is missing).
using UnityEngine;

/// <summary>
/// Builds the objects of each scene under the names that scripts later reach by name. DumScripts
/// finds Anchor, Dum, Dumi, Cube, Camera and Main Camera this way, and the host reads the lobby's
/// labels this way, so a renamed object here leaves such a lookup returning null. GameObject.Find
/// only reaches active objects. Panels built inactive are therefore reached through FindChild from
/// their parent, as ScenesChange does from Anchor.
/// </summary>
public static class Scenes
{
	/// <summary>The scene hook: builds the scene of that name.</summary>
	public static void Build(string name)
	{
		// Names are compared exactly. A scene with no branch here is built with no objects at all.
		if (name == "Loadstart") Loadstart();
		else if (name == "Start") Start();
		else if (name == "UIMain") UIMain();
		else if (name == "VisitMain") VisitMain();
		else if (name == "RealBattle_1" || name == "RealBattle_Tut" || name == "RealpvpATMBattle" || name == "BATTLE_FIELD") RealBattle(name);
		else if (name == "Battle_Start") BattleStart();
		else if (name == "Battle") QueueBattle();
	}

	/// <summary>
	/// The prefab hook: the scripts the monsters' models carry, the characters' hit boxes, and the
	/// hit boxes of the hero's thrown blades, ice and shock effects.
	/// </summary>
	public static void Prefab(string path, GameObject prefab)
	{
		// Mon_ and Char_ come from Mon/ and Char/ or from the MonAll bundle.
		if (path.StartsWith("Mon/Mon_") || path.StartsWith("Mon_")) prefab.GetComponent<RealMobNomal>();
		// Each character prefab must hold the children Att_Col_1 to Att_Col_5. Each box starts
		// hidden, one unit ahead of the character, and names the prefab as its MomGameObject so a
		// hit can be traced back to its striker.
		if (path.StartsWith("Char/Char_") || path.StartsWith("Char_"))
			for (int i = 1; i <= 5; i++)
			{
				// FindChild returns null for a missing child, and reading gameObject from that
				// null throws, so a character prefab without all five boxes fails here.
				GameObject box = prefab.transform.FindChild("Att_Col_" + i).gameObject;
				box.SetActive(false);
				HitBox<CharCollCrash>(box, Vector3.forward).MomGameObject = prefab;
			}
		// The thrown blades carry the box on their own root at the local origin, so the hit area
		// travels with the effect itself.
		if (path == "Prefab/Eff_Move_Non_Prefab" || path == "Prefab/CW2_Skill3_Eff_move_Non") HitBox<Eff_Move_NonTarget_Script>(prefab, Vector3.zero);
		// The ice and the shock strike ahead of the hero, clear of the hero's own body.
		if (path == "Prefab/BingAttEff") HitBox<CharBingCollCarash>(prefab.transform.FindChild("Att_Col").gameObject, new Vector3(0, 1, 2));
		// At local (0, 1, 2) the 2-unit box spans z 1 to 3. Its near face is therefore one unit
		// ahead of the effect's origin and clear of the hero.
		if (path == "Prefab/CoongEff") HitBox<CharSockCollCarash>(prefab.transform.FindChild("Att_Col").gameObject, new Vector3(0, 1, 2));
	}

	/// <summary>A trigger hit box with its script, where its owner strikes.</summary>
	static T HitBox<T>(GameObject box, Vector3 at) where T : Component
	{
		// The position is local, so it is measured from the owner the box is parented to.
		box.transform.localPosition = at;
		// An existing collider is reused and only made a trigger, so running the hook twice on one
		// object does not stack colliders.
		BoxCollider hit = box.GetComponent<BoxCollider>() ?? box.AddComponent<BoxCollider>();
		hit.isTrigger = true;
		// The box is 2 units on each axis, centred on its object, so it reaches one unit each way
		// from the strike point.
		hit.size = new Vector3(2, 2, 2);
		// The script is returned so the caller can set fields such as MomGameObject on it. An
		// existing one is reused rather than duplicated.
		return box.GetComponent<T>() ?? box.AddComponent<T>();
	}

	/// <summary>
	/// The object is parented first and its active flag is set last. Objects built with active
	/// false stay hidden until a script calls SetActive(true) on them.
	/// </summary>
	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The object is always created active, and the new component is what the caller receives.
	/// </summary>
	static T With<T>(string name, GameObject parent = null) where T : Component { return Obj(name, parent).AddComponent<T>(); }

	/// <summary>
	/// The panel starts hidden. DumScripts.ListItemNewSet finds the child named Grid under the
	/// shown panel and repositions the rows it adds there through its UIGrid.
	/// </summary>
	static GameObject ListPanel(string name, GameObject anchor)
	{
		GameObject panel = Obj(name, anchor, false);
		Obj("Grid", panel).AddComponent<UIGrid>();
		return panel;
	}

	/// <summary>
	/// The slots are named Party_Slot_00 to Party_Slot_02, with the Sprite_mon and Label_mon_lv
	/// children that DumScripts.PartySet fills. PartySet finds slots with GameObject.Find, and
	/// several panels reuse these names, so the slots it fills depend on which panel is active.
	/// </summary>
	static void PartySlots(GameObject panel)
	{
		for (int i = 0; i < 3; i++)
		{
			GameObject slot = Obj("Party_Slot_0" + i, panel);
			With<UISprite>("Sprite_mon", slot);
			With<UILabel>("Label_mon_lv", slot);
		}
	}

	/// <summary>
	/// The loading bar under Anchor carries LoadStartScenes, the only script this scene holds.
	/// </summary>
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
		// Dum is built only when none is found. If a Dum from an earlier load is still present, it
		// keeps its state and no second copy is made.
		if (GameObject.Find("Dum") == null)
		{
			GameObject dum = Obj("Dum");
			dum.AddComponent<AudioSource>();
			dum.AddComponent<LocalTextLoad>();
			dum.AddComponent<LoadExternal>();
			DumScripts scripts = dum.AddComponent<DumScripts>();
			// These prefab fields are loaded from Resources, as an inspector would set them; a
			// missing resource leaves the field null.
			scripts.UICharTrasfrom_00 = (Transform)Resources.Load("Effect/DrawUIChar", typeof(Transform));
			scripts.World_zone_Item = (Transform)Resources.Load("UI/World_zone_Item", typeof(Transform));
			scripts.Mission_Clear_Paticle = (Transform)Resources.Load("Effect/Mission_Clear_Paticle", typeof(Transform));
			scripts.BattleUI_Panel = (Transform)Resources.Load("UI/BattleUI_Panel", typeof(Transform));
			// StorePayment calls GetComponent<AndroidBridge>() on its own object, so the bridge
			// must sit on Dum beside DumScripts.
			dum.AddComponent<AndroidBridge>();
		}
		With<Camera>("Main Camera");
		// MonSet looks up the objects named Camera and Main Camera to place the lobby's name tags,
		// so both names must exist in each scene that shows party models.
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
		// Notice_Web_PopUp reaches this hidden panel through Anchor's FindChild, activates it, and
		// then opens the notice page.
		Obj("inWeb_Panel", anchor, false);
		GameObject logo = Obj("Logo_LoadSprite", anchor);
		logo.AddComponent<UITexture>();
		logo.AddComponent<LoadTexture>();
		// The host presses this button by sending OnClick. The button forwards to Dum's
		// MainUI_Req_Net, which sends the MainUI request that leads on to the lobby.
		UIButtonMessage start = With<UIButtonMessage>("GameStart_Button", anchor);
		// The target is looked up once, at build time. Dum was built just above when missing, so
		// it is present here.
		start.target = GameObject.Find("Dum");
		start.functionName = "MainUI_Req_Net";
	}

	static void UIMain()
	{
		// The loading picture sits outside Anchor, so switching panels with ScenesChange never
		// hides it.
		GameObject loading = Obj("LoadingScenes_Panel");
		loading.AddComponent<UITexture>();
		loading.AddComponent<LoadTexture>();
		// The tutorial object is made only once per scene build.
		if (GameObject.Find("Tutorial_Object") == null) With<Tutorial_Script>("Tutorial_Object");
		GameObject anchor = Obj("Anchor");
		anchor.AddComponent<AudioSource>();
		// Main_Panel is active from the start. ScenesChange always hides it when another panel
		// opens, since it is the panel the lobby first shows.
		GameObject main = Obj("Main_Panel", anchor);
		Obj("MainUi_Boss_Button", main);
		// The host waits until Label_Nic_State holds text before it reads these labels.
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
		// This button's target is set further down, once the field's Cube exists.
		UIButtonMessage questButton = With<UIButtonMessage>("Quest_Button", main);
		GameObject quest = Obj("Quest_Panel", anchor, false);
		With<UILabel>("about", quest);
		With<UITexture>("QuestCharTexture", quest);
		GameObject questBox = Obj("Quest_Box_Panel", anchor, false);
		foreach (string label in new[] { "Quest_Nm_Label", "Quest_Title_Label", "Quest_desc_Label" }) With<UILabel>(label, questBox);
		With<UITexture>("QuestCharTexture", questBox);
		UIButtonMessage questGo = With<UIButtonMessage>("Quest_Go_Button", questBox);
		// The tutorial panel is active but every step starts hidden; the steps are shown one at a
		// time by name.
		GameObject tutorial = Obj("Tutorial_Panel", anchor);
		foreach (string step in new[] { "Tut_Type_0_READY", "Tut_Type_0_Char_SynthButton", "Tut_Type_0_Menu", "Tut_Type_0_Mission_Friend_Select",
			"Tut_Type_0_Mission_Friend_Start", "Tut_Type_0_Mission_Start", "Tut_Type_0_Sub_Mission_Selelct", "Tut_Type_0_Syn_Select",
			"Tut_Type_0_Syn_SubmitButton", "Tut_Type_0_Syn_SubmitButton_CLS", "Tut_Type_0_Syn_SubmitButton_OK", "Tut_Type_0_back",
			"Tut_Type_1_MainMonButton", "Tut_Type_21_CharMonButton", "Tut_Type_22_CharMonButton", "Tut_Type_23_CharMonButton",
			"Tut_Type_32_Char_PartyButton", "Tut_Type_3_Char_PartyButton", "Tut_Type_3_MainMission", "Tut_Type_81_Char_Party_Select" })
			Obj(step, tutorial, false);
		// FindChild reaches the hidden step, which GameObject.Find could not.
		With<UILabel>("about", tutorial.transform.FindChild("Tut_Type_0_READY").gameObject);
		tutorial.AddComponent<Tutorial_panel_Set>();
		Obj("OtherPanel", anchor);
		Obj("OtherNpcPanel", anchor);
		GameObject field = Obj("FIELD");
		field.AddComponent<FieldEvent>();
		BoxCollider ground = field.AddComponent<BoxCollider>();
		// With centre y -0.5 and height 1, the ground spans y -1 to 0, so its top is at y 0 where
		// the quest points stand. In plan it covers x -20 to 20 and z -10 to 30.
		ground.center = new Vector3(0, -0.5f, 10);
		ground.size = new Vector3(40, 1, 40);
		// Cube sits under FieldCube and starts hidden; NavMove on it guides the player between the
		// quest points.
		GameObject cube = Obj("Cube", Obj("FieldCube"), false);
		NavMove nav = cube.AddComponent<NavMove>();
		nav.Point3D = (Transform)Resources.Load("Effect/Point3D", typeof(Transform));
		// The array has eight entries and index 0 stays unused, so targets[i] lines up with
		// Target_i, Cube_d_i and taget i.
		Transform[] targets = new Transform[8];
		for (int i = 1; i <= 7; i++)
		{
			// Quest point i: where the player stops, the trigger around it, and its NPC.
			targets[i] = Obj("Target_" + i, field).transform;
			// x = 3i - 12 gives -9 for point 1 up to 9 for point 7, three units apart, all at z 8
			// and inside the ground.
			targets[i].position = new Vector3(i * 3 - 12, 0, 8);
			// Each trigger zone sits on its point and records the point's index in Target_idx.
			Field_Cube_d zone = With<Field_Cube_d>("Cube_d_" + i, field);
			zone.transform.position = targets[i].position;
			zone.Target_idx = i;
			zone.LocalNpcNm_idx = 382;
			BoxCollider box = zone.gameObject.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = new Vector3(2, 2, 2);
			RealFiledNpcTitle npc = With<RealFiledNpcTitle>("Npc_" + i, field);
			// Each NPC stands one unit past its point along z.
			npc.transform.position = targets[i].position + new Vector3(0, 0, 1);
			npc.LocalNpcNm_idx = 382;
			npc.BNkicpoint = Obj("BNkicpoint", npc.gameObject).transform;
		}
		nav.taget1 = targets[1]; nav.taget2 = targets[2]; nav.taget3 = targets[3]; nav.taget4 = targets[4];
		nav.taget5 = targets[5]; nav.taget6 = targets[6]; nav.taget7 = targets[7];
		// The quest buttons call NavMove's methods on the Cube, so they can only be wired up after
		// the Cube exists.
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
			// x = 0.3i - 1.6 runs from -1.3 for stage 1 to 1.4 for stage 10. Odd stages sit 0.3
			// higher than even ones, so the buttons zigzag.
			stage.transform.localPosition = new Vector3(i * 0.3f - 1.6f, (i % 2) * 0.3f, 0);
			stage.AddComponent<SubMissionInfo>();
			GameObject background = Obj("Background", stage);
			background.AddComponent<TweenAlpha>();
			background.AddComponent<TweenScale>();
			// The image button swaps the sprite of its Background child, the same object that
			// carries the tweens.
			stage.AddComponent<UIImageButton>().target = background.AddComponent<UISprite>();
			foreach (string sprite in new[] { "Sprite_stage", "Sprite_sub_mis_star", "Sprite_new" }) With<UISprite>(sprite, stage);
			With<UILabel>("stage_Num_Label", stage);
			Obj("monpoint", stage).transform.localPosition = new Vector3(0, 0.2f, 0);
		}
		// Mission_Start_Req_Net picks the day dungeon only when CurrentScenesName is
		// Battle_Ready_Day_Panel, so this panel's name decides which request is sent.
		UIButtonMessage dayStart = With<UIButtonMessage>("Battle_Ready_Day_Start_Button", Obj("Battle_Ready_Day_Panel", anchor, false));
		dayStart.target = GameObject.Find("Dum");
		dayStart.functionName = "Mission_Start_Req_Net";
		// Dum's INFINITY_Battle_Start with no arguments asks for floor Infinity_id with revival 0.
		UIButtonMessage towerStart = With<UIButtonMessage>("Battle_Infinity_Start_Button", Obj("Battle_Infinity_Ranking_Main_panel", anchor, false));
		towerStart.target = GameObject.Find("Dum");
		towerStart.functionName = "INFINITY_Battle_Start";
		Obj("Battle_Ready_Treasure_Main_panel", anchor, false);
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
		// Characters and goods: lists fill each screen's Grid; rows the shop screens hold are set as an inspector would.
		GameObject charList = ListPanel("CharList_Main_Panel", anchor);
		charList.AddComponent<CharListScenes>();
		PartySlots(charList);
		GameObject charSelect = Obj("CharSelect_Main_Panel", anchor, false);
		charSelect.AddComponent<Char_Select_Scenes>();
		foreach (string label in new[] { "Label_CharSelect_Nm", "Label_CharSelect_ATT", "Label_CharSelect_DEF" }) With<UILabel>(label, charSelect);
		With<UISprite>("Sprite_CharSelect_mon", charSelect);
		// Each button gets a Label child; Equip_Mon_Set writes the names of the weapon and the
		// armour into the Att and Def buttons' labels.
		foreach (string button in new[] { "CharSelect_Item_Att_Button", "CharSelect_Item_Def_Button", "CharSelect_Skill_1_Button", "CharSelect_Skill_2_Button" })
			With<UILabel>("Label", With<UIButtonMessage>(button, charSelect).gameObject);
		GameObject about = Obj("CharSelect_About_PopUp", charSelect);
		about.AddComponent<UIPanel>();
		about.AddComponent<CharSelect_About_PopUp>();
		With<UILabel>("Label_CharSelect_Item_About", about);
		PartySlots(charSelect);
		GameObject synthe = ListPanel("Synthe_Main_Panel", anchor);
		With<UILabel>("Label_mon_nm", Obj("Char_Select_Item", synthe));
		With<UISprite>("Sprite_Synthe_mon", synthe);
		GameObject submit = With<UIImageButton>("Synth_Submit_Button", synthe).gameObject;
		With<UISprite>("Background", submit);
		With<UILabel>("Label", submit);
		With<UISprite>("Synth_icon", submit);
		GameObject pick = Obj("Synth_Select_Item", synthe);
		With<UILabel>("Label_mon_nm", pick);
		foreach (string sprite in new[] { "Sprite_mon", "Sprite_Synth_Select_rare_star", "Sprite_Synth_Select_rare_type" }) With<UISprite>(sprite, pick);
		With<UILabel>("result_per_Label", synthe);
		With<UILabel>("Label_Synth_Gold", synthe);
		With<UICheckbox>("sub_Synth_Button", synthe);
		PartySlots(synthe);
		synthe.AddComponent<Synthe_Scenes>();
		GameObject progress = Obj("Synth_Progr_Panel", anchor, false);
		progress.AddComponent<Synth_Ani_End>();
		GameObject bar = Obj("Synth_Progr_Bar", progress);
		bar.AddComponent<Synth_Progr_Script>();
		With<UILabel>("Item_STR_Label", bar);
		With<UISprite>("Sprite_Item_exp", bar);
		With<UILabel>("Item_STR_exp_Label", progress);
		foreach (string sprite in new[] { "Sprite_select_Item_icon", "Sprite_select_Item_star" }) With<UISprite>(sprite, progress);
		With<UISprite>("Sprite_select_Item_icon", Obj("Synth_Result_Panel", anchor, false));
		GameObject evolution = ListPanel("Evl_Main_Panel", anchor);
		With<UILabel>("Label_mtr_nm", evolution);
		With<UISprite>("Sprite_mtr_mon", evolution);
		GameObject card = Obj("Pc Card", evolution);
		With<UISprite>("Label_mtr_rare_star", card);
		With<UISprite>("Label_mtr_rare_type", card);
		GameObject evolve = With<UIImageButton>("Evl_Submit_button", evolution).gameObject;
		With<UISprite>("Background", evolve);
		With<UILabel>("Label", evolve);
		GameObject breakdown = ListPanel("Dec_Main_Panel", anchor);
		breakdown.AddComponent<DecListScenes>();
		// These build three rows, Dec_List_Item_00 to Dec_List_Item_02, each with a button holding
		// a label.
		for (int i = 0; i < 3; i++) With<UILabel>("Label", Obj("Dec_List_Button", Obj("Dec_List_Item_0" + i, breakdown)));
		GameObject craft = Obj("Item_Make_Panel", anchor, false);
		ItemMtrInfo material = With<ItemMtrInfo>("Item_Mtr_Item", craft);
		// These are sample values, as an inspector would set them. MtrBagInfo_Item_Set would show
		// them as Iron ore, its recipe text and the count 2/5.
		material.mtr_item_id = 301; material.mtr_item_uid = 9001; material.mtr_item_nm = "Iron ore"; material.recipe_desc = "Melts into a blade";
		material.item_cnt = 2; material.mtr_item_cnt = 5;
		With<UIButtonMessage>("Item_Mtr_Select_Button", material.gameObject);
		With<UIButtonMessage>("Item_Mtr_Info_Button", material.gameObject);
		GameObject bagInfo = Obj("MtrBagInfo_Panel", anchor, false);
		foreach (string label in new[] { "Label_Item_nm", "Label_Item_desc", "Label_Item_cnt" }) With<UILabel>(label, bagInfo);
		GameObject shop = Obj("Shop_Main_Panel", anchor, false);
		ItemInfo ware = With<ItemInfo>("Shop_Item", shop);
		// Shop_Req_Net sends this row's Item_id, 31, together with ShopReqState.
		ware.Item_id = 31; ware.Item_nm = "Potion"; ware.Item_price = 500;
		With<UIButtonMessage>("Shop_List_Button", ware.gameObject);
		CoinInfo pack = With<CoinInfo>("Coin_Item", Obj("Coin_Main_Panel", anchor, false));
		pack.cash_id = 2; pack.cry_amt = 10; pack.prod_id = "crystal_10";
		With<UIButtonMessage>("Shop_List_Button", pack.gameObject);
		AchvInfo achievement = With<AchvInfo>("Achv_Item", Obj("Achv_Main_Panel", anchor, false));
		// Achv_Rwd_Net_Req would send achv_id 5 and achv_type 2 for this row.
		achievement.achv_type = 2; achievement.achv_id = 5; achievement.rwd_type = 21; achievement.achv_complete_flag = 1;
		With<UIButtonMessage>("Compensation_Submit_Button", achievement.gameObject);
		// Friends: their lists, the helper pick and its party screen, the PvP list.
		GameObject friends = ListPanel("Fri_Main_Panel", anchor);
		friends.AddComponent<FriListScenes>();
		foreach (string label in new[] { "Label_LV_State", "Label_Nic_State", "Label_Gold_State", "Label_Crystal_State", "Label_EXP_State" }) With<UILabel>(label, friends);
		With<UISprite>("Sprite_Exp_Filled", friends);
		GameObject kakao = Obj("Kakao_Fri_Item", friends);
		With<UITexture>("Sprite_fri_KAKAO_icon", kakao);
		With<UISprite>("Sprite_bg2", kakao);
		kakao.AddComponent<KakaoFriInfo>();
		ListPanel("Battle_Ready_Fri_List_Panel", anchor).AddComponent<Battle_Ready_Fri_List_Scenes>();
		GameObject ready = Obj("Battle_Ready_Item_Panel", anchor, false);
		foreach (string member in new[] { "Party01", "Party02", "Party03" })
		{
			GameObject slot = Obj(member, ready);
			With<UISprite>("Sprite_party", slot);
			With<UILabel>("Label_party", slot);
		}
		GameObject helper = Obj("Party_friend", ready);
		With<UISprite>("Sprite_friend", helper);
		With<UILabel>("Label_friend", helper);
		ready.AddComponent<Battle_Ready_Item_Scenes>();
		// This button is also wired to Mission_Start_Req_Net. From this panel CurrentScenesName is
		// not the day panel, so the mission ids and the chosen helper are sent.
		UIButtonMessage battleStart = With<UIButtonMessage>("Battle_Ready_Item_Start_Button", ready);
		battleStart.target = GameObject.Find("Dum");
		battleStart.functionName = "Mission_Start_Req_Net";
		ListPanel("Battle_List_Panel", anchor).AddComponent<Battle_List_Scenes>();
		GameObject controllers = Obj("Controllers");
		controllers.AddComponent<UMJDemo_JoysticksManager>();
		With<UMJDemo_Joystick>("LeftJoystick", controllers);
		With<Camera>("Eff_Camera");
		With<Camera>("Camera");
		// Main Camera is built near the end of the scene, and MonSet reads its field of view into
		// MainCameraFOV.
		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<BloomAndLensFlares>();
		camera.transform.position = new Vector3(0, 1, -3);
		// It looks down at the field from behind the player, as the quest guide places it.
		camera.transform.eulerAngles = new Vector3(20, 180, 0);
		// Added last: on an active object Unity runs a new component's Awake at once, so every
		// object built above already exists when MainScripts starts.
		camera.AddComponent<MainScripts>();
	}

	// A friend's base: the visited leader, the visit's name and level, and the friend's monster list.
	static void VisitMain()
	{
		// The UI root holds UIRoot, and VisitMainScenes is added to it only after the panels and
		// cameras exist.
		GameObject root = Obj("UI Root (2D)");
		root.AddComponent<UIRoot>();
		GameObject anchor = Obj("Anchor", root);
		GameObject main = Obj("Visit_Main_Panel", anchor);
		With<UILabel>("Label_LV_State", main);
		With<UILabel>("Label_Nic_State", main);
		GameObject list = ListPanel("Visit_CharList_Panel", anchor);
		PartySlots(list);
		list.AddComponent<Visit_CharListScenes>();
		With<Camera>("Eff_Camera");
		With<Camera>("Camera");
		With<Camera>("Main Camera");
		root.AddComponent<VisitMainScenes>();
	}

	/// <summary>Sets a scene component's empty prefab fields as the inspector would: blank placeholders.</summary>
	static T Inspect<T>(T c) where T : Component
	{
		// GetFields() lists the public fields of T, the static type at the call, not the object's
		// run-time type. Only Transform fields still null are filled: a null field named X gets
		// Resources.Load("Prefab/X"). Fields set earlier, fields of other types and names with no
		// resource stay as they were.
		foreach (System.Reflection.FieldInfo f in typeof(T).GetFields())
			if (f.GetValue(c) == null && f.FieldType == typeof(Transform))
				f.SetValue(c, Resources.Load("Prefab/" + f.Name, typeof(Transform)));
		return c;
	}

	static GameObject Button(string name, GameObject parent)
	{
		GameObject button = Obj(name, parent);
		button.AddComponent<UIImageButton>().target = With<UISprite>("Background", button);
		// The message fires on press rather than on click.
		button.AddComponent<UIMessagePro>().trigger = UIMessagePro.Trigger.OnPress;
		return button;
	}

	/// <summary>A battle character as the scene holds it: body, hit point, bones, light and hit boxes.</summary>
	static GameObject Character(string name, bool active)
	{
		// The character may start hidden; the boss is built hidden outside boss battles.
		GameObject c = Obj(name, null, active);
		c.AddComponent<Animation>();
		c.AddComponent<AudioSource>();
		c.AddComponent<CharacterController>();
		c.AddComponent<NavMeshAgent>();
		c.AddComponent<Battle_Stat>();
		c.AddComponent<UMJDemo_PlayerController>();
		Obj("Bip01", c);
		// The kick point is one unit above the feet.
		Obj("BNkicpoint", c).transform.localPosition = new Vector3(0, 1, 0);
		With<Light>("Point light", c);
		// The boss's boxes strike only the hero (ColloCrash); a character's, its foes (CharCollCrash).
		for (int i = 1; i <= 5; i++)
		{
			// Only the object named Monster_01 gets ColloCrash boxes. Every other character gets
			// CharCollCrash boxes, all hidden, one unit ahead, and owned by the character.
			if (name == "Monster_01") HitBox<ColloCrash>(Obj("Att_Col_" + i, c, false), Vector3.forward).MomGameObject = c;
			else HitBox<CharCollCrash>(Obj("Att_Col_" + i, c, false), Vector3.forward).MomGameObject = c;
		}
		// BNkicpoint is assigned after Inspect, so the scene's own child replaces any
		// Prefab/BNkicpoint that Inspect may have loaded into that Transform field.
		Inspect(c.AddComponent<RealCharNomal>()).BNkicpoint = c.transform.FindChild("BNkicpoint");
		return c;
	}

	// The real-time battle: the HUD, the player's character, the stage gates with their monsters, the result screen.
	static void RealBattle(string name)
	{
		GameObject root = Obj("UI Root (2D)");
		root.AddComponent<UIRoot>();
		With<Camera>("UICamera", root);
		GameObject anchor = Obj("Anchor", root);
		With<UISprite>("HP_Sprite", anchor);
		With<UISprite>("SP_Sprite", anchor);
		GameObject actions = Obj("Battle_Action_Panel", anchor);
		GameObject special = Button("Special_Button", actions);
		Obj("Sprite_ani2", special, false);
		With<UISprite>("Sprite_HitCnt", special);
		Button("HP_Button", actions);
		Button("Conatt_Button", actions);
		// Six skill buttons, Skill_0_Button to Skill_5_Button, each with its cooldown border under
		// a CoolTime_Panel.
		for (int i = 0; i < 6; i++)
		{
			GameObject skill = Button("Skill_" + i + "_Button", actions);
			With<UISprite>("Sprite", skill);
			With<UILabel>("Label", skill);
			With<UISprite>("CoolTime_border", Obj("CoolTime_Panel", skill));
		}
		GameObject fov = Obj("Battle_Camera_FOV_Button", anchor);
		fov.AddComponent<UIButton>();
		fov.AddComponent<UIMessagePro>().trigger = UIMessagePro.Trigger.OnPress;
		With<UILabel>("Battle_Camera_FOV_Label", fov);
		for (int t = 1; t <= 2; t++)
		{
			GameObject team = Obj("Team_" + t + "_Panel", anchor);
			team.AddComponent<UIPanel>();
			With<UILabel>("TempChar_Label", team);
			With<UISprite>("TempChar_Icon", team);
			With<UISprite>("TempChar_HP_Filled", team);
		}
		With<UISprite>("Sprite", Button("Auto_Button", anchor));
		GameObject friend = Button("Fri_Call_Button", anchor);
		With<UISprite>("Sprite_Fri_Icon", friend);
		With<UILabel>("Label", friend);
		GameObject items = Obj("Mission_Item_Panel", anchor);
		foreach (string icon in new[] { "Mission_Item_ATT_Icon", "Mission_Item_DEF_Icon", "Mission_Item_SKILL_Icon" }) With<UISprite>(icon, items);
		With<UISprite>("Char_icon_Sprite", anchor);
		With<UILabel>("Char_Name_Label", anchor);
		UILabel message = With<UILabel>("Message_Label", Obj("Message_Panel", anchor));
		message.gameObject.AddComponent<TweenAlpha>();
		Obj("OtherPanel", anchor);
		Button("RealBattle_Back_Button", anchor);
		Button("Chat_Button", anchor);
		With<ChatInput>("Input", anchor).textList = With<UITextList>("Chat_TextList", anchor);
		// The result panel starts hidden. Its OK button is wired further down, once Dumi exists.
		GameObject result = Obj("Battle_Result_Panel", anchor, false);
		foreach (string sprite in new[] { "Sprite_Result_Icon", "Sprite_Result_star" }) With<UISprite>(sprite, result);
		With<UILabel>("Label_Result_Item", result);
		With<UILabel>("Label_Result_gold", result);
		With<UIPanel>("Battle_Result_Upgrade_Button", result);
		for (int a = 0; a < 3; a++)
		{
			GameObject mon = Obj("Mon_0" + a, result);
			With<UISprite>("Sprite_MonIcon", mon);
			With<UISprite>("Sprite_Exp_Filled", mon);
			foreach (string label in new[] { "Label_MonNm", "Label_lv", "Label_exp_Per" }) With<UILabel>(label, mon);
		}
		Inspect(result.AddComponent<Battle_Result>());
		UIButtonMessage done = With<UIButtonMessage>("Battle_Result_OK_Button", result);

		GameObject controllers = Obj("Controllers");
		controllers.AddComponent<UMJDemo_JoysticksManager>();
		With<UMJDemo_Joystick>("LeftJoystick", controllers);
		Obj("charCreatePoint");
		// The boss spawn point is 40 units ahead of the origin, where charCreatePoint stays, and
		// the helper spawn point is 5 ahead.
		Obj("bossCreatePoint").transform.position = new Vector3(0, 0, 40);
		Obj("DumCreatePoint").transform.position = new Vector3(0, 0, 5);
		Obj("MainCameraDumi");
		Obj("Camera_Target");
		// The side view's helper, which the camera turns and reads each frame.
		Obj("temtem");
		Obj("Lightone");
		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<Animation>();
		camera.AddComponent<BloomAndLensFlares>();
		camera.AddComponent<MotionBlur>();
		With<Camera>("Camera");

		// Dumi judges each frame before the fighters move on. The 1-vs-1 and the live battle bring their
		// fighters with them, kept with Dum.
		GameObject dumi = Obj("Dumi");
		// Boss_Battle_Result_PopUp and Mission_Fri_Info find Dumi by name and read Monster_01 from
		// its RealDumMain.
		RealDumMain main = dumi.AddComponent<RealDumMain>();
		// The PvP and live-field modes build no charmain here.
		if (name != "RealpvpATMBattle" && name != "BATTLE_FIELD") Character("charmain", true);
		// The 1-vs-1's result is armed from its first frame (the inspector's value; the other modes set their own).
		else main.winpopupbool = false;
		// The boss of the boss battles; in the other modes it stays far off and out of the fight.
		main.Monster_01 = Character("Monster_01", GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE);
		// At z -60 the boss is placed behind the start, away from the gates at z 10 to 30 and the
		// boss point at z 40.
		main.Monster_01.transform.position = new Vector3(0, 0, -60);
		// Monster_01 is a GameObject field, so Inspect leaves it as set and fills only the empty
		// Transform fields.
		Inspect(main);
		done.target = dumi;
		done.functionName = "SaveFieldMainReq";
		Inspect(camera.AddComponent<RealMainCameraMove>()).Monster_01 = main.Monster_01;

		if (name == "RealBattle_Tut")
		{
			// The tutorial's guide panels and its finishing boss, which is not one of the stage's monsters.
			GameObject guide = Obj("Tutorial_Battle_Panel", anchor);
			foreach (string step in new[] { "Tut_Type_0_Battle_Skill", "Tut_Type_0_Battle_Buff", "Tut_Type_0_Battle_Ctr" })
				With<UILabel>("about", Obj(step, guide, false));
			GameObject quest = Obj("Quest_Battle_Panel", anchor, false);
			With<UILabel>("about", quest);
			Button("Quest_Battle_Ok_Button", quest);
			Obj("charCreatePoint_Tut");
			GameObject boss = Obj("Ibl");
			boss.AddComponent<Animation>();
			boss.AddComponent<BoxCollider>();
			boss.AddComponent<Battle_Stat>();
			// The tutorial boss's script starts disabled, so it stays still until something
			// enables it.
			boss.AddComponent<RealMobNomal>().enabled = false;
		}
		if (name == "BATTLE_FIELD")
		{
			// The live battle's field: the other players come and go over the relay.
			GameObject field = Obj("BATTLE_FIELD");
			field.AddComponent<FieldEvent>();
			field.AddComponent<Battle_NavMove>();
		}
		// The PvP and live-field modes have no stage gates.
		if (name == "RealpvpATMBattle" || name == "BATTLE_FIELD") return;
		// Three stage gates: walking into one brings out its monsters; the next opens once they fall.
		RealMonCreate before = null;
		for (int stage = 1; stage <= 3; stage++)
		{
			GameObject gate = Obj("Mon_Create");
			// The gates stand at z 10, 20 and 30.
			gate.transform.position = new Vector3(0, 0, 10 * stage);
			BoxCollider zone = gate.AddComponent<BoxCollider>();
			zone.isTrigger = true;
			zone.size = new Vector3(6, 2, 2);
			RealMonCreate create = gate.AddComponent<RealMonCreate>();
			Transform[] points = new Transform[10];
			for (int k = 0; k < 10; k++)
			{
				points[k] = Obj("CreatePoint_" + (k + 1), gate).transform;
				// x = k - 4.5 spreads the ten spawn points from -4.5 to 4.5, one unit apart and
				// three units past the gate.
				points[k].localPosition = new Vector3(k - 4.5f, 0, 3);
			}
			create.CreatePoint_1 = points[0]; create.CreatePoint_2 = points[1]; create.CreatePoint_3 = points[2]; create.CreatePoint_4 = points[3];
			create.CreatePoint_5 = points[4]; create.CreatePoint_6 = points[5]; create.CreatePoint_7 = points[6]; create.CreatePoint_8 = points[7];
			create.CreatePoint_9 = points[8]; create.CreatePoint_10 = points[9];
			// Only gates 2 and 3 get a lock wall, at z 18 and 28, two units before the gate.
			// before is already set by then, because stage 1 ran first. Gate 3 gets no NextGate.
			if (stage > 1)
			{
				GameObject wall = Obj("stage_Lock_Prefab" + stage);
				wall.transform.position = gate.transform.position - new Vector3(0, 0, 2);
				// The wall's tween starts disabled, so the wall stays in place until the tween is
				// enabled.
				wall.AddComponent<TweenPosition>().enabled = false;
				create.stage_Lock = wall.transform;
				before.NextGate = gate.transform;
			}
			before = create;
		}
	}

	// The 1-vs-1's start screen: both fighters with their names and icons, and the button that opens the battle.
	static void BattleStart()
	{
		GameObject anchor = Obj("Anchor", Obj("UI Root (2D)"));
		Obj("OtherPanel", anchor);
		With<UILabel>("Label_My", anchor);
		With<UILabel>("Label_Vs", anchor);
		// The two fighters' sprites stand one unit left and right of the centre.
		With<UISprite>("Sprite_My", anchor).transform.position = new Vector3(-1, 0, 0);
		With<UISprite>("Sprite_Vs", anchor).transform.position = new Vector3(1, 0, 0);
		With<Camera>("Main Camera");
		Battle_Start_Run run = With<Battle_Start_Run>("Battle_Start_Run", anchor);
		UIButtonMessage start = With<UIButtonMessage>("VS_Start_Button", anchor);
		// The start button calls VS_Battle_Start on the Battle_Start_Run object.
		start.target = run.gameObject;
		start.functionName = "VS_Battle_Start";
	}

	// The queue battle: MainUi on the camera, its panels, the fighters' skill buttons and the items.
	static void QueueBattle()
	{
		GameObject root = Obj("UI Root (2D)");
		root.AddComponent<UIRoot>();
		GameObject anchor = Obj("Anchor", root);
		GameObject boss = Obj("BattleUI_Boss_Panel", anchor);
		GameObject stage = Obj("BattleUI_Stage_Panel", anchor);
		GameObject vs = Obj("BattleUI_VS_Panel", anchor);
		GameObject panel = Obj("BattleUI_Panel", anchor);
		// Each of the four panels gets its own UIPanel.
		foreach (GameObject p in new[] { boss, stage, vs, panel }) p.AddComponent<UIPanel>();
		With<UILabel>("Label_Boss_nm", boss);
		With<UISprite>("Sprite_Boss_Icon", boss);
		With<UISprite>("Sprite_Boss_Hp", boss);
		With<UISprite>("Sprite_stage_ing", stage);
		With<UILabel>("Stage_nm_Label", stage);
		With<UILabel>("Label_Vs_nm", vs);
		With<UILabel>("Label_My_nm", vs);
		Obj("HGrid", panel).AddComponent<UIGrid>();
		// There are four fighter entries, 0 to 3, each with a skill object, an effect sprite and
		// an effect label, all placed directly under BattleUI_Panel.
		for (int i = 0; i < 4; i++)
		{
			Obj("BattleUI_Char_" + i + "_Skill_0", panel);
			With<UISprite>("Sprite_BattleUI_Char_" + i + "_Skill_0_eff", panel);
			With<UILabel>("Label_BattleUI_Char_" + i + "_Skil_eff", panel);
		}
		Obj("Item_HP", panel);
		Obj("Item_Att", panel);
		With<UICheckbox>("Item_2X", panel);
		With<UICheckbox>("Item_Auto", panel);
		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<Animation>();
		camera.AddComponent<BloomAndLensFlares>();
		// MainUi is added last, once the panels exist, and Inspect then fills its empty Transform
		// fields from Prefab/.
		Inspect(camera.AddComponent<MainUi>());
	}
}
