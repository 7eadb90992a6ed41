/*
 * Drives the lobby scene from shared state held on the DumScripts component of the GameObject
 * named Dum. Start removes any loading panel, starts the client and switches to the scene name
 * stored in SetScenesName. It then sends a ranking request for two specific previous panels, runs
 * MainScriptsSet to configure the current panel or request its data, and applies the graphics and
 * background-sound options. Update rewrites the status labels from Dum every frame and, while
 * Anchor's Main_Panel child is active, calls SetMainStateDraw to show or hide the new-item badges.
 * Objects are looked up by name with GameObject.Find each time they are used, so the scene must
 * keep these exact names.
 */
using UnityEngine;

public class MainScripts : MonoBehaviour {
	
	/// <summary>
	/// Each badge sprite is fully shown only when its DumScripts flag equals exactly 1; any other
	/// value sets its alpha to 0. Dum and all ten Sprite_*_new objects must exist when this runs,
	/// because the lookups are used without a null check.
	/// </summary>
	public void SetMainStateDraw(){
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().msg_new == 1){
			(GameObject.Find("Sprite_msg_new").GetComponent<UISprite>()).alpha	=	1.0f;
		}else{
			(GameObject.Find("Sprite_msg_new").GetComponent<UISprite>()).alpha	=	0.0f;
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().frd_new == 1){
			(GameObject.Find("Sprite_frd_new").GetComponent<UISprite>()).alpha	=	1.0f;
		}else{
			(GameObject.Find("Sprite_frd_new").GetComponent<UISprite>()).alpha	=	0.0f;
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().achv_new == 1){
			(GameObject.Find("Sprite_achv_new").GetComponent<UISprite>()).alpha	=	1.0f;
		}else{
			(GameObject.Find("Sprite_achv_new").GetComponent<UISprite>()).alpha	=	0.0f;
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().book_new == 1){
			(GameObject.Find("Sprite_book_new").GetComponent<UISprite>()).alpha	=	1.0f;
		}else{
			(GameObject.Find("Sprite_book_new").GetComponent<UISprite>()).alpha	=	0.0f;
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().mon_new == 1){
			(GameObject.Find("Sprite_mon_new").GetComponent<UISprite>()).alpha	=	1.0f;
		}else{
			(GameObject.Find("Sprite_mon_new").GetComponent<UISprite>()).alpha	=	0.0f;
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().def_new == 1){
			(GameObject.Find("Sprite_def_new").GetComponent<UISprite>()).alpha	=	1.0f;
		}else{
			(GameObject.Find("Sprite_def_new").GetComponent<UISprite>()).alpha	=	0.0f;
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().boss_new == 1){
			(GameObject.Find("Sprite_boss_new").GetComponent<UISprite>()).alpha	=	1.0f;
		}else{
			(GameObject.Find("Sprite_boss_new").GetComponent<UISprite>()).alpha	=	0.0f;
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().tre_new == 1){
			(GameObject.Find("Sprite_tre_new").GetComponent<UISprite>()).alpha	=	1.0f;
		}else{
			(GameObject.Find("Sprite_tre_new").GetComponent<UISprite>()).alpha	=	0.0f;
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().infi_new == 1){
			(GameObject.Find("Sprite_infi_new").GetComponent<UISprite>()).alpha	=	1.0f;
		}else{
			(GameObject.Find("Sprite_infi_new").GetComponent<UISprite>()).alpha	=	0.0f;
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().skill_new == 1){
			(GameObject.Find("Sprite_skill_new").GetComponent<UISprite>()).alpha	=	1.0f;
		}else{
			(GameObject.Find("Sprite_skill_new").GetComponent<UISprite>()).alpha	=	0.0f;
		}
		
	}
	
	/// <summary>
	/// Dispatches on DumScripts.CurrentScenesName. Only Main_Panel is configured locally; each
	/// other listed panel sends one request for its data, and any unlisted name does nothing.
	/// </summary>
	public void MainScriptsSet(){
		switch(GameObject.Find("Dum").GetComponent<DumScripts>().CurrentScenesName){
			
			case "Main_Panel":
				
				// The boss button under Main_Panel mirrors UIMain_Boss_bool each time the main
				// panel is set up.
				if(GameObject.Find("Dum").GetComponent<DumScripts>().UIMain_Boss_bool == true){
					(GameObject.Find("Main_Panel").transform.FindChild("MainUi_Boss_Button")).gameObject.SetActive(true);
				}else{
					(GameObject.Find("Main_Panel").transform.FindChild("MainUi_Boss_Button")).gameObject.SetActive(false);
				}
				
				// Rebuilds slot 0 from UserMon[0,1], the same value Update switches on to pick the
				// player icon.
				GameObject.Find("Dum").GetComponent<DumScripts>().MonSet(0,GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,1],string.Empty, -1, -1, -1,-1,true);
				
				GameObject.Find("Main Camera").transform.localPosition	=	new Vector3(0.04f,0.36f,-2.369893f);
				
				
				// The day-check request goes out only when DayCheck_OpenBool is 0 and the tutorial
				// state equals Tut_Type_0_END; in any other tutorial state it is skipped.
				if(GameObject.Find("Dum").GetComponent<DumScripts>().DayCheck_OpenBool == 0 && GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State == (int)Tutorial_Script.Tutorial_Type.Tut_Type_0_END){
					
					GameObject.Find("Dum").GetComponent<DumScripts>().DayCheck_Req_Net();
					
				}
				
				// While the tutorial state is not Tut_Type_0_END, the left joystick is recentred,
				// hidden and its manager disabled. The Controllers null check lets scenes without
				// controllers pass, and this file never re-enables them.
				if(GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State != (int)Tutorial_Script.Tutorial_Type.Tut_Type_0_END && GameObject.Find("Controllers") != null){
					
					(GameObject.Find("Controllers").transform.FindChild("LeftJoystick")).GetComponent<UMJDemo_Joystick>().ResetJoystickPosition();
					(GameObject.Find("Controllers").transform.FindChild("LeftJoystick")).gameObject.SetActive(false);
					(GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>()).enabled = false;
					
				}
				
				// A remaining day count of 0 or less hides the three payment-event widgets. A
				// positive count shows them and writes the count followed by Define_Str_local(10),
				// so 3 becomes "3" plus that string. Each widget is null-checked separately, so
				// any of them may be absent.
				if(GameObject.Find("Dum").GetComponent<DumScripts>().evt_pay_remain_day <= 0){
					
					if(GameObject.Find("evt_pay_bg") != null){
						GameObject.Find("evt_pay_bg").GetComponent<UISprite>().alpha = 0.0f;
					}
					if(GameObject.Find("evt_pay_Label") != null){
						GameObject.Find("evt_pay_Label").GetComponent<UILabel>().alpha = 0.0f;
					}
					if(GameObject.Find("evt_pay_icon") != null){
						GameObject.Find("evt_pay_icon").GetComponent<UISprite>().alpha = 0.0f;
					}
					
				}else{
					
					if(GameObject.Find("evt_pay_bg") != null){
						GameObject.Find("evt_pay_bg").GetComponent<UISprite>().alpha = 1.0f;
					}
					if(GameObject.Find("evt_pay_icon") != null){
						GameObject.Find("evt_pay_icon").GetComponent<UISprite>().alpha = 1.0f;
					}
					if(GameObject.Find("evt_pay_Label") != null){
						GameObject.Find("evt_pay_Label").GetComponent<UILabel>().alpha = 1.0f;
						GameObject.Find("evt_pay_Label").GetComponent<UILabel>().text = string.Empty+GameObject.Find("Dum").GetComponent<DumScripts>().evt_pay_remain_day+GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(10);
					}
					
				}
				
				(GameObject.Find("FieldCube").transform.FindChild("Cube")).gameObject.SetActive(true);
				
				break;
				
			case "Battle_Ready_Treasure_Main_panel":
				
				// Requests data for the treasure entry whose id is stored in Tre_Var_Select_id.
				GameObject.Find("Dum").GetComponent<DumScripts>().Tre_OneSetInfo_Req_Net(GameObject.Find("Dum").GetComponent<DumScripts>().Tre_Var_Select_id);
				
				break;
			
			
			case "Battle_Ready_Def_Main_panel":
			
				GameObject.Find("Dum").GetComponent<DumScripts>().Invasion_Req_Net();
				
				break;
				
				
			case "Sub_Mission_Main_Panel":
				
				GameObject.Find("Dum").GetComponent<DumScripts>().Sub_Mission_List_Req_Net();
				
				break;
				
			case "Battle_Ready_Day_Panel":
				
				GameObject.Find("Dum").GetComponent<DumScripts>().Day_Battle_Info_Req_Net();
				
				break;
				
				
			case "Battle_Ready_BOSSRanking_Main_panel":
			
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Ready_WorldBoss_Ranking_Req_Net(3);
				
				break;
				
		}
		
	}
	
	void Start () {
		
		// Removes the LoadingScenes_Panel object if the scene contains one.
		if(GameObject.Find("LoadingScenes_Panel")!= null){
			Destroy(GameObject.Find("LoadingScenes_Panel"));
		}
		
		// The lobby's chat and field run over the game server's connection.
		GameObject.Find("Dum").GetComponent<DumScripts>().ClientStart();
		
		// The name is captured before ScenesChange runs, so the comparisons below use the name
		// that was passed to it, whatever ScenesChange does. Only these two ranking panels trigger
		// a refresh request.
		string Previous_SceneName = GameObject.Find("Dum").GetComponent<DumScripts>().SetScenesName;

		GameObject.Find("Dum").GetComponent<DumScripts>().ScenesChange(GameObject.Find("Dum").GetComponent<DumScripts>().SetScenesName);
		
		if(Previous_SceneName == "Battle_Ready_Ranking_Main_panel"){
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Ready_Ranking_Req_Net(1, 1);
		}else if(Previous_SceneName == "Battle_Infinity_Ranking_Main_panel"){
			GameObject.Find("Dum").GetComponent<DumScripts>().Infinity_Req_Net(1, 2);
		}
		
		
		// Runs after ScenesChange, so MainScriptsSet dispatches on whatever CurrentScenesName
		// holds at that point.
		MainScriptsSet();
		
		// When the tutorial is at Tut_Type_Boss_Battle_END, the lobby sends it a Quest_Ok_Button
		// event as soon as the scene starts.
		if(GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State == (int)Tutorial_Script.Tutorial_Type.Tut_Type_Boss_Battle_END){
			
			GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().OnEvent("Quest_Ok_Button");
			
		}
		
		// Stores the scene's Eff_Camera object on DumScripts, replacing any reference it already
		// held.
		GameObject.Find("Dum").GetComponent<DumScripts>().UIMain_Eff_Camera = GameObject.Find("Eff_Camera");
		
		
		// The graphics option toggles the BloomAndLensFlares component on this same GameObject, so
		// MainScripts must sit on the object that carries that effect.
		if(GameObject.Find("Dum").GetComponent<DumScripts>().Option_Graphics_bool == false){
			
			(gameObject.GetComponent<BloomAndLensFlares>()).enabled = false;
			
		}else{
			(gameObject.GetComponent<BloomAndLensFlares>()).enabled = true;
		}
		
		// Background sound is all or nothing: the Anchor AudioSource volume is set to exactly 0 or
		// 1.
		if(GameObject.Find("Dum").GetComponent<DumScripts>().Option_BGSound_bool == false){
			
			GameObject.Find("Anchor").GetComponent<AudioSource>().volume = 0.0f;

		}else{
			GameObject.Find("Anchor").GetComponent<AudioSource>().volume = 1.0f;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Every frame, each status label is refreshed only if the scene currently contains it,
		// showing current and maximum as current/max, for example 12/30.
		if(GameObject.Find("Label_BP_State") != null){
			GameObject.Find("Label_BP_State").GetComponent<UILabel>().text = string.Empty+GameObject.Find("Dum").GetComponent<DumScripts>().User_Wp+"/"+GameObject.Find("Dum").GetComponent<DumScripts>().User_MaxWp;
		}
		
		if(GameObject.Find("Label_AP_State") != null){
			GameObject.Find("Label_AP_State").GetComponent<UILabel>().text = string.Empty+GameObject.Find("Dum").GetComponent<DumScripts>().User_Ap+"/"+GameObject.Find("Dum").GetComponent<DumScripts>().User_MaxAp;
		}
		
		if(GameObject.Find("Label_LV_State") != null){
			// The level text reads UserMon[0,2], prefixed with LV.
			GameObject.Find("Label_LV_State").GetComponent<UILabel>().text = "LV "+GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,2];
		}
		
		if(GameObject.Find("Label_Nic_State") != null){
			GameObject.Find("Label_Nic_State").GetComponent<UILabel>().text = string.Empty+GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname;
		}
		
		if(GameObject.Find("Label_Gold_State") != null){
			
			// Gold above 100000 is shown divided by 10000 with the Korean ten-thousand unit 만,
			// while 100000 itself still shows in full. With integer gold, 250000 displays as 25 만.
			if(GameObject.Find("Dum").GetComponent<DumScripts>().User_gold > 100000){
				
				(GameObject.Find("Label_Gold_State").GetComponent<UILabel>()).text = ""+GameObject.Find("Dum").GetComponent<DumScripts>().User_gold/10000+" 만";
				
			}else{
				
				GameObject.Find("Label_Gold_State").GetComponent<UILabel>().text = string.Empty+GameObject.Find("Dum").GetComponent<DumScripts>().User_gold;
				
			}
			
		}
		
		if(GameObject.Find("Label_Crystal_State") != null){
			
			GameObject.Find("Label_Crystal_State").GetComponent<UILabel>().text = string.Empty+GameObject.Find("Dum").GetComponent<DumScripts>().User_coin;
			
		}
		
		if(GameObject.Find("Label_Heart") != null){
			
			GameObject.Find("Label_Heart").GetComponent<UILabel>().text = string.Empty+GameObject.Find("Dum").GetComponent<DumScripts>().User_point;
			
		}
		
		if(GameObject.Find("Sprite_PC_icon") != null){
			
			// Only the three listed UserMon[0,1] values set an icon; any other value leaves
			// spriteName as it was.
			switch(GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,1]){
				
				case 82:
					(GameObject.Find("Sprite_PC_icon").GetComponent<UISprite>()).spriteName = "ROE_pcicon_1";
					break;
				
				case 99:
					(GameObject.Find("Sprite_PC_icon").GetComponent<UISprite>()).spriteName = "ROE_pcicon_2";
					break;
					
				case 94:
					(GameObject.Find("Sprite_PC_icon").GetComponent<UISprite>()).spriteName = "ROE_pcicon_dualist";
					break;
				
			}
			
		}
		// The same fraction drives both the percentage text and the fill bar, and it is computed
		// even when neither object exists. The cast to int truncates, so 0.456 shows as 45%.
		float exp_per = GameObject.Find("Dum").GetComponent<DumScripts>().LeaderChar_Exp / GameObject.Find("Dum").GetComponent<DumScripts>().LeaderChar_MaxExp;
		
		if(GameObject.Find("Label_EXP_State") != null){
			GameObject.Find("Label_EXP_State").GetComponent<UILabel>().text = string.Empty+((int)(exp_per*100.0f))+"%";
		}
		
		
		if(GameObject.Find("Sprite_Exp_Filled") != null){
			GameObject.Find("Sprite_Exp_Filled").GetComponent<UISprite>().fillAmount = exp_per;
		}
		
		// Badges are redrawn every frame only while Anchor's Main_Panel child is active. Anchor
		// and that child must exist, because neither lookup is null-checked.
		if((GameObject.Find("Anchor").transform.FindChild("Main_Panel")).gameObject.active == true){
			SetMainStateDraw();
		}
	}
}
