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
			dum.AddComponent<DumScripts>();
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
		GameObject controllers = Obj("Controllers");
		controllers.AddComponent<UMJDemo_JoysticksManager>();
		With<UMJDemo_Joystick>("LeftJoystick", controllers);
		Obj("Cube", Obj("FieldCube"), false);
		With<Camera>("Eff_Camera");
		With<Camera>("Camera");
		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<BloomAndLensFlares>();
		camera.transform.position = new Vector3(0, 1, -3);
		camera.AddComponent<MainScripts>();
	}
}
