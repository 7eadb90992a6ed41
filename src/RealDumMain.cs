/*
 * Runs one battle scene. Start fits the NGUI root to known resolutions, makes the player and
 * Monster_01 target each other, rebuilds the battle UI and configures it for the BATTLE_MODE_DMS
 * read from the DumScripts component on "Dum", whose fields the whole class reads and writes.
 * Update runs in a fixed order: a pending network request, HP and SP bars, skill cooldowns,
 * removal of one finished monster, hit-stop recovery, the win/lose check, the friend timer, the
 * mission arrow and tutorial freezes. The winpopupbool latch links spawning to judging: while it
 * is true, results are ignored, and it is set true as soon as one is handled.
 */
using UnityEngine;
using System.Collections;

public class RealDumMain : MonoBehaviour 
{	
	/// <summary>
	/// The opponent. Start makes it and MainChar each other's RealCharNomal.Monster_01 target. In
	/// boss mode its Battle_Stat receives the boss values, and its DEAD state decides a win.
	/// </summary>
	public GameObject Monster_01;
	/// <summary>
	/// Taken from the "charmain" object in Start when that exists. Update reads its Battle_Stat
	/// every frame for the HP and SP bars and the skill cooldowns, so it must be set before the
	/// first Update.
	/// </summary>
	public GameObject MainChar;
	/// <summary>
	/// HP_sprite and SP_sprite are looked up by name in Start, and only their UISprite fillAmount
	/// is written, once per Update.
	/// </summary>
	public Transform HP_sprite;
	public Transform SP_sprite;
	/// <summary>
	/// Effect prefab passed to InstantiateDel when a dead monster is cleared and when the friend
	/// character's time runs out.
	/// </summary>
	public Transform MonDeadEff;	
	/// <summary>
	/// Holds GameObjects with RealMobNomal components. The mission and infinity win check needs
	/// every entry to be in Dead_MAINSTATE, so an empty list counts as a win. MonDeadClear removes
	/// at most one entry per frame.
	/// </summary>
	public ArrayList VcMonster = new ArrayList();
	/// <summary>
	/// In boss mode MainChar is added first, and PartyUserCall appends each spawned party member
	/// after it.
	/// </summary>
	public ArrayList VcPartyChar = new ArrayList();//파티 캐릭터 순서

	/// <summary>
	/// When true, Update calls Fri_UseTimeCheck every frame. PartyUserCall sets it.
	/// </summary>
	public bool Battle_Fri_bool = false;
	public enum TYPE_Tut_Battle_STATE
	{
		Tut_START_MAINSTATE = 0,
		Tut_SKILL_MAINSTATE,
		Tut_BUFF_MAINSTATE,
		Tut_END_MAINSTATE,
	}
	/// <summary>
	/// Holds a TYPE_Tut_Battle_STATE value as an int, and -1 means no tutorial step. Only the
	/// tutorial scene sets it, in Start. Update freezes the player while it is the skill or buff
	/// step and the matching tutorial object exists.
	/// </summary>
	public int Tut_Battle_State = -1;

	/// <summary>
	/// ComboCnt is the number shown on the combo panel and is cleared by ComboReset. HitCnt fills
	/// the special gauge up to 80 and is not cleared there.
	/// </summary>
	public int ComboCnt;
	public int HitCnt;
	/// <summary>
	/// Direction effect created in mission mode. It is renamed so that corner() can find it by name
	/// and rotate it along the path.
	/// </summary>
	public GameObject tempeffDerect;
	
	void Start () 
	{
		// Chooses UIRoot.manualHeight by exact screen size. Resolutions not listed here keep
		// whatever manualHeight the scene already has. For example, 1280x720 and 1920x1080 both
		// get 367.
		if(Screen.width == 480 && Screen.height ==  320 ||Screen.width == 960 && Screen.height == 640 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 436;
		}
		else if (Screen.width == 800 && Screen.height ==  480 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 391;
		}
		else if (Screen.width == 854 && Screen.height ==  480 ||Screen.width == 1136 && Screen.height == 640 ||Screen.width == 1280 && Screen.height ==  720 ||Screen.width == 1920 && Screen.height ==  1080  )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 367;
		}
		else if (Screen.width == 1024 && Screen.height ==  600 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 382;
		}
		else if (Screen.width == 1024 && Screen.height ==  768 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 488;
		}
		else if (Screen.width == 1280 && Screen.height ==  800  ||Screen.width == 1920 && Screen.height ==  1200  )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 408;
		}

		// The camera's bloom follows the graphics option. A camera without BloomAndLensFlares is
		// left untouched.
		if( !GameObject.Find("Dum").GetComponent<DumScripts>().Option_Graphics_bool)
		{
			if(GameObject.Find("Main Camera").GetComponent<BloomAndLensFlares>()!= null)
			{
				GameObject.Find("Main Camera").GetComponent<BloomAndLensFlares>().enabled = false;
			}
		}
		else
		{
			if(GameObject.Find("Main Camera").GetComponent<BloomAndLensFlares>()!= null)
			{
				GameObject.Find("Main Camera").GetComponent<BloomAndLensFlares>().enabled = true;
			}
		}



		// The sub-mission counter starts at zero for every battle, and BattleWinLosePro counts it
		// up on mission wins.
		GameObject.Find("Dum").GetComponent<DumScripts>().SubMission_Cnt = 0;
		//나는 캐릭터
		if (GameObject.Find("charmain") != null) 
		{		
			// Setting BattleCharMain here makes DumScripts.BattleCharMain and MainChar the same
			// object for the rest of Start, which uses either one.
			MainChar = GameObject.Find ("charmain");
			GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain = MainChar;
			
			//발바닥 링
			GameObject charMainGroudringEff = (GameObject)Instantiate(Resources.Load ("Effect/CharmainGroundRing"));
			// Parented at local zero so the ring follows the character.
			charMainGroudringEff.transform.parent = MainChar.transform;
			charMainGroudringEff.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
		
		//타겟 명시
		MainChar.GetComponent<RealCharNomal>().Monster_01 = Monster_01;
		// Each side targets the other. MonsterBool marks which of the two RealCharNomal components
		// plays the monster.
		Monster_01.GetComponent<RealCharNomal>().Monster_01 = MainChar;
		
		Monster_01.GetComponent<RealCharNomal>().MonsterBool = true;
		MainChar.GetComponent<RealCharNomal>().MonsterBool = false;

		if( GameObject.Find("BattleUI_Panel") != null )
		{
			// DestroyImmediate is used rather than Destroy because Destroy only takes effect at
			// the end of the frame. With Destroy, later GameObject.Find calls in this method could
			// still return the old panel instead of the new copy.
			DestroyImmediate (GameObject.Find("BattleUI_Panel"));
		}
			
		
		// The fresh copy gets the plain name so that later lookups of "BattleUI_Panel" in this
		// class reach it, such as the one that parents the combo panel.
		Transform BattleUD_t = (Transform)Instantiate(GameObject.Find("Dum").GetComponent<DumScripts>().BattleUI_Panel);
		BattleUD_t.name = "BattleUI_Panel";
		BattleUD_t.parent = GameObject.Find("Anchor").transform;
		BattleUD_t.localPosition = new Vector3(0f, 0f, 0f);
		BattleUD_t.localScale = new Vector3(3.054929f, 3.054929f, 3.054929f);

		GameObject.Find("UICamera").transform.localPosition = new Vector3(-666f, -95f, 0f);


		HP_sprite = GameObject.Find("HP_Sprite").transform;
		SP_sprite = GameObject.Find("SP_Sprite").transform;

		// The special button starts disabled. ComboAction enables it once HitCnt reaches 80.
		if (GameObject.Find("Battle_Action_Panel").transform.FindChild("Special_Button") != null) {
			GameObject.Find ("Battle_Action_Panel").transform.FindChild ("Special_Button").GetComponent<UIImageButton> ().isEnabled = false;
		}

		// The FOV button starts disabled and dimmed. The mission and infinity branches below turn
		// it back on, while the boss, VS and PvP branches leave it off.
		GameObject.Find("Battle_Camera_FOV_Button").GetComponent<UIButton>().isEnabled = false;
		GameObject.Find("Battle_Camera_FOV_Button").transform.FindChild("Battle_Camera_FOV_Label").GetComponent<UILabel>().alpha = 0.3f;

		// The party HP panels stay invisible until PartyUserCall shows the one for its slot.
		GameObject.Find ("Team_1_Panel").GetComponent<UIPanel>().alpha = 0f;
		GameObject.Find ("Team_2_Panel").GetComponent<UIPanel>().alpha = 0f;

		//자동저장
		if (!GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Save_Item_Auto) {
			GameObject.Find ("Auto_Button").transform.FindChild ("Sprite").GetComponent<UISprite> ().alpha = 1f;
		} else {
			GameObject.Find ("Auto_Button").transform.FindChild ("Sprite").GetComponent<UISprite> ().alpha = 0f;
		}

		GameObject.Find("charmain").GetComponent<RealCharNomal>().Battle_Save_Item_Auto = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Save_Item_Auto;
		
		//======================================================미션배틀=======================================
		if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE) 
		{
			GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().FPSCamera = false;
			GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().MultiJoyCam = false;

			if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_id >0 ) 
			{

				int monlvrate = 1;

				int owngetfri_mon_id = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_id;//프렌드 아이디
				//이미지 바꿔줌
				if(owngetfri_mon_id == 82 || owngetfri_mon_id == 94 || owngetfri_mon_id == 99)
				{
					//그대로
				}
				else if(owngetfri_mon_id < 40)
				{
					owngetfri_mon_id = 82;
				}
				else if(owngetfri_mon_id >= 40 && owngetfri_mon_id <81)
				{
					owngetfri_mon_id = 94;
				}
				else if(owngetfri_mon_id >= 81 && owngetfri_mon_id <121)
				{
					owngetfri_mon_id = 99;
				}
				else
				{
					owngetfri_mon_id = 99;
				}


				if(owngetfri_mon_id == 82 )//Acher
				{
					if( GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_lv >3 
					   && GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_lv <=5) 
					{
						monlvrate = 69;
					}
					else if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_lv >5)
					{
						monlvrate = 79;
					}
					else
					{
						monlvrate = 74;
					}
				}
				else if(owngetfri_mon_id == 99 )//Ksara
				{
					if( GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_lv >3 
					   && GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_lv <=5) 
					{
						monlvrate = 67;
					}
					else if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_lv >5)
					{
						monlvrate = 77;
					}
					else
					{
						monlvrate = 75;
					}
				}
				else
				{//Dualist
					if( GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_lv >3 
					   && GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_lv <=5) 
					{
						monlvrate = 68;
					}
					else if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_lv >5)
					{
						monlvrate = 76;
					}
					else
					{
						monlvrate = 78;
					}
				}


				// The icon switch uses the collapsed id, so every friend shows one of the three icons.
				int mon_id2 =  owngetfri_mon_id;
				// Passes the friend's account to DumScripts.Mission_Fri_Info before the icon is
				// set.
				GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Fri_Info(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_account);//정보 더미 형상화
				switch (mon_id2) 
				{
				case 82:
					GameObject.Find ("Fri_Call_Button").transform.FindChild ("Sprite_Fri_Icon").GetComponent<UISprite> ().spriteName = "ROE_pcicon_1";
					break; //Archer
				case 99:
					GameObject.Find ("Fri_Call_Button").transform.FindChild ("Sprite_Fri_Icon").GetComponent<UISprite> ().spriteName = "ROE_pcicon_2";
					break; //Warrior
				case 94:
					GameObject.Find ("Fri_Call_Button").transform.FindChild ("Sprite_Fri_Icon").GetComponent<UISprite> ().spriteName = "ROE_pcicon_dualist";
					break; //Dualist
				}


			}
			else
			{
				if(GameObject.Find("Fri_Call_Button")!= null) GameObject.Find("Fri_Call_Button").SetActive(false);
			}
			
			// The HP item button is shown only when Battle_Mission_Item_HP is set. The ATT, DEF
			// and SKILL icons are raised to full alpha only when their flag is set; otherwise they
			// keep the alpha they already have.
			if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_HP){
				GameObject.Find("Battle_Action_Panel").transform.FindChild("HP_Button").gameObject.SetActive(true);
			}else{
				GameObject.Find("Battle_Action_Panel").transform.FindChild("HP_Button").gameObject.SetActive(false);
			}
			
			if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Att){
				GameObject.Find("Mission_Item_Panel").transform.FindChild("Mission_Item_ATT_Icon").GetComponent<UISprite>().alpha = 1f; 
			}
			if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Def){
				GameObject.Find("Mission_Item_Panel").transform.FindChild("Mission_Item_DEF_Icon").GetComponent<UISprite>().alpha = 1f; 
			}
			if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Auto){
				GameObject.Find("Mission_Item_Panel").transform.FindChild("Mission_Item_SKILL_Icon").GetComponent<UISprite>().alpha = 1f; 
			}
			
			GameObject.Find("Battle_Camera_FOV_Button").GetComponent<UIButton>().isEnabled = true;
			GameObject.Find("Battle_Camera_FOV_Button").transform.FindChild("Battle_Camera_FOV_Label").GetComponent<UILabel>().alpha = 1f;

			// Setting this true keeps BattleWinLosePro idle while VcMonster is still empty, which
			// BattleWinbool would count as a win. Mission_Mon_ReSet sets it false after spawning a
			// wave.
			winpopupbool = true;

			// start_ani plays once, and std is queued to follow it with a 0.3 second cross-fade.
			GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.animation.Play ("start_ani");
			GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.animation.CrossFadeQueued("std",0.3f);
			
			// Created once per battle. corner() moves it to MainChar every frame in mission mode.
			tempeffDerect = (GameObject)Instantiate(Resources.Load ("Effect/shadow_eff_1"));
			tempeffDerect.name ="tempeffDerect";
			
		}
		//======================================================자유배틀=======================================//
		else if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE) 
		{
			GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().FPSCamera = false;
			GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().MultiJoyCam = false;

			// The latch starts closed, as in the mission branch, so the empty monster list is not
			// judged as a win.
			winpopupbool = true;
			
			if(GameObject.Find("Fri_Call_Button")!= null) GameObject.Find("Fri_Call_Button").SetActive(false);
			if(GameObject.Find("Battle_Action_Panel").transform.FindChild("HP_Button") != null)GameObject.Find("Battle_Action_Panel").transform.FindChild("HP_Button").gameObject.SetActive(false);
			
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_HP = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Att = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Def = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Auto = false;

			GameObject.Find("Battle_Camera_FOV_Button").GetComponent<UIButton>().isEnabled = true;
			GameObject.Find("Battle_Camera_FOV_Button").transform.FindChild("Battle_Camera_FOV_Label").GetComponent<UILabel>().alpha = 1f;
			
			GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.animation.Play ("start_ani");
			GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.animation.CrossFadeQueued("std",0.3f);
			
			
		}
		//======================================================보스배틀=======================================
		else if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE) //보스배틀
		{
			// Boss mode copies the boss's current HP, max HP, attack and defence from DumScripts
			// onto Monster_01, so a boss can start the fight already damaged.
			GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01.GetComponent<Battle_Stat>().HP = GameObject.Find("Dum").GetComponent<DumScripts>().Boss_cur_HP;
			GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01.GetComponent<Battle_Stat>().MAXHP = GameObject.Find("Dum").GetComponent<DumScripts>().Boss_MAXHP;
			GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01.GetComponent<Battle_Stat>().ATT = GameObject.Find("Dum").GetComponent<DumScripts>().Boss_ATT;
			GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01.GetComponent<Battle_Stat>().DEF = GameObject.Find("Dum").GetComponent<DumScripts>().Boss_DEF;
			
			// Boss fights enable the FPS and multi-joystick camera modes that the other modes
			// switch off.
			GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().FPSCamera = true;
			GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().MultiJoyCam = true;


			// Unlike in the mission and infinity branches, the latch starts open. The result is
			// judged as soon as Monster_01 or charmain reaches DEAD_MAINSTATE.
			winpopupbool = false;

			if(GameObject.Find("Fri_Call_Button")!= null) GameObject.Find("Fri_Call_Button").SetActive(false);
			if(GameObject.Find("Battle_Action_Panel").transform.FindChild("HP_Button") != null)GameObject.Find("Battle_Action_Panel").transform.FindChild("HP_Button").gameObject.SetActive(false);
			
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_HP = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Att = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Def = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Auto = false;
			// MainChar goes into VcPartyChar first, so the party members added by PartyUserCall
			// follow it.
			VcPartyChar.Add(GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar);
			
			//당월주보스
			if( GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_BOSS_MODE_WBS == (int)DumScripts.BATTLE_BOSS_STATE_WBS.MY_BOSS )//당월주보스
			{
				// MY_BOSS spawns party slots 1 and 2 from UserMon next to the player. The world
				// boss is fought alone.
				GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.animation.Play("idle");
				PartyUserCall(1);// 파티 캐릭터 초대 1.탱커
				PartyUserCall(2);// 파티 캐릭터 초대 2. 서폿
			}
			
		}
		else if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_BATTLE) //Pvp
		{
			//유저계정
			int useridx2 = GameObject.Find("Dum").GetComponent<DumScripts>().user_account;
			//monid
			int monid = GameObject.Find("Dum").GetComponent<DumScripts>().UserMon [0, 2];
			//monlv
			int monlv = GameObject.Find("Dum").GetComponent<DumScripts>().UserMon [0, 1];
			//닉네임
			string usernickname2 = GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname;

			//사용중인 의상
			int costumeimg = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharCostumeImgNum;
			//무기이미지
			int weaponsimg = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharWeaponsImgNum;

			//무기타입num
			int weaponsstrnum = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharWeaponsSTRNum;

			//좌표
			Vector3 pos = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.transform.position;
			//체력
			int hp = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<Battle_Stat>().HP;
			//공격력
			int att = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<Battle_Stat>().ATT;
			//방어력
			int def = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<Battle_Stat>().DEF;
			
			// VS mode reports the player's setup to the other clients. The values are joined in a
			// fixed order: UserMon[0,2], UserMon[0,1], costume image, weapon image, position x, y
			// and z, HP, ATT, DEF and weapon type number. Each value is followed by "|", so the
			// string ends with a separator; for example, HP 500 and ATT 80 appear as
			// "...|500|80|...".
			string logout = "" + monid + "|"
				+ monlv + "|"
					+costumeimg + "|"//코스츔
					+weaponsimg + "|"
					+pos.x + "|"
					+pos.y + "|"
					+pos.z + "|"
					+hp + "|"
					+att + "|"
					+def + "|"
					+weaponsstrnum + "|";//무기 타입수치
			
			// Sent as a BATTLE_START packet of type GROUP_SEND under the user's account and
			// nickname.
			GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage((int)DumScripts.CLIENT_SOCK_PACKTYPE.BATTLE_START,
			                                                                     (int)DumScripts.CLIENT_SOCK_SENDTYPE.GROUP_SEND,
			             												        GameObject.Find("Dum").GetComponent<DumScripts>().user_account,
			                                                                     GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname,
			                                                                     logout);
			
			if(GameObject.Find("Fri_Call_Button")!= null) GameObject.Find("Fri_Call_Button").SetActive(false);
			if(GameObject.Find("Battle_Action_Panel").transform.FindChild("HP_Button") != null)GameObject.Find("Battle_Action_Panel").transform.FindChild("HP_Button").gameObject.SetActive(false);
			
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_HP = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Att = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Def = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Auto = false;
			
		}		
		//============================================PVP 나의 대전=================================
		else if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE) 
		{
			// In PvP an effect marks DumCreatePoint, and the opponent character is placed there
			// with that point's rotation. The player takes charCreatePoint's rotation, and the two
			// RealCharNomal components target each other.
			GameObject charCreaMainEff = (GameObject)Instantiate(Resources.Load ("Effect/charCreat_Eff"));
			charCreaMainEff.transform.position = GameObject.Find("DumCreatePoint").transform.position;

			GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain.transform.position = GameObject.Find("DumCreatePoint").transform.position;
			GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain.transform.rotation = GameObject.Find("DumCreatePoint").transform.rotation;
			
			GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.transform.rotation = GameObject.Find("charCreatePoint").transform.rotation;
			
			GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<RealCharNomal>().Monster_01 = GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain;
			GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain.GetComponent<RealCharNomal>().Monster_01 = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain;

			
			if(GameObject.Find("Fri_Call_Button")!= null) GameObject.Find("Fri_Call_Button").SetActive(false);
			// SubObject_00 is hidden only in this mode.
			if(GameObject.Find("SubObject_00")!= null) GameObject.Find("SubObject_00").SetActive(false);
			
			if(GameObject.Find("Battle_Action_Panel").transform.FindChild("HP_Button") != null)GameObject.Find("Battle_Action_Panel").transform.FindChild("HP_Button").gameObject.SetActive(false);
			
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_HP = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Att = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Def = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Auto = false;
		}
		
		//======================================================보스배틀 끝=================================	
		
		switch (GameObject.Find ("Dum").GetComponent<DumScripts> ().UserMon [0, 1]) {
		case 82:
			GameObject.Find ("Char_icon_Sprite").GetComponent<UISprite> ().spriteName = "ROE_pcicon_1";
			break; //Archer
		case 99:
			GameObject.Find ("Char_icon_Sprite").GetComponent<UISprite> ().spriteName = "ROE_pcicon_2";
			break; //Warrior
		case 94:
			GameObject.Find ("Char_icon_Sprite").GetComponent<UISprite> ().spriteName = "ROE_pcicon_dualist";
			break; //Dualist
		}
		
		// Uses NGUI colour markup: the level from UserMon[0,2] is tinted, and [-] ends the tint
		// before the nickname, giving text such as "[ffb400]LV12 [-]" followed by the nickname.
		GameObject.Find("Char_Name_Label").GetComponent<UILabel>().text = "[ffb400]LV" + GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,2] +" [-]"+ 
			GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname;
		
		//파티 중간에
		if( GameObject.Find("charCreatePoint") != null )
		{
			// When the scene has charCreatePoint, the player is moved onto it with a spawn effect.
			// In PvP this overrides the position but repeats the same rotation set above.
			GameObject charCreaMainEff = (GameObject)Instantiate(Resources.Load ("Effect/charCreat_Eff"));
			charCreaMainEff.transform.position = GameObject.Find("charCreatePoint").transform.position;
			
			GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.transform.position = GameObject.Find("charCreatePoint").transform.position;
			GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.transform.rotation = GameObject.Find("charCreatePoint").transform.rotation;
		}
		
		
		
		//char 파티 1번부터 스킬표시.
		Char_State_ReSet(GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain, 0);

		// Char_State_ReSet has just loaded party slot 0's stats and skills into BattleCharMain,
		// which is MainChar when charmain exists. Skill i then dresses button Skill_i_Button with
		// its image.
		for(int i= 0; i< MainChar.GetComponent<Battle_Stat>().VcSkill.Count; i++)
		{
			int skill_img_num = ((SkillInfo)MainChar.GetComponent<Battle_Stat>().VcSkill[i]).skill_img_no;
			GameObject.Find("Skill_"+i+"_Button").transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = "Skill_" + skill_img_num; //이미지
			GameObject.Find("Skill_"+i+"_Button").transform.FindChild("Sprite").GetComponent<UISprite>().alpha = 1f;
			
			// Skill i is locked when the level UserMon[0,2] is below its skill_open_lv. For
			// example, level 5 with open level 10 shows Skill_Lock at half alpha, disables the
			// button and labels it "Lv.10".
			if(GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 2] < ((SkillInfo)MainChar.GetComponent<Battle_Stat>().VcSkill[i]).skill_open_lv)
			{
				GameObject.Find("Skill_"+i+"_Button").transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = "Skill_Lock"; //이미지
				GameObject.Find("Skill_"+i+"_Button").transform.FindChild("Sprite").GetComponent<UISprite>().alpha = 0.5f; 
				
				GameObject.Find("Skill_"+i+"_Button").GetComponent<UIImageButton>().isEnabled = false;

				GameObject.Find("Skill_"+i+"_Button").transform.FindChild("Label").GetComponent<UILabel>().alpha = 1f; 
				GameObject.Find("Skill_"+i+"_Button").transform.FindChild("Label").GetComponent<UILabel>().text = "Lv."+((SkillInfo)MainChar.GetComponent<Battle_Stat>().VcSkill[i]).skill_open_lv ;
			}
		}
		
		Debug.Log("zzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzz="+MainChar.GetComponent<Battle_Stat>().VcSkill.Count);

		//form 튜토리얼
		if( Application.loadedLevelName == "RealBattle_Tut" )
		{
			// The tutorial scene hides the navigation buttons and all six skill buttons. It gives
			// charmain a fixed 2000 HP with a matching maximum and hides the battle UI.
			if(GameObject.Find("RealBattle_Back_Button") != null) GameObject.Find("RealBattle_Back_Button").SetActive(false);
			if(GameObject.Find("Auto_Button") != null) GameObject.Find("Auto_Button").SetActive(false);
			if(GameObject.Find("Battle_Camera_FOV_Button") != null) GameObject.Find("Battle_Camera_FOV_Button").SetActive(false);
			if(GameObject.Find("Chat_Button") != null) GameObject.Find("Chat_Button").SetActive(false);

			GameObject.Find ("Battle_Action_Panel").transform.FindChild ("Skill_0_Button").gameObject.SetActive(false);
			GameObject.Find ("Battle_Action_Panel").transform.FindChild ("Skill_1_Button").gameObject.SetActive(false);
			GameObject.Find ("Battle_Action_Panel").transform.FindChild ("Skill_2_Button").gameObject.SetActive(false);
			GameObject.Find ("Battle_Action_Panel").transform.FindChild ("Skill_3_Button").gameObject.SetActive(false);
			GameObject.Find ("Battle_Action_Panel").transform.FindChild ("Skill_4_Button").gameObject.SetActive(false);
			GameObject.Find ("Battle_Action_Panel").transform.FindChild ("Skill_5_Button").gameObject.SetActive(false);
			
			GameObject.Find("charmain").GetComponent<Battle_Stat>().HP = 2000;
			GameObject.Find("charmain").GetComponent<Battle_Stat>().MAXHP =GameObject.Find("charmain").GetComponent<Battle_Stat>().HP ; 

			if(GameObject.Find("BattleUI_Panel") != null) 
			{
				GameObject.Find ("BattleUI_Panel").SetActive(false);
			}
			
			// The panel is found through Anchor's children because GameObject.Find does not return
			// inactive objects. After SetActive(true), the plain Find on the next line works.
			if (GameObject.Find ("Anchor").transform.FindChild("Quest_Battle_Panel") != null) 
			{
				GameObject.Find("Anchor").transform.FindChild("Quest_Battle_Panel").gameObject.SetActive(true);
				// The text is two localized strings from Define_Str_local, joined with NGUI colour
				// tags and blank lines.
				GameObject.Find("Quest_Battle_Panel").transform.FindChild("about").GetComponent<UILabel>().text = "[ffc000]"+
					GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(362)+
						"[ffffff] \n \n"+GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(386);


			}
			
			// Starts the tutorial state machine. Outside the tutorial, Tut_Battle_State stays -1.
			Tut_Battle_State = (int)TYPE_Tut_Battle_STATE.Tut_START_MAINSTATE;
		}
	}


	/// <summary>
	/// Called on each hit and does nothing in boss mode. Otherwise it raises ComboCnt and shows it
	/// on a Combo_Panel, then raises HitCnt toward the special gauge. The panel is created from
	/// Resources the first time, and later hits restart its alpha and scale tweens.
	/// </summary>
	public void ComboAction()//누를필요없음.
	{	
		//보스용이면
		if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE)
		{
			return;
		}

		ComboCnt ++;

		if(GameObject.Find("Combo_Panel") == null)
		{
			// Created under BattleUI_Panel when that exists. It is named so that the next call
			// finds it instead of making another.
			GameObject myPreb = (GameObject)Instantiate(Resources.Load("Effect/Combo_Panel"));
			
			myPreb.transform.FindChild("Combo_Label").GetComponent<UILabel>().text = ""+ComboCnt;
			
			if( GameObject.Find("BattleUI_Panel") != null ) myPreb.transform.parent = GameObject.Find("BattleUI_Panel").transform;
			
			myPreb.name = "Combo_Panel";
			myPreb.transform.localPosition = new Vector3(-248.9897f, 112.2063f, 7.804397f);
		}
		else
		{
			GameObject.Find("Combo_Panel").transform.FindChild("Combo_Label").
				GetComponent<UILabel>().text =""+ComboCnt;
			// Calling Reset before enabling replays each tween from its start, so the fade and pop
			// restart on every hit.
			GameObject.Find("Combo_Panel").GetComponent<TweenAlpha>().Reset();
			GameObject.Find("Combo_Panel").GetComponent<TweenAlpha>().enabled = true;
			
			TweenScale[] Csanimations =  GameObject.Find("Combo_Panel").transform.FindChild("Combo_Sprite").GetComponents<TweenScale>();

			for(int i=0; i<Csanimations.Length; i++)
			{
				Csanimations[i].Reset();
				Csanimations[i].enabled = true;
			}
		}
		
		HitCnt ++;
		
		//자동 스페셜
		if(HitCnt >= 80)
		{
			// At 80 hits the gauge is full and HitCnt is held at 80. The special button and its
			// animation are enabled only while Special_Speed_Up is false; while it is true, the
			// gauge simply waits full.
			if(GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Special_Speed_Up)//누를 수 없을 때 버튼 배우로 기다릴 수 있도록
			{
				HitCnt = 80;
			}
			
			else if(GameObject.Find("Battle_Action_Panel").transform.FindChild("Special_Button") != null)
			{
				GameObject.Find("Battle_Action_Panel").transform.FindChild("Special_Button").GetComponent<UIImageButton>().isEnabled = true;
				GameObject.Find("Battle_Action_Panel").transform.
					FindChild("Special_Button").gameObject.transform.FindChild("Sprite_ani2").gameObject.SetActive(true);
				HitCnt = 80;
			}
		}
		
		//스킬 옆 표시 숫자 20/80
		if(GameObject.Find("Battle_Action_Panel") != null)
		{
		if(GameObject.Find("Battle_Action_Panel").transform.FindChild("Special_Button") != null) 
		{
			// The gauge fill is HitCnt/80: 20 hits give 0.25, and 80 hits give 1.
			GameObject.Find("Battle_Action_Panel").transform.FindChild("Special_Button").gameObject.transform.FindChild("Sprite_HitCnt").
				GetComponent<UISprite>().fillAmount = (float)HitCnt/80;
		}
		}
	}
	
	/// <summary>
	/// Clears only the visible combo. HitCnt and the special gauge keep their progress.
	/// </summary>
	public void ComboReset()
	{
		ComboCnt = 0;
	}
	
	/// <summary>
	/// Kic_Amount is a countdown that Update reduces by Time.deltaTime * Kic_TimeSpeed. When it
	/// drops below zero, Update restores Time.timeScale to 1.25 unless the battle is exiting. Zero
	/// means no slowdown is running.
	/// </summary>
	public float Kic_Amount = 0.1f;//액션딜레이
	public float Kic_TimeSpeed = 22.1f;
	
	/// <summary>
	/// Sets the slowdown directly, replacing any running hit-stop. Time.deltaTime is itself scaled,
	/// so the countdown shrinks by SlowSpeed * 22.1 per real second. For example, Slow_Time(1, 0.5)
	/// lasts about 1 / 11.05, or 0.09 real seconds.
	/// </summary>
	public void Slow_Time(float TimeLen, float SlowSpeed)
	{
		Kic_Amount = TimeLen;
		Time.timeScale = SlowSpeed;
	}
	
	/// <summary>
	/// Briefly freezes time on a hit, setting the time scale to 0.05 for kictime units of
	/// countdown. The call is ignored while another slowdown is still counting, so repeated hits
	/// never extend it. With kictime 0.1 the countdown falls 0.05 * 22.1 = 1.105 per real second,
	/// so the freeze lasts about 0.09 real seconds.
	/// </summary>
	public void Kic_Time(float kictime)//타격감 주기
	{
		
		if(Kic_Amount != 0f) {
			return;
		}
		Kic_Amount = kictime;
		Time.timeScale = 0.05f;
		
	}
	


	/// <summary>
	/// Lets callers destroy an object after dsytime seconds through this component.
	/// </summary>
	public void SelfDestory(GameObject dsy, float dsytime)
	{
		Destroy(dsy, dsytime);
	}

	//보스 아닌 몬스터 전부 대기
	public void MonNotBossAllSTD()
	{
		// Puts every monster in VcMonster into the standing state, except those with
		// MonDeadNotClearBool set.
		for(int i=0; i<VcMonster.Count; i++)
		{
			GameObject tempgo = VcMonster[i] as GameObject;
			if(!tempgo.GetComponent<RealMobNomal>().MonDeadNotClearBool)
			{
				tempgo.GetComponent<RealMobNomal>().MainState = (int)RealMobNomal.TYPE_STATE.STD_MAINSTATE;
			}
		}
	}

	//보스 아닌 몬스터 전부 이동
	public void MonNotBossAllMOVE()
	{
		// Uses the same filter as MonNotBossAllSTD. Long-distance monsters stand, while the rest
		// switch to moving.
		for(int i=0; i<VcMonster.Count; i++)
		{
			GameObject tempgo = VcMonster[i] as GameObject;
			if(!tempgo.GetComponent<RealMobNomal>().MonDeadNotClearBool)
			{
				if(tempgo.GetComponent<RealMobNomal>().longdistancebool)
				{
					tempgo.GetComponent<RealMobNomal>().MainState = (int)RealMobNomal.TYPE_STATE.STD_MAINSTATE;
				}
				else
				{
					tempgo.GetComponent<RealMobNomal>().MainState = (int)RealMobNomal.TYPE_STATE.MOVE_MAINSTATE;
				}
			}
		}
	}

	public void FOV_in()
	{
		// FOV_in, SetCameraBlur and SetMiddleShaking all forward to RealMainCameraMove on Main
		// Camera.
		GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetfieldOfViewIn();
	}

	public void SetCameraBlur(float amount, float timer)
	{
		GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetMotionBlur(amount, timer);
	}

	public void SetMiddleShaking(float timer, float strong)
	{
		GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetShaking(timer, strong);
	}

	//몬스터 전부 죽임
	public void MonsterAllKill()
	{
		// Skips monsters already Dead or Dying. The rest get HP 0, the Dying state and the dead
		// animation, lose their BoxCollider and their Bing_eff and Sock_eff children. They stay in
		// VcMonster until MonDeadClear finds them in Dead_MAINSTATE with DeadWaitTime at or below
		// zero.
		for(int i=0; i<VcMonster.Count; i++)
		{
			GameObject tempgo = VcMonster[i] as GameObject;
			if(tempgo.GetComponent<RealMobNomal>().MainState != (int)RealMobNomal.TYPE_STATE.Dead_MAINSTATE
			   && tempgo.GetComponent<RealMobNomal>().MainState != (int)RealMobNomal.TYPE_STATE.DYING_MAINSTATE)
			{
				tempgo.GetComponent<Battle_Stat>().HP = 0;
				tempgo.GetComponent<RealMobNomal>().MainState = (int)RealMobNomal.TYPE_STATE.DYING_MAINSTATE;
				tempgo.animation.Play("dead");
				tempgo.GetComponent<BoxCollider>().enabled = false;//충돌 체크 안되게

				if(tempgo.transform.FindChild("Bing_eff") != null) Destroy(tempgo.transform.FindChild("Bing_eff").gameObject);
				if(tempgo.transform.FindChild("Sock_eff") != null) Destroy(tempgo.transform.FindChild("Sock_eff").gameObject);
			}
		}
	}
	
	/// <summary>
	/// Seconds left for the friend helper. Fri_UseTimeCheck counts it down, and PartyUserCall sets
	/// it to 30.
	/// </summary>
	public float Fri_UsingTime = 15f;
	
	/// <summary>
	/// RunMainUITime and RunMainUIbool form the delay that SaveFieldMainReq arms before
	/// MainUI_Req_Net is called.
	/// </summary>
	private float RunMainUITime;
	private bool RunMainUIbool;
	void Update () 
	{
		
		// When the delay ends, the request is sent and the rest of Update is skipped for that
		// frame.
		if(RunMainUIbool)
		{
			RunMainUITime -= Time.deltaTime;
			if(RunMainUITime <0.0)
			{
				RunMainUITime = 0f;
				RunMainUIbool = false;
				GameObject.Find("Dum").GetComponent<DumScripts>().MainUI_Req_Net();
				return;
			}
		}
		
		// A zero MAXHP is replaced by 1, so the division below never divides by zero.
		if(MainChar.GetComponent<Battle_Stat>().MAXHP == 0)
		{
			MainChar.GetComponent<Battle_Stat>().MAXHP =1;
		}
		
		float _hp_per =(float)MainChar.GetComponent<Battle_Stat>().HP / (float)MainChar.GetComponent<Battle_Stat>().MAXHP;
		// A living character's bar shows 0.045 more than the real ratio, capped at 1. For example,
		// 500 of 1000 HP shows 0.545; at 0 HP the bar stays empty.
		if(_hp_per > 0f) _hp_per += 0.045f;//좀 높게 붙어 있어서..
		if(_hp_per >= 1f) _hp_per = 1f;
		HP_sprite.GetComponent<UISprite>().fillAmount = _hp_per;


		if(MainChar.GetComponent<Battle_Stat>().MAXSP == 0)
		{
			MainChar.GetComponent<Battle_Stat>().MAXSP =1;
		}
		
		// SP regenerates 1 per scaled second, or 11 in the tutorial scene, and is capped at MAXSP.
		// For example, 99.5 of 100 with a one-second step becomes 100.
		if(MainChar.GetComponent<Battle_Stat>().SP < MainChar.GetComponent<Battle_Stat>().MAXSP)
		{
			if( Application.loadedLevelName == "RealBattle_Tut" )//튜토에서 노데미지 차감일때
			{
				MainChar.GetComponent<Battle_Stat>().SP += Time.deltaTime*10;
			}
			
			MainChar.GetComponent<Battle_Stat>().SP += Time.deltaTime;
			if(MainChar.GetComponent<Battle_Stat>().SP >MainChar.GetComponent<Battle_Stat>().MAXSP )
			{
				MainChar.GetComponent<Battle_Stat>().SP = MainChar.GetComponent<Battle_Stat>().MAXSP;
			}
		}
		
		float _sp_per =MainChar.GetComponent<Battle_Stat>().SP /MainChar.GetComponent<Battle_Stat>().MAXSP;
		SP_sprite.GetComponent<UISprite>().fillAmount = _sp_per;
		
		//======================action
		Battle_Action_UI();

		//============================
		
		MonDeadClear();
		
		// The hit-stop countdown runs every frame. While BattleExitBool is set, the time scale is
		// left alone even after the countdown expires.
		Kic_Amount -= Time.deltaTime * Kic_TimeSpeed;
		if(!GameObject.Find("Dum").GetComponent<DumScripts>().BattleExitBool)
		{
			if(Kic_Amount < 0)
			{
				Time.timeScale = 1.25f;
				Kic_Amount = 0;
			}
		}
		
		// The result is judged every frame, and winpopupbool makes each result act only once.
		BattleWinLosePro();
		
		if(Battle_Fri_bool) Fri_UseTimeCheck();
		
		//===========================================================================
		
		
		//미션배틀 보스 코너링!
		if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE) {
			// The path arrow is updated only in mission mode.
			corner ();
		}
		
		
		//튜토강제 행동 멈춤
		if( Tut_Battle_State == (int)TYPE_Tut_Battle_STATE.Tut_BUFF_MAINSTATE 
		   && GameObject.Find("Tut_Type_0_Battle_Buff") != null )
		{
			// During the buff and skill tutorial steps, while their prompt objects exist, the
			// player is forced back to standing each frame. std is restarted if it has stopped.
			GameObject.Find("charmain").GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.STD_MAINSTATE;
			
			if( GameObject.Find("charmain").animation.IsPlaying ("std") == false) 
				GameObject.Find("charmain").animation.Play("std");
		}
		//튜토강제 행동 멈춤
		if( Tut_Battle_State == (int)TYPE_Tut_Battle_STATE.Tut_SKILL_MAINSTATE 
		   && GameObject.Find("Tut_Type_0_Battle_Skill") != null )
		{
			GameObject.Find("charmain").GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.STD_MAINSTATE;
			
			if( GameObject.Find("charmain").animation.IsPlaying ("std") == false) 
				GameObject.Find("charmain").animation.Play("std");
		}
	}

	//미션배틀 보스 코너링!
	public void corner()
	{
		// Shows the mission direction effect and turns it toward the next NavMesh corner on the
		// way to Mon_Create. This happens only when auto mode is off, winpopupbool is true and
		// Mon_Create exists; in every other case the shadow_eff_1 child is hidden. In mission mode
		// winpopupbool is true from Start until Mission_Mon_ReSet spawns a wave, and again after a
		// result is handled.
		if(MainChar.GetComponent<RealCharNomal> ().Battle_Save_Item_Auto == false) {
			if (GameObject.Find ("Dumi").GetComponent<RealDumMain> ().winpopupbool) {
				if(GameObject.Find("Mon_Create") != null)
				{
					if(GameObject.Find ("tempeffDerect").transform.FindChild ("shadow_eff_1") != null){
						GameObject.Find ("tempeffDerect").transform.FindChild ("shadow_eff_1").gameObject.SetActive (true);
					}
					
					// A fresh path is computed every frame from the agent's current position.
					NavMeshPath path = new NavMeshPath ();
					MainChar.GetComponent<NavMeshAgent> ().CalculatePath (GameObject.Find ("Mon_Create").transform.position, path);
					
					tempeffDerect.transform.position = MainChar.transform.position;
					
					
					// Unity's first path corner is the start point, so the second corner is the
					// next turn. With fewer than two corners, the effect faces Mon_Create
					// directly. In both cases the target is flattened to MainChar's height so the
					// effect stays level.
					if (path.corners.Length < 2) {
						Vector3 lpos = new Vector3 (GameObject.Find ("Mon_Create").transform.position.x, MainChar.transform.position.y, GameObject.Find ("Mon_Create").transform.position.z);
						tempeffDerect.transform.LookAt (lpos);
					} else {
						Vector3 wp1 = path.corners [0];
						Vector3 wp2 = path.corners [1];
						wp2 = new Vector3 (wp2.x, MainChar.transform.position.y, wp2.z);
						
						tempeffDerect.transform.LookAt (wp2);
					}
				}else{
					if(GameObject.Find ("tempeffDerect").transform.FindChild ("shadow_eff_1") != null)
					GameObject.Find ("tempeffDerect").transform.FindChild ("shadow_eff_1").gameObject.SetActive (false);
				}
			} else {
				if(GameObject.Find ("tempeffDerect").transform.FindChild ("shadow_eff_1") != null)
					GameObject.Find ("tempeffDerect").transform.FindChild ("shadow_eff_1").gameObject.SetActive (false);
			}
		}
		else{
			if(GameObject.Find ("tempeffDerect").transform.FindChild ("shadow_eff_1") != null)
				GameObject.Find ("tempeffDerect").transform.FindChild ("shadow_eff_1").gameObject.SetActive (false);
		}
		
	}
	
		//================================action

	
	public GameObject Char_State_ReSet(GameObject PartyGameObject, int party_Mon_id)
	{
		// Loads the stats of party slot party_Mon_id into PartyGameObject and returns the same
		// object. It copies the CharInfo whose mon_id equals UserMon[party_Mon_id, 1]. The loop
		// does not stop at a match, so a later match overwrites an earlier one, and with no match
		// the default CharInfo is used.
		CharInfo teminfo = new CharInfo();
		foreach(Transform _info in GameObject.Find("Dum").GetComponent<DumScripts>().VcCharInfo)
		{
			if(_info.GetComponent<CharInfo>().mon_id == GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[party_Mon_id, 1])
			{
				teminfo.FieldSetAll(_info.GetComponent<CharInfo>());//일단 더미 가져옴
			}
		}
		// teminfo is passed through DumScripts.Char_State_Mon_Set before its values are moved onto
		// Battle_Stat.
		GameObject.Find("Dum").GetComponent<DumScripts>().Char_State_Mon_Set(teminfo);
		
		PartyGameObject.GetComponent<Battle_Stat>().LV = teminfo.mon_level;//더미 스텟 내 캐릭터로 옮김
		PartyGameObject.GetComponent<Battle_Stat>().MAXHP = teminfo.HP;
		PartyGameObject.GetComponent<Battle_Stat>().HP = teminfo.HP;
		PartyGameObject.GetComponent<Battle_Stat>().ATT = teminfo.ATT_STR;
		PartyGameObject.GetComponent<Battle_Stat>().DEF = teminfo.DEF_STR;
		PartyGameObject.GetComponent<Battle_Stat>().SPEED = teminfo.SPEED_STR;
		Debug.Log("teminfo.CRI_STRteminfo.CRI_STRteminfo.CRI_STRteminfo.CRI_STRteminfo.CRI_STR="+teminfo.CRI_STR);
		PartyGameObject.GetComponent<Battle_Stat>().CRITICAL = teminfo.CRI_STR;


		
		// MP and SP are reset to a fixed 100 out of 100, whatever the CharInfo holds.
		PartyGameObject.GetComponent<Battle_Stat>().MP = 100;
		
		PartyGameObject.GetComponent<Battle_Stat>().MAXMP = 100;
		PartyGameObject.GetComponent<Battle_Stat>().SP = 100f; 
		PartyGameObject.GetComponent<Battle_Stat>().MAXSP =	 100f;
		
		// The skill list is copied from the full monster info for the same id. Each copied skill
		// with a matching skill_id then takes its level, attack and defence from teminfo, and the
		// first match per id wins.
		GameObject.Find("Dum").GetComponent<DumScripts>().CopySkill(GameObject.Find("Dum").GetComponent<DumScripts>().VcMonAllInfoGet(
			GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[party_Mon_id, 1]).VcSkill, PartyGameObject.GetComponent<Battle_Stat>().VcSkill);
		
		for(int j=0; j<teminfo.VcSkill.Count; j++)
		{
			SkillInfo tempskill = (SkillInfo)(teminfo.VcSkill[j]);
			
			for(int ii=0; ii<PartyGameObject.GetComponent<Battle_Stat>().VcSkill.Count; ii++)
			{
				SkillInfo tempepskill = (SkillInfo)(PartyGameObject.GetComponent<Battle_Stat>().VcSkill[ii]);
				if(tempepskill.skill_id == tempskill.skill_id)
				{
					tempepskill.skill_Lv = tempskill.skill_Lv;
					tempepskill.skill_Att = tempskill.skill_Att;
					tempepskill.skill_Def = tempskill.skill_Def;
					break;
				}
			}
		}
		
		return PartyGameObject;
	}
	
	
	public void All_Hill_Start()
	{
		// Starts healing on MainChar only; party members in VcPartyChar are not included.
		MainChar.GetComponent<RealCharNomal>().Action_Hill_Start();
	}
	
	//미션몬스터 재세팅
	public void Mission_Mon_ReSet(int mission_state)
	{
		// Spawns every Mission_Stage_MonArr entry whose mis_mon_stage equals mission_state, giving
		// each the HP, max HP, attack and defence from its entry. It then opens the winpopupbool
		// latch so the next win or loss is acted on.
		for(int i=0; i<GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Stage_MonArr.Count; i++)
		{
			BatCharInfo tempinfo = (BatCharInfo)GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Stage_MonArr[i];
			if(tempinfo.mis_mon_stage == mission_state)
			{
				//몬스터 생성
				GameObject mon_add = GameObject.Find("Dum").GetComponent<DumScripts>().MonNewSet(tempinfo.mon_id);
				// Removes the "(Clone)" suffix so the object carries its prefab's plain name for
				// name lookups.
				mon_add.name = mon_add.name.Replace("(Clone)", string.Empty);
				
				mon_add.GetComponent<Battle_Stat>().MAXHP = tempinfo.mon_HP;
				mon_add.GetComponent<Battle_Stat>().HP = tempinfo.mon_HP;
				mon_add.GetComponent<Battle_Stat>().ATT = tempinfo.mon_ATT;
				mon_add.GetComponent<Battle_Stat>().DEF = tempinfo.mon_DEF;
			}
		}
		
		winpopupbool = false;
	}
	
	//승패판정===================================
	//승패판정용
	public bool BattleWinbool()
	{
		// In mission and infinity modes, a win needs every monster in VcMonster to be in
		// Dead_MAINSTATE. Dying does not count, and an empty list returns true.
		if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE //미션
			|| GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE //자유
			) 
		{
			for(int i=0; i<VcMonster.Count; i++)
			{
				GameObject tempgo = VcMonster[i] as GameObject;
				if(tempgo.GetComponent<RealMobNomal>().MainState != (int)RealMobNomal.TYPE_STATE.Dead_MAINSTATE)
				{
					return false;
				}
			}
			return true;
		}
		else if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE) //보스
		{
			// Boss mode wins when Monster_01 is dead, and PvP wins when MainChar's current target
			// is dead. Any other mode, such as VS_BATTLE, never wins here.
			if(Monster_01.GetComponent<RealCharNomal>().MainState != (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE)
			{
				return false;
			}
			
			return true;
		}
		else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE) //PvP
		{
			if(MainChar.GetComponent<RealCharNomal>().Monster_01.GetComponent<RealCharNomal>().MainState != 
				(int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE)
			{
				return false;
			}
			return true;
		}
		
		
		return false;
	}
	//승패판정용
	public bool BattleLosebool()
	{
		if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE
			|| GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE
			|| GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE 
			) 
		{
			// Every judged mode loses when charmain is in DEAD_MAINSTATE; other modes return
			// false.
			if (GameObject.Find ("charmain").GetComponent<RealCharNomal> ().MainState == (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE) {
				return true;
			}
			return false;
		}
		else if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE) //보스
		{
			if(GameObject.Find("charmain").GetComponent<RealCharNomal>().MainState == 
				(int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE)
			{
				return true;
			}
			return false;
		}
		return false;
	}
	
	//승패 화면
	public bool winpopupbool = true;
	public void BattleWinLosePro()
	{
		// A win is checked before a loss, so if both hold in the same frame the win is handled.
		// SubMission_comp_degree_Tmp is set to 3 on every frame the win holds. Everything else
		// runs once, because winpopupbool is set true before acting.
		if(BattleWinbool()) 
		{
			GameObject.Find("Dum").GetComponent<DumScripts>().SubMission_comp_degree_Tmp = 3;
			
			if( winpopupbool == false ) 
			{
				winpopupbool = true;
				if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE) 
				{
					// mis_sub_id 10 is the boss stage, and _bossnum = Select_Mission_idx * 10. For
					// example, mission 3 gives 30, which picks SaAll and the animations Finish_30
					// and BOSS_Finish_30. Products outside 10 to 50 keep the Margma default but
					// still use the product in the animation names.
					if(GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.mis_sub_id == 10 )
					{
						int _bossnum = GameObject.Find("Dum").GetComponent<DumScripts>().Select_Mission_idx  * GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.mis_sub_id;
						string _bosstype = "Margma";
						switch (_bossnum) {
						case 10: //1
							_bosstype = "Margma"; 
							break;
						case 20: //2
							_bosstype = "Saulis";
							break;
						case 30: //3
							_bosstype = "SaAll";
							break;
						case 40: //4
							_bosstype = "Naiad";
							break;
						case 50:  //5
							_bosstype = "Ibl"; 
							break;
						}
						
						// The finish scene enlarges charmain and moves both actors to their create
						// points. It disables the player controller, the joystick, the camera
						// script and the boss collider while the animations play.
						GameObject.Find("charmain").transform.localScale = new Vector3(6f,6f,6f);
						GameObject.Find("charmain").GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.FINISH_EVENT_MOVE;
						GameObject.Find("charmain").animation.Play("Finish_"+_bossnum);
						GameObject.Find("charmain").transform.position = GameObject.Find("charCreatePoint").transform.position;
						GameObject.Find("charmain").transform.rotation = GameObject.Find("charCreatePoint").transform.rotation;
						//모션위해 캐리 클리어
						GameObject.Find("charmain").GetComponent<UMJDemo_PlayerController>().enabled = false;
						GameObject.Find("charmain").transform.FindChild("Point light").GetComponent<Light>().intensity = 2f;
						
						
						GameObject.Find(_bosstype).GetComponent<RealMobNomal>().MainState = (int)RealMobNomal.TYPE_STATE.Finish_MAINSTATE;
						GameObject.Find(_bosstype).animation.Play("Finish");
						GameObject.Find(_bosstype).transform.position = GameObject.Find("bossCreatePoint").transform.position;
						GameObject.Find(_bosstype).transform.rotation = GameObject.Find("bossCreatePoint").transform.rotation;
						GameObject.Find(_bosstype).GetComponent<RealMobNomal>().enabled = false;
						GameObject.Find(_bosstype).GetComponent<BoxCollider>().enabled = false;//충돌 체크 안되게
						
						if(GameObject.Find("Controllers") != null) 
						{
							GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled = false;
							GameObject.Find("Controllers").transform.FindChild("LeftJoystick").gameObject.SetActive(false);
						}
						GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().enabled = false;
						
						GameObject.Find("Main Camera").animation.Play("BOSS_Finish_"+_bossnum);
						
						if(GameObject.Find("Fricharmain") != null) Destroy(GameObject.Find("Fricharmain"));
						if(GameObject.Find("BattleUI_Panel") != null) 
						{
							// The UI is shrunk almost to nothing, which hides it while the panel
							// stays active.
							GameObject.Find ("BattleUI_Panel").transform.localScale = new Vector3(0.0001f, 0.0001f, 0.0001f);
						}
						
					}
					//진행중
					else 
					{
						// Sub-missions 0 and 1 each show the Clear popup, advance the counter and
						// set Mission_Ing_Bool true. The next win after the counter reaches 2 ends
						// the mission and resets the counter to 0. For example, the counter goes
						// 0, 1, 2, and the third win finishes.
						if(GameObject.Find("Dum").GetComponent<DumScripts>().SubMission_Cnt < 2)
						{
							GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Clear_PopUp("Clear");//미션 끝 팝업
							
							//다음 미션 편성
							GameObject.Find("Dum").GetComponent<DumScripts>().SubMission_Cnt ++ ;
							GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Ing_Bool = true;
						}
						//form 튜토리얼
						else if(Application.loadedLevelName != "RealBattle_Tut")
						{
							GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Clear_PopUp("Clear");//미션 끝 팝업
							
							GameObject.Find("Dum").GetComponent<DumScripts>().SubMission_Cnt = 0;
							GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Ing_Bool = false;
						}
						else
						{
							// In the tutorial, the third win plays a fixed Ibl finish scene at
							// charCreatePoint_Tut instead of the popup. The camera's near clip
							// plane is set to 0.1 for this scene.
							GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Ing_Bool = false;
							
							string _bosstype = "Ibl"; 
							
							GameObject.Find("charmain").transform.localScale = new Vector3(6f,6f,6f);
							GameObject.Find("charmain").GetComponent<RealCharNomal>().MainState 
								= (int)RealCharNomal.TYPE_MAINSTATE.FINISH_EVENT_MOVE;
							GameObject.Find("charmain").animation.Play("Finish_50");
							GameObject.Find("charmain").transform.position =
								GameObject.Find("charCreatePoint_Tut").transform.position;
							GameObject.Find("charmain").transform.rotation =
								GameObject.Find("charCreatePoint_Tut").transform.rotation;
							//모션위해 캐리 클리어
							GameObject.Find("charmain").GetComponent<UMJDemo_PlayerController>().enabled = false;
							GameObject.Find("charmain").transform.FindChild("Point light").GetComponent<Light>().intensity = 2f;
							
							GameObject.Find(_bosstype).GetComponent<RealMobNomal>().MainState 
								= (int)RealMobNomal.TYPE_STATE.Finish_MAINSTATE;
							GameObject.Find(_bosstype).animation.Play("Finish");
							GameObject.Find(_bosstype).transform.position = GameObject.Find("bossCreatePoint").transform.position;
							GameObject.Find(_bosstype).transform.rotation = GameObject.Find("bossCreatePoint").transform.rotation;
							GameObject.Find(_bosstype).GetComponent<RealMobNomal>().enabled = false;
							GameObject.Find(_bosstype).GetComponent<BoxCollider>().enabled = false;//충돌 체크 안되게
							
							GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().enabled = false;
							
							GameObject.Find("Main Camera").GetComponent<Camera>().nearClipPlane = 0.1f;
							
							GameObject.Find("Main Camera").animation.Play("BOSS_Finish_50");
							
							if(GameObject.Find("Fricharmain") != null) Destroy(GameObject.Find("Fricharmain"));
							
							if(GameObject.Find("BattleUI_Panel") != null) 
							{
								GameObject.Find ("BattleUI_Panel").transform.localScale = new Vector3(0.0001f, 0.0001f, 0.0001f);
							}
							
							if(GameObject.Find("Controllers") != null) 
							{
								GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled = false;
								GameObject.Find("Controllers").transform.FindChild("LeftJoystick").gameObject.SetActive(false);
							}
						}
						// Every mission win outside the boss stage then calls Stage_Lock_Clear on
						// Mon_Create, if it exists.
						if( GameObject.Find("Mon_Create") != null )
						{
							GameObject.Find("Mon_Create").GetComponent<RealMonCreate>().Stage_Lock_Clear();
						}
					}
				}
				else if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE) //보스
				{
					// A world boss win shows the win popup. MY_BOSS instead reports the boss's
					// remaining HP through Boss_Update.
					if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_BOSS_MODE_WBS == (int)DumScripts.BATTLE_BOSS_STATE_WBS.WORLD_BOSS)//개인주보스
					{
						GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Clear_PopUp("win");
					}
					else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_BOSS_MODE_WBS == (int)DumScripts.BATTLE_BOSS_STATE_WBS.MY_BOSS)//당월주보스
					{
						int total_bosshp = Monster_01.GetComponent<Battle_Stat>().HP;
						GameObject.Find("Dum").GetComponent<DumScripts>().Boss_Update(total_bosshp);//보스 정보 갱신
					}
				}
				else if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE) //전투
				{
					// The fourth argument is 1 here for a win and 2 in the matching call below for
					// a loss.
					GameObject.Find("Dum").GetComponent<DumScripts>().INFINITY_Battle_End(false, 0,0,1,0);
				}
				//보스배틀 끝
				
				else if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE) //나의 대전
				{
					//승패 통신
					GameObject.Find("Dum").GetComponent<DumScripts>().VS_Battle_End(true);

					// Auto mode is turned off on a PvP win.
					MainChar.GetComponent<RealCharNomal>().Battle_Save_Item_Auto = false;//일시적 승리면 자동 풀어줌..
				}
			}
		}
		
		//패배
		else if(BattleLosebool())
		{
			if( winpopupbool == false ) 
			{

				winpopupbool = true;
				
				if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE)//미션
				{
					// A mission loss in a day battle offers revival through a popup showing the
					// revival fee and the user's coins. Otherwise the failure is reported with
					// code 0 and hero index 0.
					if(GameObject.Find("Dum").GetComponent<DumScripts>().Day_Battle_Bool)//!일일
					{
						GameObject.Find("Dum").GetComponent<DumScripts>().Alet_Day_rivival_PopUp("ROE_icon_CRYSTAL", 
						                                                                         GameObject.Find("Dum").GetComponent<DumScripts>().Day_rivival_fee_temp,
						                                                                         GameObject.Find("Dum").GetComponent<DumScripts>().User_coin);
					}else{
						int _one_day_battle = 0; //일반전투 0, 튜토리얼1, 부활보유코인 2, 일일전투3
						int _hero_use_idx =0;
						GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Fail_Select_Net_Req(_one_day_battle, _hero_use_idx);
					}
				}
				//보스
				else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE) //보스
				{
					if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_BOSS_MODE_WBS == (int)DumScripts.BATTLE_BOSS_STATE_WBS.WORLD_BOSS)//개인주보스
					{
						// A world boss loss reports the world boss id, the boss id and the boss's
						// remaining HP before showing the lose popup.
						GameObject.Find("Dum").GetComponent<DumScripts>().WorldBossResult_Req_Net(
							GameObject.Find("Dum").GetComponent<DumScripts>().WorldBoss_id,
							GameObject.Find("Dum").GetComponent<DumScripts>().Boss_id,
							Monster_01.GetComponent<Battle_Stat>().HP);
						
						GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Clear_PopUp("lose");
					}
					else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_BOSS_MODE_WBS == (int)DumScripts.BATTLE_BOSS_STATE_WBS.MY_BOSS)//당월주보스
					{
						int total_bosshp = Monster_01.GetComponent<Battle_Stat>().HP;
						
						GameObject.Find("Dum").GetComponent<DumScripts>().Boss_Update(total_bosshp);//보스 정보 갱신
					}
				}
				else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE)//자유배틀
				{
					GameObject.Find("Dum").GetComponent<DumScripts>().INFINITY_Battle_End(false, 0,0,2,0);
				}
				//보스배틀 끝
				
				else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE)//나의 대전
				{
					GameObject.Find("Dum").GetComponent<DumScripts>().VS_Battle_End(false);
				}
			}
		}
		
	}
	
	public void MonDeadClear()
	{
		// Removes at most one monster per call: the first that is Dead with DeadWaitTime at or
		// below zero. The break after Remove keeps the forward loop from skipping the element that
		// shifts into index i. With three monsters ready, clearing takes three frames.
		for(int i=0; i<VcMonster.Count; i++)
		{
			GameObject tempgo = VcMonster[i] as GameObject;
			if(tempgo.GetComponent<RealMobNomal>().MainState == 
			   (int)RealMobNomal.TYPE_STATE.Dead_MAINSTATE && tempgo.GetComponent<RealMobNomal>().DeadWaitTime <= 0f)
			{
				// On a mission's boss stage (mis_sub_id 10), monsters flagged MonDeadNotClearBool
				// are left in the scene and in VcMonster.
				if (tempgo.GetComponent<RealMobNomal>().MonDeadNotClearBool 
					&& GameObject.Find ("Dum").GetComponent<DumScripts> ().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE 
					&& GameObject.Find ("Dum").GetComponent<DumScripts> ().Select_summissioninfo.mis_sub_id == 10) {
					continue;
				}
				
				
				
				// The prefab reference in Coin3DEff is replaced by its clone. Coin3D_Script.Set
				// starts the clone at the monster's BNkicpoint with MainChar as its second
				// argument, and the clone is destroyed after 2.5 seconds.
				tempgo.GetComponent<RealMobNomal>().Coin3DEff =(Transform)(Instantiate(tempgo.GetComponent<RealMobNomal>().Coin3DEff));
				tempgo.GetComponent<RealMobNomal>().Coin3DEff.GetComponent<Coin3D_Script>().Set (
					tempgo.GetComponent<RealMobNomal>().BNkicpoint.transform.position, MainChar);
				
				Destroy(tempgo.GetComponent<RealMobNomal>().Coin3DEff.gameObject, 2.5f);
				
				Transform DeadEff_t =  tempgo.GetComponent<RealMobNomal>().InstantiateDel(MonDeadEff, 
				                                                                          tempgo.GetComponent<RealMobNomal>().BNkicpoint.transform.position, 
				                                                                          Quaternion.identity, 2f);
				
				VcMonster.Remove(tempgo);
				
				Destroy(tempgo);
				break;
			}
		}
		
	}
	
	
	//===========파티 추가
	public void PartyUserCall(int partyidx)
	{
		// Spawns the party member for UserMon slot partyidx, loads its stats with Char_State_ReSet
		// and aims it at Monster_01. It marks the member as an automatic teammate, halves its
		// CharacterController radius and disables its player controller. Slot 1 stands 1 unit to
		// charmain's +x, slot 2 stands 1 unit to its -x, and other slots keep their spawn
		// position.
		GameObject Party_Char_t = null; //새로운 캐릭
		
		Party_Char_t = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharNewSet(Party_Char_t, GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[partyidx, 1], 0,0,false);
		VcPartyChar.Add(Party_Char_t);//파티원 추가
		
		
		Party_Char_t.GetComponent<Battle_Stat>().FriSet();
		Char_State_ReSet(Party_Char_t, partyidx);
		Party_Char_t.GetComponent<RealCharNomal>().Monster_01 = Monster_01;
		
		Party_Char_t.name ="partycharmain";
		//party용 팀원임을 ==========
		Party_Char_t.GetComponent<RealCharNomal>().FriCharMainBool = true;//기존 친구 동작이랑은 구분, 친한 친구 실행! isFri
		Party_Char_t.GetComponent<CharacterController>().radius = Party_Char_t.GetComponent<CharacterController>().radius/2; //팀원 캐릭 충돌체
		//파티 캐릭들은 auto all on
		Party_Char_t.GetComponent<RealCharNomal>().Battle_Save_Item_Auto = true;
		
		Party_Char_t.GetComponent<UMJDemo_PlayerController>().enabled = false;
		
		if(partyidx == 1)
		{
			Party_Char_t.transform.position 
				= new Vector3(GameObject.Find("charmain").transform.position.x + 1f, 
				              GameObject.Find("charmain").transform.position.y, 
				              GameObject.Find("charmain").transform.position.z);//처음 좌표 지정
		}
		if(partyidx ==2)
		{
			Party_Char_t.transform.position 
				= new Vector3(GameObject.Find("charmain").transform.position.x - 1f, 
				              GameObject.Find("charmain").transform.position.y, 
				              GameObject.Find("charmain").transform.position.z);//처음 좌표 지정
		}
		
		Party_Char_t.GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.FRI_CREAT_IDLE_MAINSTATE;
		
		Party_Char_t.animation.Play ("start_ani");
		
		//내부시간 재설정
		GameObject.Find("Dumi").GetComponent<RealDumMain>().Fri_UsingTime = 30f;
		// Resets the friend timer to 30 seconds and turns on Fri_UseTimeCheck in Update. The timer
		// only counts while a friend with frd_mon_id above 0 is selected.
		GameObject.Find("Dumi").GetComponent<RealDumMain>().Battle_Fri_bool = true;
		
		if(Party_Char_t.transform.FindChild("Point light") != null) Party_Char_t.transform.FindChild("Point light").GetComponent<Light>().intensity = 2f;
		
		//hp 추적
		if(GameObject.Find("Team_"+partyidx+"_Panel") != null)
		{
			// Binds the slot's Team panel to the member's HP and shows it with the level and an
			// icon. Ids other than 82, 99 and 94 leave the icon sprite unchanged.
			Party_Char_t.GetComponent<RealCharNomal>().Party_HP_Panel = GameObject.Find("Team_"+partyidx+"_Panel").transform;
			
			GameObject.Find("Team_"+partyidx+"_Panel").GetComponent<UIPanel>().alpha = 1f;
			GameObject.Find("Team_"+partyidx+"_Panel").transform.FindChild("TempChar_Label").GetComponent<UILabel>().text 
				= "LV." + GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[partyidx, 2];

			switch (GameObject.Find ("Dum").GetComponent<DumScripts> ().UserMon [partyidx, 1]) {
			case 82:
				GameObject.Find("Team_"+partyidx+"_Panel").transform.FindChild("TempChar_Icon")
				.GetComponent<UISprite> ().spriteName = "ROE_pcicon_1";
				break; //Archer
			case 99:
				GameObject.Find("Team_"+partyidx+"_Panel").transform.FindChild("TempChar_Icon")
				.GetComponent<UISprite> ().spriteName = "ROE_pcicon_2";
				break; //Warrior
			case 94:
				GameObject.Find("Team_"+partyidx+"_Panel").transform.FindChild("TempChar_Icon")
				.GetComponent<UISprite> ().spriteName = "ROE_pcicon_dualist";
				break; //Dualist
			}
			
		}
	}
	
	public void Fri_UseTimeCheck()
	{
		// Counts the friend helper's time down only while a friend with frd_mon_id above 0 is
		// selected. When it reaches zero, the friend character is hidden with the death effect and
		// the call button is removed. The time then stays 0, so this happens only once.
		if( GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info != null &&
		   	GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_id > 0) 
		{
			if(Fri_UsingTime >0f)
			{
				Fri_UsingTime -= Time.deltaTime;//프렌드 소환 이용 시간
				if(Fri_UsingTime <= 0f)
				{
					Fri_UsingTime = 0f;
					
					
					//캐릭터  hide
					if(GameObject.Find("Dum").GetComponent<DumScripts>().BattleFriCharMain != null)
					{
						Transform DeadEff_t =  MainChar.GetComponent<RealCharNomal>().InstantiateDel(MonDeadEff, 
						                                                                             GameObject.Find("Dum").GetComponent<DumScripts>().BattleFriCharMain.GetComponent<RealCharNomal>().BNkicpoint.transform.position, 
						                                                                             Quaternion.identity, 2f);
						GameObject.Find("Dum").GetComponent<DumScripts>().BattleFriCharMain.SetActive(false);
					}
					
					if(GameObject.Find("Fri_Call_Button") != null) GameObject.Find("Fri_Call_Button").SetActive(false);
					
					return;
				}
				// The label shows whole seconds, truncated, so 12.7 shows 12.
				int number  = (int)Fri_UsingTime;
				if(GameObject.Find("Fri_Call_Button") != null) GameObject.Find("Fri_Call_Button").transform.FindChild("Label").GetComponent<UILabel>().text = ""+number;
			}else{
				Fri_UsingTime = 0f;
				
			}
		}
	}
	
	
	public void Battle_Action_UI()//사용상태 배우
	{
		// Each skill's cooldown overlay fill is SkillGetTime / SkillGetMaxTime, so 3 of 10 gives
		// 0.3. A zero maximum becomes 1, and buttons that cannot be found, such as those hidden in
		// the tutorial, are skipped.
		for(int i= 0; i< MainChar.GetComponent<Battle_Stat>().VcSkill.Count; i++)
		{
			float tempGetTime = MainChar.GetComponent<Battle_Stat>().SkillGetTime(i);
			float tempGetMaxTime = MainChar.GetComponent<Battle_Stat>().SkillGetMaxTime(i);
			if(tempGetMaxTime == 0) tempGetMaxTime = 1f;
			if(GameObject.Find("Skill_"+i+"_Button") != null) 
			{
				GameObject.Find("Skill_"+i+"_Button").transform.FindChild("CoolTime_Panel").transform.FindChild("CoolTime_border").GetComponent<UISprite>().fillAmount = tempGetTime/tempGetMaxTime;
			}
		}
	}
	
	
	//=================서버 연결
	public void SaveFieldMainReq()
	{
		// Arms the delayed request in Update. Time.deltaTime is scaled, so the 0.3 seconds stretch
		// during a hit-stop, and calling again restarts the delay.
		RunMainUITime = 0.3f;//0.3초
		RunMainUIbool = true;
	}
}
