/*
 * Drives one battle scene from a component on the camera object. Start reads the battle mode
 * stored on the persistent "Dum" object, picks a background and fog, shows the matching UI panel,
 * starts an opening camera clip and asks DumScripts to load combatants. CharCreat and MonCreat
 * build models through CharNewSet and append them to myList, the list that every other method
 * scans. Combatants request turns by pushing their object names onto ActionQueue or SkillQueue,
 * and Update starts at most one entry per frame once no camera clip is playing and nobody is
 * mid-action. Update also removes collapsed objects, detects a loss or a victory, reports it
 * through DumScripts and plays the closing Win_camera clip.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Several methods reach this component through GameObject.Find("Main
/// Camera").GetComponent&lt;MainUi&gt;() rather than through this, so the object named Main Camera
/// must carry it. Update also moves, animates and reconfigures the camera on the object this script
/// sits on.
/// </summary>
public class MainUi : MonoBehaviour
{

	// 배틀 모드.
	public enum BATTLE_STATE
	{
		/// <summary>
		/// These values are compared as plain ints, both against BATTLE_MODE and against
		/// DumScripts.BATTLE_MODE_DMS, so reordering the members changes which branches of Start,
		/// Update and CharNewSet run. BATTLE_MODE below holds one of them: Start sets
		/// MISSION_BATTLE for every non-boss mode, BossStart sets BOSS_START, MonStart sets
		/// BOSS_BATTLE, and Update moves it to WIN_BATTLE or LOSE_BATTLE, after which its end
		/// checks no longer match.
		/// </summary>
		BATTLE_NULL,	// 배틀이 안일어날 때.
		BOSS_START,
		BOSS_BATTLE,
		MISSION_BATTLE,
		VS_BATTLE,
		DEFANCE_BATTLE,
		ARRENA_BATTLE,
		INFINITY_BATTLE,
		WIN_BATTLE,
		LOSE_BATTLE
	}
	
	// 전투 모드 값.
	public int BATTLE_MODE;
	
	//여러 리소스.
	public GameObject SubObject_00;
	/// <summary>
	/// SubObject_00, SubObject_01, SubObject_02 and SubObject_Fri are party slots 0 to 3, filled by
	/// CharCreat. A slot that is still null at the end of Start has its skill button shrunk out of
	/// sight.
	/// </summary>
	public GameObject SubObject_01;
	public GameObject SubObject_02;
	public GameObject SubObject_Fri;
	public GameObject MonsterObject;
	/// <summary>
	/// MonsterObject_00 to MonsterObject_02 are monster slots 0 to 2, filled by MonCreat. Slot 0
	/// also receives the boss from MonStart, while a mission boss goes into slot 1 in
	/// Mission_Mon_ReSet, and OnGUI reads the HP bar from whichever slot matches the mode.
	/// </summary>
	public GameObject MonsterObject_00;
	public GameObject MonsterObject_01;
	public GameObject MonsterObject_02;
	
	//배경.
	public GameObject zone;
	
	//연출.
	public Transform Camera_shakeTransform;

	// 전투 보상 아이템.
	public Transform Item;
	
	/// <summary>
	/// StartEff spawns this prefab, and each copy is destroyed after five seconds.
	/// </summary>
	public Transform Start_Eff;

	// 지옥심연의 정보 TEXTURE.
	public Texture UI_Mission_scroll;
	public Texture UI_Boss_Info; 
	public Texture UI_Boss_Info_Hp; 
	public Texture UI_vs_Info; 

	// 전투 개체를 넣는 곳.
	public ArrayList myList = new ArrayList();
	
	//전투 행동 요청 큐.
	private ArrayList ActionQueue = new ArrayList();
	/// <summary>
	/// ActionQueue and SkillQueue hold GameObject names, not the objects, and Update resolves the
	/// head entry with GameObject.Find. SkillQueue is always drained before ActionQueue is looked
	/// at, and most phase changes empty both queues with RemoveRange(0, Count).
	/// </summary>
	private ArrayList SkillQueue = new ArrayList();
	
	// 현재 서버와 연결되어있다.
	private HttpSock csocket = new HttpSock();
	
	/// <summary>
	/// This is the party slot whose skill is armed, with -1 meaning none. OnGUI highlights that
	/// slot's effect sprite and label. While the value is negative, OnGUI instead highlights every
	/// character whose name waits in SkillQueue.
	/// </summary>
	public int Skill_Ready_idx = -1;
	
	// 적 로테이션 설정
	private bool camera_side_bool;
	
	private const string TestSt = "카메라전환";
	private string temp = TestSt;
	private int itemp = 1;
	
	
	//무한의 탑 관련 변수.
	public ArrayList Infinity_charArr = new ArrayList();
	/// <summary>
	/// This list holds BatCharInfo entries for every stage of the selected mission.
	/// Mission_Mon_ReSet spawns only those whose mis_mon_stage equals the requested stage.
	/// Infinity_charArr above holds CharInfo replacements, which Infinity_Char_ReSet takes from the
	/// front.
	/// </summary>
	public ArrayList Mission_Stage_MonArr = new ArrayList();
	
	
	//-------------------------------------------
	//- 지옥 심연 스테이지 몬스터 리랜더 부분. --
	//-------------------------------------------
	
	public void Mission_Mon_ReSet(int mission_stage)
	{
		// 현재 스테이지에 맞추어 다이얼로그 박스도 이동시켜준다.
		int tmpint=0;
		// tmpstring starts as the mission's sub name. For non-boss stages the stage number is
		// appended after a space, so a sub name N at stage 2 gives the label "N 2".
		string tmpstring = GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.mis_sub_nm;
		// The empty boss branch leaves the stage marker and stage label untouched. Boss stages
		// show the boss name and icon instead, which are set inside the loop below.
		if(GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0)
		{
		}
		else
		{
			// Only stages 1 to 3 have marker positions. Any other stage leaves Sprite_stage_ing
			// where it was but still rewrites Stage_nm_Label.
			if(mission_stage==1)
			{
				GameObject.Find("Sprite_stage_ing").transform.localPosition = new Vector3(-890.9956f, 487.52f, 0.0f);
			}
			else if(mission_stage==2)
			{
				GameObject.Find("Sprite_stage_ing").transform.localPosition = new Vector3(-654.9036f, 487.8981f, 0.0f);
			}
			else if(mission_stage==3)
			{
				GameObject.Find("Sprite_stage_ing").transform.localPosition = new Vector3(-451.6248f, 510.5301f, 0.0f);
			}
			
			tmpstring = tmpstring+" "+mission_stage;
			GameObject.Find("Stage_nm_Label").GetComponent<UILabel>().text = tmpstring;
		}
		
		// tmpint counts matching non-boss entries, so they fill monster slots 0, 1 and 2 in list
		// order. A fourth match on the same stage falls through every branch and is not spawned.
		// For example, entries with stages 1, 2, 2, 3 and mission_stage 2 fill slots 0 and 1.
		for(int i =0; i<Mission_Stage_MonArr.Count; i++)
		{
			BatCharInfo BattLetCharinfo = (BatCharInfo)Mission_Stage_MonArr[i];
			if(BattLetCharinfo.mis_mon_stage == mission_stage)
			{
				// On a boss stage every matching entry goes to slot 1. MonCreat destroys whatever
				// is already in that slot first, so with several matches the last one processed is
				// the one left standing.
				if(GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0)
				{
					// 보스 스테이지.
					GameObject.Find("Main Camera").GetComponent<MainUi>().MonCreat(1, BattLetCharinfo.mon_id);
					// Stats are copied only after MonCreat, because CharNewSet and SetChar produce
					// a fresh object. HP, MAXHP and DrawHP all start from mon_HP, so the monster
					// begins at full health with a full bar.
					GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.mis_mon_stage = BattLetCharinfo.mis_mon_stage;
					GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.HP = BattLetCharinfo.mon_HP;
					GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.MAXHP = BattLetCharinfo.mon_HP;
					GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.DrawHP = BattLetCharinfo.mon_HP;
					GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.ATT = BattLetCharinfo.mon_ATT;
					GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.DEF = BattLetCharinfo.mon_DEF;
					GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.Type = BattLetCharinfo.mon_type;
					GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.Name = BattLetCharinfo.mon_nm;
					GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.Level = BattLetCharinfo.mon_level;
					GameObject.Find("Label_Boss_nm").GetComponent<UILabel>().text = MonsterObject_01.GetComponent<NomalChar>().char_stat.Name;
					// The icon is looked up by char_stat.CharIndex, which CharNewSet stores as the
					// model index that was passed to MonCreat as mon_id.
					GameObject.Find("Sprite_Boss_Icon").GetComponent<UISprite>().spriteName = GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Sprite_Boss_Icon"), MonsterObject_01.GetComponent<NomalChar>().char_stat.CharIndex );
				}
				else
				{
					if(tmpint==0)
					{
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonCreat(0, BattLetCharinfo.mon_id);
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.mis_mon_stage = BattLetCharinfo.mis_mon_stage;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.HP = BattLetCharinfo.mon_HP;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.MAXHP = BattLetCharinfo.mon_HP;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.DrawHP = BattLetCharinfo.mon_HP;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.ATT = BattLetCharinfo.mon_ATT;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.DEF = BattLetCharinfo.mon_DEF;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.Type = BattLetCharinfo.mon_type;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.Name = BattLetCharinfo.mon_nm;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.Level = BattLetCharinfo.mon_level;
					}
					else if(tmpint==1)
					{
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonCreat(1, BattLetCharinfo.mon_id);
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.mis_mon_stage = BattLetCharinfo.mis_mon_stage;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.HP = BattLetCharinfo.mon_HP;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.MAXHP = BattLetCharinfo.mon_HP;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.DrawHP = BattLetCharinfo.mon_HP;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.ATT = BattLetCharinfo.mon_ATT;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.DEF = BattLetCharinfo.mon_DEF;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.Type = BattLetCharinfo.mon_type;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.Name = BattLetCharinfo.mon_nm;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_01.GetComponent<NomalChar>().char_stat.Level = BattLetCharinfo.mon_level;
					}
					else if(tmpint==2)
					{
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonCreat(2, BattLetCharinfo.mon_id);
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_02.GetComponent<NomalChar>().char_stat.mis_mon_stage = BattLetCharinfo.mis_mon_stage;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_02.GetComponent<NomalChar>().char_stat.HP = BattLetCharinfo.mon_HP;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_02.GetComponent<NomalChar>().char_stat.MAXHP = BattLetCharinfo.mon_HP;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_02.GetComponent<NomalChar>().char_stat.DrawHP = BattLetCharinfo.mon_HP;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_02.GetComponent<NomalChar>().char_stat.ATT = BattLetCharinfo.mon_ATT;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_02.GetComponent<NomalChar>().char_stat.DEF = BattLetCharinfo.mon_DEF;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_02.GetComponent<NomalChar>().char_stat.Type = BattLetCharinfo.mon_type;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_02.GetComponent<NomalChar>().char_stat.Name = BattLetCharinfo.mon_nm;
						GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_02.GetComponent<NomalChar>().char_stat.Level = BattLetCharinfo.mon_level;
					}
					tmpint++;
				}
			}
		}
	}
	
	// 무한의 탑 몬스터 리랜더 .
	public void Infinity_Mon_ReSet(int partyCnt, BatCharInfo batcharinfo )
	{
		// Spawns the next tower monster through MonCreat, which first destroys any object already
		// in that slot. The BatCharInfo stats are then copied onto MonsterObject_00, with HP,
		// MAXHP and DrawHP all set to mon_HP.
		GameObject.Find("Main Camera").GetComponent<MainUi>().MonCreat(partyCnt, batcharinfo.mon_id);
		GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.mis_mon_stage = batcharinfo.mis_mon_stage;
		GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.HP = batcharinfo.mon_HP;
		GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.MAXHP = batcharinfo.mon_HP;
		GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.DrawHP = batcharinfo.mon_HP;
		GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.ATT = batcharinfo.mon_ATT;
		GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.DEF = batcharinfo.mon_DEF;
		GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.Type = batcharinfo.mon_type;
		GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.Name = batcharinfo.mon_nm;
		GameObject.Find("Main Camera").GetComponent<MainUi>().MonsterObject_00.GetComponent<NomalChar>().char_stat.Level = batcharinfo.mon_level;
		
		// 대기중인 몬스터 스킬 제거, 적 행동 제거.
		int Queue_Count = ActionQueue.Count;

		// Pending turns are discarded so that no attack or skill queued during the previous wave
		// runs against the new monster. RemoveRange(0, Count) on an empty list does nothing.
		ActionQueue.RemoveRange(0,Queue_Count);
		Queue_Count = SkillQueue.Count;

		SkillQueue.RemoveRange(0,Queue_Count);
		
		// Returning party slot 1 to WAIT_SKILL_NULL lets it take turns again. Slot 1 is where
		// Infinity_Char_ReSet places tower characters.
		GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().GameWaitState = (int)NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL;		
	}
	
	// 무한의 탑 캐릭터 리랜더 .
	public int Infinity_Char_ReSet(int partyCnt)
	{
		// Returns 0 when no replacement remains and 1 after one has been placed. Update's
		// tower-loss branch ends the run on 0 and resumes the fight on 1.
		if(Infinity_charArr.Count == 0)
		{
			return Infinity_charArr.Count;
		}
		
		// Entries are taken from the front, so characters enter in the order they were added. The
		// entry is removed only after its stats have been copied to the new object.
		CharInfo tmpCharinfo = (CharInfo)Infinity_charArr[0];
		
		// Every replacement goes into party slot 1 through CharCreat, which appends the new object
		// to myList. In tower mode, Update has already removed and destroyed the collapsed
		// predecessor.
		GameObject.Find("Main Camera").GetComponent<MainUi>().CharCreat(1, tmpCharinfo.mon_id );
		GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().char_stat.HP = tmpCharinfo.HP;
		GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().char_stat.MAXHP = tmpCharinfo.HP;
		GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().char_stat.DrawHP = tmpCharinfo.HP;
		GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().char_stat.ATT = tmpCharinfo.ATT_STR;
		GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().char_stat.DEF = tmpCharinfo.DEF_STR;
		GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().char_stat.Type = tmpCharinfo.mon_type;
		GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().char_stat.Name = tmpCharinfo.mon_nm;
		GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().char_stat.Level = tmpCharinfo.mon_level;
		
		Infinity_charArr.RemoveAt(0);
		
		return  1;
	}

	//-----------------------
	//- 유니티 기능  함수. --
	//-----------------------
	
	// 유니티 Awake 함수.
	void Awake()
	{
	}
	
	
		
	// 일단 시작은 재실행 시키고.
	public void ReStart()
	{
		// ReStart simply reruns Start. Every scene lookup, background pick, panel toggle and
		// network request in Start therefore happens again.
		Start();	
	}
	
	/// <summary>
	/// Start runs once when the scene starts and again through ReStart. Panels are switched on or
	/// off before any combatant exists. Item_Buff_Set runs near the end because it reads the
	/// BATTLE_MODE value that the mode branches set.
	/// </summary>
	void Start ()
	{
		
		// 현재 해상도 별 비율 정도는 상수로 박아두고 설정한다. 
		
		if( Screen.width == 1280 && Screen.height == 800 ||
			Screen.width == 1920 && Screen.height == 1200 )
		{
			// manualHeight is set only for these exact screen sizes, and any other resolution
			// keeps whatever UIRoot already had. Sizes with the same aspect ratio share a value,
			// for example 1280x800 and 1920x1200, both 16:10, get 408.
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 408;
		}
		else if( Screen.width == 480 && Screen.height == 320 ||
				 Screen.width == 960 && Screen.height == 640 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 436;
		}
		else if( Screen.width == 800 && Screen.height == 480 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 391;	
		}
		else if( Screen.width == 854 && Screen.height == 480 ||
				 Screen.width == 1136 && Screen.height == 640 ||
				 Screen.width == 1280 && Screen.height == 720 ||
				 Screen.width == 1920 && Screen.height == 1080 )
		{
			// The four 16:9 sizes listed here share the value 360.
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight =  360;
		}
		else if( Screen.width == 1024 && Screen.height == 600 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 382;
		}
		else if( Screen.width == 1024 && Screen.height == 768 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 488;
		}
		
		// 서브 오브젝트들을 셋팅한다.!!
		if(GameObject.Find("Dum").transform.FindChild("SubObject_00") != null)
		{
			// The Dum children named SubObject_00 to SubObject_02 are switched off. FindChild
			// returns null when a child is absent, which these checks guard against.
			GameObject.Find("Dum").transform.FindChild("SubObject_00").gameObject.SetActive( false );
		}
		
		if(GameObject.Find("Dum").transform.FindChild("SubObject_01") != null)
		{
			GameObject.Find("Dum").transform.FindChild("SubObject_01").gameObject.SetActive( false );
		}
		
		if(GameObject.Find("Dum").transform.FindChild("SubObject_02") != null)
		{
			GameObject.Find("Dum").transform.FindChild("SubObject_02").gameObject.SetActive( false );
		}
		
		
		//배틀 모드에 따른 몬스터와 캐릭터 셋팅.
		if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.BOSS_START)
		{
			// 보스 배틀 스테이지 공통.
			System.Random w_rnd = new System.Random((int) System.DateTime.Now.Ticks);
			// System.Random.Next(1, 8) excludes its upper bound, so rndStage is 1 to 7 and
			// RanderFogSet's case 8 is never picked on these random paths. The seed is
			// DateTime.Now.Ticks cast to int.
			int rndStage = w_rnd.Next(1, 8);
			zone = GameObject.Find("Dum").GetComponent<DumScripts>().BGNewSet(rndStage);
			
			// RanderFogSet runs first, then the boss fog distances and a grey ambient overwrite
			// its distances and ambient. Only the chosen map's fog color survives, and swapping
			// the order would let the map values win.
			RanderFogSet(rndStage);
			RenderSettings.fogStartDistance = -3f;
			RenderSettings.fogEndDistance = 35.63f;
			RenderSettings.ambientLight = new Color(150.0f/255.0f, 150.0f/255.0f, 150.0f/255.0f,255.0f/255.0f);
			
			
			// GameObject.Find returns null for inactive objects, so a panel switched off here is
			// skipped by Update's alpha changes from then on.
			if(GameObject.Find("BattleUI_Boss_Panel") != null)
			{
				GameObject.Find("BattleUI_Boss_Panel").SetActive(true);
			}
			
			if(GameObject.Find("BattleUI_Stage_Panel") != null)
			{
				GameObject.Find("BattleUI_Stage_Panel").SetActive(false);
			}
			
			if(GameObject.Find("BattleUI_VS_Panel") != null)
			{
				GameObject.Find("BattleUI_VS_Panel").SetActive(false);
			}
			
			// camera_side_bool set to true makes Update use the fixed close-up camera whenever
			// BATTLE_MODE is not BOSS_BATTLE.
			camera_side_bool = true;
			// The clip also gates Update. While it plays, panels stay hidden, combatants are
			// paused and no queue entry is started.
			gameObject.animation.Play("boss_01_att_01");
			
			// 스킬배치도 경우에 따라 초기화.
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_MyDecSelect_Req_Net();
			// BATTLE_MODE is not changed on this path. BossStart and MonStart are the methods that
			// set the boss states.
			GameObject.Find("Dum").GetComponent<DumScripts>().Boss_Start_Panel_PopUp();
			
		}
		else
		{
			 // Arena, tower, defence and mission battles all run with BATTLE_MODE set to
			 // MISSION_BATTLE. That value is what Update's loss and victory checks test for
			 // non-boss fights.
			 BATTLE_MODE = ( int )BATTLE_STATE.MISSION_BATTLE;
			
			// 아레나.
			if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_BATTLE || GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_TRE_BATTLE)
			{
				System.Random rnd = new System.Random((int) System.DateTime.Now.Ticks);
				int rndStage = rnd.Next(1, 8);
				
				zone = GameObject.Find("Dum").GetComponent<DumScripts>().BGNewSet(rndStage);
			
				RanderFogSet(rndStage);
				
				
				if(GameObject.Find("BattleUI_Boss_Panel") != null)
				{
					GameObject.Find("BattleUI_Boss_Panel").SetActive(false);
				}
				
				if(GameObject.Find("BattleUI_Stage_Panel") != null)
				{
					GameObject.Find("BattleUI_Stage_Panel").SetActive(false);
				}
				
				if(GameObject.Find("BattleUI_VS_Panel") != null)
				{
					GameObject.Find("BattleUI_VS_Panel").SetActive(true);
				}
				
				// The arena uses its own opening clip, while tower, defence and plain missions use
				// mon_creat_camera.
				gameObject.animation.Play("Battle_Start_Def_CharCreat");
			}
			// 무한의 탑.
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE)
			{
				// 무한의 탑 공통.
				System.Random w_rnd = new System.Random((int) System.DateTime.Now.Ticks);
				int rndStage = w_rnd.Next(1, 8);
				zone = GameObject.Find("Dum").GetComponent<DumScripts>().BGNewSet(rndStage);
							
				RanderFogSet(rndStage);
			
					
				if(GameObject.Find("BattleUI_Boss_Panel") != null)
				{
					GameObject.Find("BattleUI_Boss_Panel").SetActive(false);
				}
				
				if(GameObject.Find("BattleUI_Stage_Panel") != null)
				{
					GameObject.Find("BattleUI_Stage_Panel").SetActive(false);
				}
				
				if(GameObject.Find("BattleUI_VS_Panel") != null)
				{
					GameObject.Find("BattleUI_VS_Panel").SetActive(true);
				}
				
				
				gameObject.animation.Play("mon_creat_camera");
				
			}
			// 인게임
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.DEFANCE_BATTLE)
			{
				System.Random rnd = new System.Random((int) System.DateTime.Now.Ticks);
				int rndStage = rnd.Next(1, 8);
				zone = GameObject.Find("Dum").GetComponent<DumScripts>().BGNewSet(rndStage);
				
				RanderFogSet(rndStage);
				
				
				if(GameObject.Find("BattleUI_Boss_Panel") != null)
				{
					GameObject.Find("BattleUI_Boss_Panel").SetActive(false);
				}
				
				if(GameObject.Find("BattleUI_Stage_Panel") != null)
				{
					GameObject.Find("BattleUI_Stage_Panel").SetActive(false);
				}
				
				if(GameObject.Find("BattleUI_VS_Panel") != null)
				{
					GameObject.Find("BattleUI_VS_Panel").SetActive(true);
				}
				
				gameObject.animation.Play("mon_creat_camera");
			}
			// 미션.
			else
			{
				// Missions use the selected mission index as both the background and the fog map
				// number, instead of a random 1 to 7. An index outside RanderFogSet's cases leaves
				// the fog unchanged.
				zone = GameObject.Find("Dum").GetComponent<DumScripts>().BGNewSet(GameObject.Find("Dum").GetComponent<DumScripts>().Select_Mission_idx);
				RanderFogSet(GameObject.Find("Dum").GetComponent<DumScripts>().Select_Mission_idx);
			
				Debug.Log("GameObject.Find(Dum).GetComponent<DumScripts>().Select_summissioninfo.boss_flag="+GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag);
				// boss_flag picks the boss panel and the boss clip here. The same flag makes OnGUI
				// draw the boss HP bar from MonsterObject_01 and makes CharNewSet choose
				// boss-sized monster models.
				if(GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0)
				{
					if(GameObject.Find("BattleUI_Boss_Panel") != null)
					{
						GameObject.Find("BattleUI_Boss_Panel").SetActive(true);
					}
					if(GameObject.Find("BattleUI_Stage_Panel") != null)
					{
						GameObject.Find("BattleUI_Stage_Panel").SetActive(false);
					}
					if(GameObject.Find("BattleUI_VS_Panel") != null)
					{
						GameObject.Find("BattleUI_VS_Panel").SetActive(false);
					}
					
					gameObject.animation.Play("Mission_Boss_creat_Camera");
				}
				else
				{
					if(GameObject.Find("BattleUI_Boss_Panel") != null)
					{
						GameObject.Find("BattleUI_Boss_Panel").SetActive(false);
					}
					
					if(GameObject.Find("BattleUI_Stage_Panel") != null)
					{
						GameObject.Find("BattleUI_Stage_Panel").SetActive(true);
					}
					
					if(GameObject.Find("BattleUI_VS_Panel") != null)
					{
						GameObject.Find("BattleUI_VS_Panel").SetActive(false);
					}
					
					gameObject.animation.Play("mon_creat_camera");
				}
			}
				
		 	
			//배틀 모드에 따른 몬스터와 캐릭터 셋팅.
			if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.MISSION_BATTLE)
			{
				// 몬스터는 니가 알아서 배치하겠지 몬스터 불러와! 인덱스에 맞추어 배치 해준다.
				// 문제는 배치 할 오브젝트를 더미에 빼놓은 후 로딩 하는건데. 어떻게 할까보냐.
				GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Start_Req_Net();
				
				// 스킬배치도 경우에 따라 초기화.
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_MyDecSelect_Req_Net();
	
	
				// 친구 셋팅.
				if( GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_id > 0 )
				{
					// A friend joins as party slot 3 only when frd_mon_id is positive. Its stats
					// come from Battle_Select_Fri_info, and HP, MAXHP and DrawHP all start at
					// frd_mon_hp.
					GameObject.Find("Main Camera").GetComponent<MainUi>().CharCreat(3, GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_id);
					GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_Fri.GetComponent<NomalChar>().char_stat.HP = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_hp;
					GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_Fri.GetComponent<NomalChar>().char_stat.MAXHP = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_hp;
					GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_Fri.GetComponent<NomalChar>().char_stat.DrawHP = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_hp;
					GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_Fri.GetComponent<NomalChar>().char_stat.ATT = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_att;
					GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_Fri.GetComponent<NomalChar>().char_stat.DEF = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_def;
					GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_Fri.GetComponent<NomalChar>().char_stat.Level = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_lv;
					GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_Fri.GetComponent<NomalChar>().char_stat.Type = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_type;
					// The name is prefixed with a label wrapped in NGUI color tags, where [ff0000]
					// starts red and [-] restores the previous color.
					GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_Fri.GetComponent<NomalChar>().char_stat.Name =  "[ff0000]친구[-]"+GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_nm;
				}
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.VS_BATTLE)
			{ 
				// The opponent's and the player's nicknames go to the VS labels before both decks
				// are requested and the VS battle is started with VS_Battle_Start(0).
				GameObject.Find("Label_Vs_nm").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().Att_User_NicName;
				GameObject.Find("Label_My_nm").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname;
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_AttDecSelect_Req_Net(GameObject.Find("Dum").GetComponent<DumScripts>().Att_account);
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_MyDecSelect_Req_Net();
				GameObject.Find("Dum").GetComponent<DumScripts>().VS_Battle_Start(0);
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.WIN_BATTLE)
			{ 
				// WIN_BATTLE repeats the label and deck setup of the VS branch but does not call
				// VS_Battle_Start.
				GameObject.Find("Label_Vs_nm").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().Att_User_NicName;
				GameObject.Find("Label_My_nm").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname;
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_AttDecSelect_Req_Net(GameObject.Find("Dum").GetComponent<DumScripts>().Att_account);
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_MyDecSelect_Req_Net();
			}

			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.DEFANCE_BATTLE)
			{
				// 스킬배치도 경우에 따라 초기화.
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_MyDecSelect_Req_Net();				
				// Defence requests the player's deck and then starts the defence battle
				// immediately.
				GameObject.Find("Dum").GetComponent<DumScripts>().DEFANCE_Battle_Start();
			}

			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.INFINITY_BATTLE)
			{
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Infinity_MyDecSelect_Req_Net();
				// An Infinity_id of 1 starts the tower fresh with INFINITY_Battle_Start(1, 0), and
				// any other value goes through INFINITY_Battle_Revival.
				if(GameObject.Find("Dum").GetComponent<DumScripts>().Infinity_id == 1)
				{
					GameObject.Find("Dum").GetComponent<DumScripts>().INFINITY_Battle_Start(1,0);
				}
				else
				{
					GameObject.Find("Dum").GetComponent<DumScripts>().INFINITY_Battle_Revival();
				}
			}
		}
		
		// Item_Buff_Set reads BATTLE_MODE, so it runs after the branches above have settled the
		// mode.
		Item_Buff_Set();
		
		// 몬스터의 정보.
		for(int i=0; i<DumScripts.Party_Cnt; i++)
		{
			// i의 위치에 따라 캐릭터의 스킬을 
			if(GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[i,1] < 0 )
			{
				// Skill buttons are shrunk to a scale of 0.0001 rather than deactivated, because
				// GameObject.Find ignores inactive objects and these buttons are looked up by name
				// later. Update restores slot 1 to scale 1 in tower mode. Slot i is hidden when
				// UserMon[i, 1] is negative.
				GameObject.Find("BattleUI_Char_"+i+"_Skill_0").transform.localScale = new Vector3(0.0001f,0.0001f,0.0001f);
			}
		}
		
		// 전투 개체가 없다면, 감춰놓는다.
		if(SubObject_00 == null)
		{
			// The same shrink applies to each party slot that is still null at this point, checked
			// separately for slots 0, 1, 2 and the friend slot 3.
			GameObject.Find("BattleUI_Char_0_Skill_0").transform.localScale = new Vector3(0.0001f,0.0001f,0.0001f);
		}
		
		if(SubObject_01 == null)
		{
			GameObject.Find("BattleUI_Char_1_Skill_0").transform.localScale = new Vector3(0.0001f,0.0001f,0.0001f);
		}

		if(SubObject_02 == null)
		{
			GameObject.Find("BattleUI_Char_2_Skill_0").transform.localScale = new Vector3(0.0001f,0.0001f,0.0001f);
		}
		
		if(SubObject_Fri == null)
		{
			GameObject.Find("BattleUI_Char_3_Skill_0").transform.localScale = new Vector3(0.0001f,0.0001f,0.0001f);
		}		
		
		// 색감효과 끄기.
		if(!GameObject.Find("Dum").GetComponent<DumScripts>().Option_Graphics_bool)
		{
			// Bloom follows Option_Graphics_bool each time Start runs, so a ReStart also picks up
			// a changed option.
			gameObject.GetComponent<BloomAndLensFlares>().enabled = false;
		}
		else
		{
			gameObject.GetComponent<BloomAndLensFlares>().enabled = true;
		}
		
	}
	
	/// <summary>
	/// Sets fog start and end distances, fog color and ambient light for map numbers 1 to 8, where
	/// 7 and 8 are identical. Any other number changes nothing and leaves the previous values in
	/// place. Colors are given as 0 to 255 channel values divided by 255, for example 204/255 is
	/// about 0.8.
	/// </summary>
	public void RanderFogSet(int Mapnum)
	{
		
		switch(Mapnum)
		{
		case 1:// 사막.
			RenderSettings.fogStartDistance = 1.85f;
			RenderSettings.fogEndDistance = 18.4f;
			RenderSettings.fogColor = new Color(67.0f/255.0f, 43.0f/255.0f, 0.0f/255.0f,1.0f/255.0f);
			RenderSettings.ambientLight = new Color(204.0f/255.0f, 183.0f/255.0f, 128.0f/255.0f,255.0f/255.0f);
		break;
		case 2:// 바다.
			RenderSettings.fogStartDistance = 4.5f;
			RenderSettings.fogEndDistance = 19.5f;
			RenderSettings.fogColor = new Color(0.0f/255.0f, 126.0f/255.0f, 202.0f/255.0f,255.0f/255.0f);
			RenderSettings.ambientLight = new Color(74.0f/255.0f, 164.0f/255.0f, 255.0f/255.0f,255.0f/255.0f);
		break;
		case 3:// 숲.
			RenderSettings.fogStartDistance = 10.5f;
			RenderSettings.fogEndDistance = 40.5f;
			RenderSettings.fogColor = new Color(58.0f/255.0f, 122.0f/255.0f, 58.0f/255.0f,255.0f/255.0f);
			RenderSettings.ambientLight = new Color(183.0f/255.0f, 183.0f/255.0f, 183.0f/255.0f,255.0f/255.0f);
			break;
		case 4:// 마을.
			RenderSettings.fogStartDistance = 4.5f;
			RenderSettings.fogEndDistance = 15.77f;
			RenderSettings.fogColor = new Color(0.0f/255.0f, 159.0f/255.0f, 255.0f/255.0f,255.0f/255.0f);
			RenderSettings.ambientLight = new Color(29.0f/255.0f, 22.0f/255.0f, 0.0f/255.0f,255.0f/255.0f);
			break;
		case 5:// 지하.
			RenderSettings.fogStartDistance = 3.5f;
			RenderSettings.fogEndDistance = 16.77f;
			RenderSettings.fogColor = new Color(78.0f/255.0f, 44.0f/255.0f, 0.0f/255.0f,255.0f/255.0f);
			RenderSettings.ambientLight = new Color(144.0f/255.0f, 144.0f/255.0f, 144/255.0f,255.0f/255.0f);
			break;
		case 6:// 눈.
			RenderSettings.fogStartDistance = 4.1f;
			RenderSettings.fogEndDistance = 14.78f;
			RenderSettings.fogColor = new Color(0.0f/255.0f, 77.0f/255.0f, 116.0f/255.0f,255.0f/255.0f);
			RenderSettings.ambientLight = new Color(42.0f/255.0f, 47.0f/255.0f, 110.0f/255.0f,255.0f/255.0f);
			break;
		case 7:// 아레나.
			RenderSettings.fogStartDistance = 8.1f;
			RenderSettings.fogEndDistance = 22.38f;
			RenderSettings.fogColor = new Color(70.0f/255.0f, 55.0f/255.0f, 0.0f/255.0f,255.0f/255.0f);
			RenderSettings.ambientLight = new Color(67.0f/255.0f, 67.0f/255.0f, 67.0f/255.0f,255.0f/255.0f);
			break;
		case 8:// 아레나.
			RenderSettings.fogStartDistance = 8.1f;
			RenderSettings.fogEndDistance = 22.38f;
			RenderSettings.fogColor = new Color(70.0f/255.0f, 55.0f/255.0f, 0.0f/255.0f,255.0f/255.0f);
			RenderSettings.ambientLight = new Color(67.0f/255.0f, 67.0f/255.0f, 67.0f/255.0f,255.0f/255.0f);
			break;
		}

	}
	
	
	//매 프레임 마다 처리하는 곳.
	void Update ()
	{
		// 게임 배틀의 플레이 상황에 따라 다른 UI. 혹 이펙트 출력은 어떨까 하네만. 배틀 테스트니까.
		
		// 게임이 시작하는 상황에서는 캐릭터를 렌덤한 위치에 배치하고 날기게 해준다. 그위에 UI 를 숨겨놓는다.
		// 1. 보스전 카메라 애니메이션.
		// 2.	미션, 아레나 카메라 애니메이션.
		if(gameObject.animation.IsPlaying("mon_creat_camera") || 
			gameObject.animation.IsPlaying("boss_01_att_01") ||
			gameObject.animation.IsPlaying("Mission_Boss_creat_Camera")||
			gameObject.animation.IsPlaying("Battle_Start_Def_CharCreat") ||
			gameObject.animation.IsPlaying("Win_camera") || 
			gameObject.animation.IsPlaying("Infinity_Mon_CreatCamera") )
		{
			//-------------------------
			// 보스, arena, 미션.
			
			
			
			//패널에 숨어있도록 한다.
			if( GameObject.Find("BattleUI_Boss_Panel") != null )
			{
				// While any of the six listed camera clips plays, each battle panel is faded to
				// alpha 0 instead of being deactivated. The same GameObject.Find lookups therefore
				// still succeed when the else branch fades them back to 1. This clip list must
				// stay in step with the one before queue dispatch at the end of Update.
				GameObject.Find("BattleUI_Boss_Panel").GetComponent<UIPanel>().alpha = 0.0f;
			}
			
			if(GameObject.Find("BattleUI_Panel") != null)
			{
				GameObject.Find("BattleUI_Panel").GetComponent<UIPanel>().alpha = 0.0f;
			}
			
			if(GameObject.Find("BattleUI_Stage_Panel") != null)
			{
				GameObject.Find("BattleUI_Stage_Panel").GetComponent<UIPanel>().alpha = 0.0f;
			}
			
			if(GameObject.Find("BattleUI_VS_Panel") != null)
			{
				GameObject.Find("BattleUI_VS_Panel").GetComponent<UIPanel>().alpha = 0.0f;
			}

			
			//카메라를 픽사해놓고. 배경의 안개 효과를 주어 카메라의 시야를 제한한다.
			camera.fieldOfView = 35f;
			// These camera and fog values are written on every frame the clip plays, so during the
			// clip they override the distances set by Start and RanderFogSet.
			camera.farClipPlane = 35f;
			camera.nearClipPlane = 2f;
			
			
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 30.1f;
			
			// 쿨타임을 초기화 시키고. 캐릭이 배치 되었다는 가정을 한다.
			// 배치 전의 오브젝트는 어케 효과적으로 표현 할 수 있을까.
			float tmpCoolTime = 0.5f;
			
			// 카메라 배치.
			if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_BATTLE || GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_TRE_BATTLE)
			{
				// VS modes pin the camera to a fixed pose. The 1024x768 size, the only 4:3 screen
				// handled here, widens the field of view from 50 to 60.
				camera.fieldOfView = 50f;
				transform.position = new Vector3(-3.284894f, 1.842584f, 0.4701766f);
				transform.eulerAngles = new Vector3(21.88113f, 92.42593f, 1.752142f);
				
				if( Screen.width == 1024 && Screen.height == 768 )
				{
					camera.fieldOfView = 60f;
				}
			}
			// 무한의 탑.
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE)
			{
				camera.fieldOfView = 50f;
				transform.position = new Vector3(-1.481241f, 0.5579237f,3.756194f);
				transform.eulerAngles = new Vector3(356.4685f, 155.8548f,0.242f);
				camera.nearClipPlane = 1f;
				// The tower pauses combatants with a cooldown of 2 instead of 0.5 and uses a
				// nearer clip plane of 1.
				tmpCoolTime = 2f;
			}
			// 인게임
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.DEFANCE_BATTLE)
			{
				camera.fieldOfView = 30f;
				transform.position = new Vector3(0.2340634f, 2.137799f,5.729134f);
				transform.eulerAngles = new Vector3(17.00453f, 183.1176f,1.757801f);
				
				if( Screen.width == 1024 && Screen.height == 768 )
				{
					camera.fieldOfView = 36f;
					transform.position = new Vector3(-3.06f, 2.87233f,5.07f);
				}
			}
			
			// On each frame of the clip, every combatant gets the cooldown chosen above and
			// skillTime_stopBool set to true, which pauses its skills. Anyone who is not dead, not
			// collapsed and not already playing std is forced back to STD_STATE with
			// WAIT_SKILL_NULL. The IsPlaying("std") test keeps std from restarting on every frame.
			foreach(GameObject charobj in myList)
			{
				// 모든 오브젝트는 쿨타임을 셋팅하고 자동전투를 진행을 멈추도록 한다.	
				charobj.GetComponent<NomalChar>().CoolTime = tmpCoolTime;
				charobj.GetComponent<NomalChar>().skillTime_stopBool = true;
				
				//보스의 pp 초기화.
				if(charobj.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.DEAD_STATE &&
					charobj.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE &&
					!charobj.animation.IsPlaying("std"))
				{			
					charobj.GetComponent<NomalChar>().GameState = ( int )NomalChar.BATTLE_STATE.STD_STATE;
					charobj.GetComponent<NomalChar>().GameWaitState = ( int )NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
					charobj.animation.Play("std");
				}
			}
			
		}
		else
		{
			//-----------------------
			// 보스, arena, 미션.
			
			//패널을 배치시킨다.
			if( GameObject.Find("BattleUI_Boss_Panel") != null )
			{
				// Outside the clips the panels are shown again, and the loop below clears
				// skillTime_stopBool so combat resumes.
				GameObject.Find("BattleUI_Boss_Panel").GetComponent<UIPanel>().alpha = 1.0f;
			}
			
			if(GameObject.Find("BattleUI_Panel") != null)
			{
				GameObject.Find("BattleUI_Panel").GetComponent<UIPanel>().alpha = 1.0f;
			}
			
			if(GameObject.Find("BattleUI_Stage_Panel") != null)
			{
				GameObject.Find("BattleUI_Stage_Panel").GetComponent<UIPanel>().alpha = 1.0f;
			}
			
			if(GameObject.Find("BattleUI_VS_Panel") != null)
			{
				GameObject.Find("BattleUI_VS_Panel").GetComponent<UIPanel>().alpha = 1.0f;
			}
			
			
			// 오브젝트를 배치시킨다. 하지만 오브젝트의 AI 는 정지 시켜 놓는다.
			// 쿨타임도 초기화 시켜준다.
			foreach(GameObject charobj in myList)
			{
				charobj.GetComponent<NomalChar>().skillTime_stopBool = false;

			}
		
			// A boss fight always uses the narrow-angle boss view. Otherwise, camera_side_bool set
			// to false picks a per-mode view and true picks the fixed close-up. Every branch
			// rewrites the pose on each frame, so a pose set elsewhere does not last.
			if(BATTLE_MODE == ( int )BATTLE_STATE.BOSS_BATTLE)
			{
				//보스 카메라 배치.
				GetComponent<Camera>().fieldOfView = 11.1f;
				GetComponent<Camera>().farClipPlane = 35f;
				GetComponent<Camera>().nearClipPlane = 8.83f;
				
				
				RenderSettings.fogStartDistance = 7.1f;
				RenderSettings.fogEndDistance = 30.1f;
				
				transform.position = new Vector3(-0.8521799f, 0.4421604f, 12.53329f);
				transform.eulerAngles = new Vector3(357.0287f, 176.5943f, 359.6634f);
				
				if( Screen.width == 1024 && Screen.height == 768 )
				{
					GetComponent<Camera>().fieldOfView = 14f;
					transform.position = new Vector3(-0.68f, 0.4421604f, 12.53329f);
				}
			}
			else if(!camera_side_bool)
			{
				// 보스전이나 무한의 탑이 아니라면 로테이션 함.
				if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_BATTLE || GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_TRE_BATTLE)
				{
					GetComponent<Camera>().fieldOfView = 50f;
					transform.position = new Vector3(-3.284894f, 1.842584f, 0.4701766f);
					transform.eulerAngles = new Vector3(21.88113f, 92.42593f, 1.752142f);
					
					if( Screen.width == 1024 && Screen.height == 768 )
					{
						GetComponent<Camera>().fieldOfView = 60f;
					}
				}
				// 무한의 탑.
				else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE)
				{
					gameObject.camera.fieldOfView = 50f;
					transform.position = new Vector3(-1.481241f, 0.5579237f,3.756194f);
					transform.eulerAngles = new Vector3(356.4685f, 155.8548f,0.242f);
					gameObject.camera.nearClipPlane = 1f;
				}
				// 인게임
				else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.DEFANCE_BATTLE)
				{
					gameObject.camera.fieldOfView = 30f;
					transform.position = new Vector3(0.2340634f, 2.137799f,5.729134f);
					transform.eulerAngles = new Vector3(17.00453f, 183.1176f,1.757801f);
					
					if( Screen.width == 1024 && Screen.height == 768 )
					{
						gameObject.camera.fieldOfView = 36f;
					}
				}
				// 미션 스테이지.
				else if(GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0)
				{

					// A mission with boss_flag set reuses the boss fight's camera, clip planes and
					// fog distances.
					GetComponent<Camera>().fieldOfView = 11.1f;
					GetComponent<Camera>().farClipPlane = 35f;
					GetComponent<Camera>().nearClipPlane = 8.83f;
					RenderSettings.fogStartDistance = 7.1f;
					RenderSettings.fogEndDistance = 30.1f;
					
					transform.position = new Vector3(-0.8521799f, 0.4421604f, 12.53329f);
					transform.eulerAngles = new Vector3(357.0287f, 176.5943f, 359.6634f);
					
					if( Screen.width == 1024 && Screen.height == 768 )
					{
						GetComponent<Camera>().fieldOfView = 14f;
						transform.position = new Vector3(-0.68f, 0.4421604f, 12.53329f);
					}

				}
				else
				{
					gameObject.camera.fieldOfView = 30f;
					transform.position = new Vector3(-3.423249f, 2.87233f,4.869591f);
					transform.eulerAngles = new Vector3(25.39586f, 144.3089f,355.4645f);
					
					if( Screen.width == 1024 && Screen.height == 768 )
					{
						gameObject.camera.fieldOfView = 36f;
						transform.position = new Vector3(-3.06f, 2.87233f,5.07f);
					}
				}
			}
			else
			{
				// 눈꼽 배틀 카메라 로테이션.
				// 적자신의 포지션을 정면에서 EWS 클로즈 업 해줌.
				gameObject.camera.fieldOfView = 50f;
				// The close-up pose applies whenever camera_side_bool is true outside a boss
				// fight, for example during BOSS_START before MonStart runs.
				transform.position = new Vector3(0.12f, 1.7f,3.84f);
				transform.eulerAngles = new Vector3(24.64f, 182.62f,1.199953f);
			}
			
		}
						
		// 몬스머건 캐릭터건, 게임이 끝났는지 체크.
		for(int g=0; g<myList.Count; g++)
		{
			// Collapsed monsters are taken out of myList, and g-- revisits the index that the next
			// element shifts into. The monster object is not destroyed here, and the two scans
			// below drop queue entries that carry its name.
			GameObject charobj = (GameObject)myList[g];
			
			if(charobj.GetComponent<NomalChar>().MonsterBool)
			{
			  // 적의 각각 위치에 따라 적의 위치를 이동.
				if(charobj.GetComponent<NomalChar>().GameState == ( int )NomalChar.BATTLE_STATE.COP_STATE)
				{
					myList.RemoveAt(g);
					g--;
					
					// 몬스터를 지울 때 몬스터에 대항하던 스킬 키즈된거 모두 제거 해주던가, 몬스터 스킬이 선행되도록 한다.
					
					// Action
					for(int i=0; i<ActionQueue.Count; i++)
					{
						string tmpactstr = ( string )ActionQueue[i];
						if(charobj.name == tmpactstr)
						{
							ActionQueue.RemoveAt(i);
						}
					}
					
					// Skill
					for(int i=0; i<SkillQueue.Count; i++)
					{
						string tmpskistr = ( string )SkillQueue[i];
						if(charobj.name == tmpskistr)
						{
							SkillQueue.RemoveAt(i);
						}
					}
				}
			}
		}
		
		// win_bool becomes true if any non-monster in myList is not collapsed, meaning the party
		// still has someone standing.
		bool win_bool = false;
		for(int s=0; s<myList.Count; s++)
		{
			GameObject charobj = (GameObject)myList[s];
			
			if(!charobj.GetComponent<NomalChar>().MonsterBool)
			{
				// 캐릭터의 경우 HP 가 0 인 캐릭터는 지운다.
				if(charobj.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE)
				{
					// 살아있는 캐릭터가 있다.
					win_bool = true;
				}
				
				// 무한의 탑일 경우.
				if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.INFINITY_BATTLE &&
					charobj.GetComponent<NomalChar>().GameState == ( int )NomalChar.BATTLE_STATE.COP_STATE)
				{
					// Only in tower mode are collapsed characters removed and destroyed, which
					// frees slot 1 for Infinity_Char_ReSet. In other modes they stay in myList
					// with COP_STATE.
					myList.RemoveAt(s);
					s--;
					
										// 몬스터를 지울 때 몬스터에 대항하던 스킬 키즈된거 모두 제거 해주던가, 몬스터 스킬이 선행되도록 한다.
					
					// Action
					for(int i=0; i<ActionQueue.Count; i++)
					{
						string tmpactstr = ( string )ActionQueue[i];
						if(charobj.name == tmpactstr)
						{
							ActionQueue.RemoveAt(i);
						}
					}
					
					// Skill
					for(int i=0; i<SkillQueue.Count; i++)
					{
						string tmpskistr = ( string )SkillQueue[i];
						if(charobj.name == tmpskistr)
						{
							SkillQueue.RemoveAt(i);
						}
					}
					
					// Destroy takes effect at the end of the frame, after the object has already
					// left myList and the queues.
					GameObject.Destroy(charobj);
				}
			}
		}
		
		// 게임 종료.
		
		// 게임 종료, 캐릭터몬스 상관 없이 종료.
		// 게임배틀 카메라 애니메이션중일 땐 적용 X.
		if(gameObject.animation.isPlaying)
		{
			// Any animation on the camera, not only the listed clips, postpones the result checks
			// and queue dispatch. Every result branch plays Win_camera and moves BATTLE_MODE to
			// WIN_BATTLE or LOSE_BATTLE, so each result is reported once.
			return;
		}
		// This is a loss in a non-boss fight, chosen by BATTLE_MODE_DMS. VS, VS_TRE and defence
		// report false to their end calls. Each branch sets LOSE_BATTLE, plays Win_camera and
		// empties both queues, except the tower, which may continue.
		if(win_bool == false && BATTLE_MODE == ( int )BATTLE_STATE.MISSION_BATTLE)
		{
			// 게임 종료후 승리 포즈.
			if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_BATTLE)
			{
				GameObject.Find("Dum").GetComponent<DumScripts>().VS_Battle_End(false);
				BATTLE_MODE = ( int )BATTLE_STATE.LOSE_BATTLE;
				
				gameObject.animation.Play("Win_camera");
				// 애니메이션이 변경 될 때는 캐릭터몬스터 큐 다 캔슬
				
				int Queue_Count = ActionQueue.Count;

				ActionQueue.RemoveRange(0,Queue_Count);
				Queue_Count = SkillQueue.Count;

				SkillQueue.RemoveRange(0,Queue_Count);
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_TRE_BATTLE)
			{
				GameObject.Find("Dum").GetComponent<DumScripts>().VS_TRE_Battle_End(false, 0);
				BATTLE_MODE = ( int )BATTLE_STATE.LOSE_BATTLE;
				
				gameObject.animation.Play("Win_camera");
				// 애니메이션이 변경 될 때는 캐릭터몬스터 큐 다 캔슬
				
				int Queue_Count = ActionQueue.Count;

				ActionQueue.RemoveRange(0,Queue_Count);
				Queue_Count = SkillQueue.Count;

				SkillQueue.RemoveRange(0,Queue_Count);
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.DEFANCE_BATTLE)
			{
				GameObject.Find("Dum").GetComponent<DumScripts>().DEFANCE_Battle_End(false);
				BATTLE_MODE = ( int )BATTLE_STATE.LOSE_BATTLE;
				
				gameObject.animation.Play("Win_camera");
				int Queue_Count = ActionQueue.Count;
				ActionQueue.RemoveRange(0,Queue_Count);
				Queue_Count = SkillQueue.Count;
				SkillQueue.RemoveRange(0,Queue_Count);
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.INFINITY_BATTLE)
			{
				// The tower continues with the next character from Infinity_charArr. A result of 0
				// means none remained, so the run ends with INFINITY_Battle_End.
				int tmpadd = Infinity_Char_ReSet( 0 );
				
				if(tmpadd == 0)
				{
					GameObject.Find("Dum").GetComponent<DumScripts>().INFINITY_Battle_End(false, 0, 0, 2, 0);
					BATTLE_MODE = ( int )BATTLE_STATE.LOSE_BATTLE;
				
					gameObject.animation.Play("Win_camera");
				
					int Queue_Count = ActionQueue.Count;

					ActionQueue.RemoveRange(0,Queue_Count);
					Queue_Count = SkillQueue.Count;

					SkillQueue.RemoveRange(0,Queue_Count);
				}
				else
				{
					// 끝나지 않아 다시 배틀 시작.
					BATTLE_MODE = ( int )BATTLE_STATE.MISSION_BATTLE;
					
					// 대기중인 몬스터 스킬 제거, 적 행동 제거.
					int Queue_Count = ActionQueue.Count;

					ActionQueue.RemoveRange(0,Queue_Count);
					Queue_Count = SkillQueue.Count;

					SkillQueue.RemoveRange(0,Queue_Count);
					
					// 캐릭터 UI 해제
					GameObject.Find("BattleUI_Char_1_Skill_0").transform.localScale = new Vector3(1.0f,1.0f,1.0f);
				
					// The slot-1 skill button has just been restored to full scale. The new slot-1
					// character is set standing with WAIT_SKILL_NULL and then gets CoolTimeSet.
					GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().GameState = (int)NomalChar.BATTLE_STATE.STD_STATE;		
					GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().GameWaitState = ( int )NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
					GameObject.Find("Main Camera").GetComponent<MainUi>().SubObject_01.GetComponent<NomalChar>().CoolTimeSet();
				}
				
			}
			else// 캐릭이 졌을경우.
			{
				// 포기파산 요청.
				GameObject.Find("Dum").GetComponent<DumScripts>().SubMission_comp_degree_Tmp = 0;
				// A failed mission reports a completion degree of 0 and a third of the mission's
				// gold and exp, using integer division, so mis_gold 100 gives 33.
				int Select_summissioninfo_gold = GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.mis_gold/3;
				int Select_summissioninfo_exp = GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.mis_exp/3;
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Fail_Select_Net_Req( Select_summissioninfo_gold, Select_summissioninfo_exp);
				
				BATTLE_MODE = ( int )BATTLE_STATE.LOSE_BATTLE;
				gameObject.animation.Play("Win_camera");
				
				int Queue_Count = ActionQueue.Count;

				ActionQueue.RemoveRange(0,Queue_Count);
				Queue_Count = SkillQueue.Count;

				SkillQueue.RemoveRange(0,Queue_Count);
			}
			
		}
		else if(win_bool == false && BATTLE_MODE == ( int )BATTLE_STATE.BOSS_BATTLE)
		{
			// Boss loss sends the remaining boss HP only when BATTLE_MODE_DMS is BOSS_START. It
			// goes to WorldBossResult_Req_Net for a world boss and to Boss_Update otherwise.
			BATTLE_MODE = ( int )BATTLE_STATE.LOSE_BATTLE;
			gameObject.animation.Play("Win_camera");
			int Queue_Count = ActionQueue.Count;
			ActionQueue.RemoveRange(0,Queue_Count);
			Queue_Count = SkillQueue.Count;
			SkillQueue.RemoveRange(0,Queue_Count);
			
			// HP 고갈시 보스에 반영
			if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.BOSS_START)
			{
				
				// 월드 보스라면.
				if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_BOSS_MODE_WBS == (int)DumScripts.BATTLE_BOSS_STATE_WBS.WORLD_BOSS)
				{
					
					// World boss mode reports the boss's remaining HP
					// on a loss. The victory branch below reports 0.
					GameObject.Find("Dum").GetComponent<DumScripts>().WorldBossResult_Req_Net(
					GameObject.Find("Dum").GetComponent<DumScripts>().WorldBoss_id, GameObject.Find("Dum").GetComponent<DumScripts>().Boss_id, ( int )MonsterObject_00.GetComponent<NomalChar>().char_stat.HP);
	
				}
				else
				{
					// Non-world bosses store their remaining HP, truncated to int, through
					// Boss_Update on both a loss and a win.
					int boss_m_int = ( int )MonsterObject_00.GetComponent<NomalChar>().char_stat.HP;
					GameObject.Find("Dum").GetComponent<DumScripts>().Boss_Update(boss_m_int);
				}
			}
			
		}
		
		// monsterStanding becomes true while any monster in myList is not collapsed. When no monster is
		// standing, the current mission or boss fight is won.
		bool monsterStanding = false;
		foreach(GameObject charobj in myList)
		{
			if(charobj.GetComponent<NomalChar>().MonsterBool)
			{
				if(charobj.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE)
				{
					monsterStanding = true;
				}
			}
		}
		
		// 게임 종료 보스 앤 미션.
		if(BATTLE_MODE == ( int )BATTLE_STATE.MISSION_BATTLE && monsterStanding == false)
		{
			// This is a victory in a non-boss fight. Both queues are cleared before any result
			// call, so no pending turn runs during Win_camera.
			BATTLE_MODE = ( int )BATTLE_STATE.WIN_BATTLE;
			gameObject.animation.Play("Win_camera");
			int Queue_Count = ActionQueue.Count;
			ActionQueue.RemoveRange(0,Queue_Count);
			Queue_Count = SkillQueue.Count;
			SkillQueue.RemoveRange(0,Queue_Count);
			
				// 게임 종료후 승리 포즈.
			if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_BATTLE)
			{
				// VS, VS_TRE and defence pass true where their loss calls passed false. The tower
				// call differs from its loss call only in the fourth argument, 1 instead of 2.
				GameObject.Find("Dum").GetComponent<DumScripts>().VS_Battle_End(true);
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_TRE_BATTLE)
			{
				GameObject.Find("Dum").GetComponent<DumScripts>().VS_TRE_Battle_End(true, 0);
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.DEFANCE_BATTLE)
			{
				GameObject.Find("Dum").GetComponent<DumScripts>().DEFANCE_Battle_End(true);
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.INFINITY_BATTLE)
			{
				GameObject.Find("Dum").GetComponent<DumScripts>().INFINITY_Battle_End(false,0, 0, 1, 0);
			}
			else
			{
				// The mission grade compares the summed HP of surviving characters with their
				// summed MAXHP, all as int, and collapsed characters count in neither sum. For a
				// MAXHP sum of 900 the thresholds are 600 and 450, so HP 700 gives 3, 500 gives 2
				// and 400 gives 1. Max_sum_HP*2 is computed before the division, so 2/3 does not
				// truncate to 0.
				int cur_sum_HP = 0;
				int Max_sum_HP = 0;
				foreach(GameObject charobj in myList)
				{
					if(!charobj.GetComponent<NomalChar>().MonsterBool)
					{
						if(charobj.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE)
						{
							charobj.GetComponent<NomalChar>().GameWaitState = (int)NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
							
							cur_sum_HP = cur_sum_HP+ ( int )charobj.GetComponent<NomalChar>().char_stat.HP;
							Max_sum_HP = Max_sum_HP+ ( int )charobj.GetComponent<NomalChar>().char_stat.MAXHP;;
						}
					}
				}
				
				if(cur_sum_HP> (Max_sum_HP*2/3))
				{
					GameObject.Find("Dum").GetComponent<DumScripts>().SubMission_comp_degree_Tmp = 3;
				}
				else if(cur_sum_HP> (Max_sum_HP/2) )
				{
					GameObject.Find("Dum").GetComponent<DumScripts>().SubMission_comp_degree_Tmp = 2;
				}
				else
				{
					GameObject.Find("Dum").GetComponent<DumScripts>().SubMission_comp_degree_Tmp = 1;
				}
				
				// 클리어. 결과창.
				GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Clear_PopUp("Clear");
			}	
			
		}
		else if(BATTLE_MODE == ( int )BATTLE_STATE.BOSS_BATTLE && monsterStanding == false)
		{
			// A boss win reports 0 HP for a world boss. A regular boss sends its current HP
			// through Boss_Update, as on a loss.
			BATTLE_MODE = ( int )BATTLE_STATE.WIN_BATTLE;
			gameObject.animation.Play("Win_camera");
			int Queue_Count = ActionQueue.Count;
			ActionQueue.RemoveRange(0,Queue_Count);
			Queue_Count = SkillQueue.Count;
			SkillQueue.RemoveRange(0,Queue_Count);
			
			// HP 고갈시 보스에 반영
			if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.BOSS_START)
			{
				// 월드 보스라면.
				if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_BOSS_MODE_WBS == (int)DumScripts.BATTLE_BOSS_STATE_WBS.WORLD_BOSS)
				{
					
					GameObject.Find("Dum").GetComponent<DumScripts>().WorldBossResult_Req_Net(
					GameObject.Find("Dum").GetComponent<DumScripts>().WorldBoss_id, GameObject.Find("Dum").GetComponent<DumScripts>().Boss_id, 0);
				}
				else
				{
					int boss_m_int = ( int )MonsterObject_00.GetComponent<NomalChar>().char_stat.HP;
					GameObject.Find("Dum").GetComponent<DumScripts>().Boss_Update(boss_m_int);
				}
				
			}
		}
		
		
		
		// UI를 숨기고 거리에 맞추어 멈칫 멈칫 소리와 함께 캐릭터들이 제 위치로 이동한다.
		if(gameObject.animation.IsPlaying("mon_creat_camera") || 
			gameObject.animation.IsPlaying("boss_01_att_01") ||
			gameObject.animation.IsPlaying("Mission_Boss_creat_Camera")||
			gameObject.animation.IsPlaying("Battle_Start_Def_CharCreat") ||
			gameObject.animation.IsPlaying("Win_camera") ||
			gameObject.animation.IsPlaying("Infinity_Mon_CreatCamera")
			 )
		{
			
		}
		else
		{
			//전투 행동 순서 y큐를 실행한다.
			if(SkillQueue.Count> 0)
			{
				// SkillQueue has priority: while it holds anything, ActionQueue waits. At most one
				// entry is started or dropped per frame.
				string st = ( string )SkillQueue[0];//현재 스킬을 실행할 세력을 찾는다.
				
				//모든 세력이 멈춰있는 상태에서
				bool CharWait_bool = false;
	
				// CharWait_bool ends true if any combatant is outside STD_STATE and COP_STATE,
				// unbuffed and at WAIT_SKILL_NULL, meaning someone is mid-action. The break keeps
				// it true, and nothing starts on that frame.
				foreach(GameObject charobj in myList)
				{
					if(charobj.GetComponent<NomalChar>().GameState == ( int )NomalChar.BATTLE_STATE.STD_STATE ||
						charobj.GetComponent<NomalChar>().GameState == ( int )NomalChar.BATTLE_STATE.COP_STATE ||
						charobj.GetComponent<NomalChar>().Char_Buff.Buff_Bool ||
						charobj.GetComponent<NomalChar>().GameWaitState != ( int )NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL)
					{
						CharWait_bool = false;
					}
					else
					{
						CharWait_bool = true;
						break;
					}
				}
			
				// 스킬 발동되야할 캐릭터의 버프 or 디버프 or 사망상태만 발동 불가능. 
				
				if(!CharWait_bool)
				{
	
					// A head entry whose owner is buffed, collapsed or dead is dropped and its
					// wait state reset. If the owner is alive but not playing std, the entry stays
					// at the head and is retried next frame, holding back everything behind it.
					if(GameObject.Find(st).GetComponent<NomalChar>().Char_Buff.Buff_Bool ||
						GameObject.Find(st).GetComponent<NomalChar>().GameState == ( int )NomalChar.BATTLE_STATE.COP_STATE|| 
						GameObject.Find(st).GetComponent<NomalChar>().GameState == ( int )NomalChar.BATTLE_STATE.DEAD_STATE )
					{
						GameObject.Find(st).GetComponent<NomalChar>().GameWaitState = ( int )NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
						SkillQueue.RemoveAt(0);
						
					}
					else if(GameObject.Find(st).animation.IsPlaying("std"))
					{
						// The order is fixed: the wait state and ATT_BuTTon_bool are set,
						// SkillAction adjusts the skill timers of the caster's whole side, the
						// skill starts, and only then is the entry removed.
						GameObject.Find(st).GetComponent<NomalChar>().GameWaitState = ( int )NomalChar.BATTLE_WAIT_STATE.WAIT_ANI_START;
						GameObject.Find(st).GetComponent<NomalChar>().ATT_BuTTon_bool = false;
						
						SkillAction(GameObject.Find(st).name);
						
						
						GameObject.Find(st).GetComponent<NomalChar>().Skill_Cur_Start();
						GameObject.Find(st).GetComponent<NomalChar>().SkillActionStart();
					
						SkillQueue.RemoveAt(0);	
					}
				}
			
			}
			else if(ActionQueue.Count > 0)
			{
				string st = ( string )ActionQueue[0];
	
				//모든 세력이 멈춰있는 상태에서
				bool CharWait_bool = false;
	
				foreach(GameObject charobj in myList)
				{
					if(charobj.GetComponent<NomalChar>().GameState == ( int )NomalChar.BATTLE_STATE.STD_STATE ||
						charobj.GetComponent<NomalChar>().GameState == ( int )NomalChar.BATTLE_STATE.COP_STATE ||
						charobj.GetComponent<NomalChar>().Char_Buff.Buff_Bool ||
						charobj.GetComponent<NomalChar>().GameWaitState != ( int )NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL)
					{
						CharWait_bool = false;
					}
					else
					{
						CharWait_bool = true;
						break;
					}
				}
				
				// 스킬 발동되야할 캐릭터의 버프 or 디버프 or 사망상태만 발동 불가능. 
				if(!CharWait_bool)
				{
					if(GameObject.Find(st).GetComponent<NomalChar>().Char_Buff.Buff_Bool || 
						GameObject.Find(st).GetComponent<NomalChar>().GameState == ( int )NomalChar.BATTLE_STATE.COP_STATE|| 
						GameObject.Find(st).GetComponent<NomalChar>().GameState == ( int )NomalChar.BATTLE_STATE.DEAD_STATE )
					{
						GameObject.Find(st).GetComponent<NomalChar>().GameWaitState = ( int )NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
						ActionQueue.RemoveAt(0);
					
					}
					else if(GameObject.Find(st).animation.IsPlaying("std"))
					{
						// A normal action needs only ActionStart and leaves the side's skill
						// timers alone.
						GameObject.Find(st).GetComponent<NomalChar>().ActionStart();
						ActionQueue.RemoveAt(0);
					}
				}
			}
			
		}
		
	}
	
	public void AddItem()
	{
		// Each reward is instantiated as a child of HGrid with identity local rotation, scale 1
		// and position 0. UIGrid.Reposition then lays out all children, so the zero position is
		// only a starting value.
		Transform spawn_sword =  (Transform)Instantiate(Item, 
	                                    new Vector3(0, 0, 0),
	                                    Quaternion.identity);
										
		// 플레이어에 이펙트를 전송하고 회전 동기화.
		spawn_sword.parent = GameObject.Find("HGrid").transform;
		
		// 회전 초기화, 위치는 0.이지 ? 상대적인데.
		// 크기 조절 .
		spawn_sword.localScale     =  new Vector3(1.0f, 1.0f, 1.0f);
		spawn_sword.localRotation  = Quaternion.identity;
		
		// uicenterOntruns 에서 다하니께 ㅋ
		spawn_sword.localPosition  = new Vector3(0, 0, 0);
		
		// ~~ 오브젝트를 재배치 하라고 명령을 내리는 함수.
		GameObject.Find("HGrid").GetComponent<UIGrid>().Reposition();	
	}
	
	
	/// <summary>
	/// Forwards the speed to every object in myList, collapsed ones included.
	/// </summary>
	public void AnimationAllSpeedSet(float speedval)
	{
		foreach(GameObject charobj in myList)
		{
			charobj.GetComponent<NomalChar>().AnimationSpeedSet(speedval);
		}
	}
	
	
	public void Item_Buff_Set()
	{
		// Both branches copy the saved 2X and Auto flags. Outside a running mission, the HP and
		// Att items are also cleared and their objects deactivated, after which GameObject.Find
		// returns null for them, hence the null checks further down.
		if(BATTLE_MODE == ( int )BATTLE_STATE.MISSION_BATTLE &&
			GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE)
		{
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_2X = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Save_Item_2X;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Auto = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Save_Item_Auto;
		}
		else
		{
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_2X = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Save_Item_2X;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Auto = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Save_Item_Auto;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_HP = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Att = false;
		
			if(GameObject.Find("Item_HP") != null) GameObject.Find("Item_HP").SetActive( false );
			if(GameObject.Find("Item_Att") != null) GameObject.Find("Item_Att").SetActive( false );
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_2X)
		{
			// Item_2X and Item_Auto are used without a null check, so those two objects must be
			// active in every mode.
			GameObject.Find("Item_2X").GetComponent<UICheckbox>().isChecked = true;
		}
		else
		{
			GameObject.Find("Item_2X").GetComponent<UICheckbox>().isChecked = false;
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Auto)
		{
			GameObject.Find("Item_Auto").GetComponent<UICheckbox>().isChecked = true;
		}
		else
		{
			GameObject.Find("Item_Auto").GetComponent<UICheckbox>().isChecked = false;
		}
		
		if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_HP)
		{
			if(GameObject.Find("Item_HP") != null)
			{
				GameObject.Find("Item_HP").GetComponent<UICheckbox>().isChecked = true;
			}
		}
		else
		{
			if(GameObject.Find("Item_HP") !=null)
			{
				GameObject.Find("Item_HP").GetComponent<UICheckbox>().isChecked = false;
			}
		}
	
		if(GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Att)
		{

		}
		else
		{
			// Without the Att item, its background and icon are greyed and set to half alpha. The
			// owned case changes nothing here.
			if(GameObject.Find("Item_Att") !=null)
			{
				GameObject.Find("Item_Att").transform.FindChild("Sprite_Att_BG").GetComponent<UISprite>().color = Color.gray;
				GameObject.Find("Item_Att").transform.FindChild("Sprite_Att_Icon").GetComponent<UISprite>().color = Color.gray;
				GameObject.Find("Item_Att").transform.FindChild("Sprite_Att_BG").GetComponent<UISprite>().alpha = 0.5f;
				GameObject.Find("Item_Att").transform.FindChild("Sprite_Att_Icon").GetComponent<UISprite>().alpha = 0.5f;
			}
		}
	}
	
	
	public void StartBossEff()
	{
		// The effect spot matches the ground position where MonStart places the boss.
		StartEff(new Vector3(-0.07403421f, 0f, -1.365755f));
	}
	
	public void StartEff(Vector3 vt3)
	{
		Transform spawn_sword =  (Transform)Instantiate(Start_Eff, 
	                                    vt3,
	                                    Quaternion.identity);
		Destroy( spawn_sword.gameObject, 5f);
	}
	
	
	// 써야해 번들로드 오브젝트.
	public GameObject BundleRoad(string monname)
	{
		// Model loading is delegated to DumScripts.BundleRoad, and CharNewSet uses it for every
		// model.
		return	GameObject.Find("Dum").GetComponent<DumScripts>().BundleRoad(monname);
	}
	
	public GameObject CharNewSet( GameObject tempGO, int flag, bool MonsterBool )
	{
		// flag is the model index, such as a mon_id. Each listed index maps to one bundle name,
		// and any unlisted index falls back to "Hornbear". The index is stored as
		// char_stat.CharIndex at the end.
		switch(flag)
		{		
		case 14:
			tempGO = BundleRoad("Dracan");
		break;
		case 114:
			tempGO = BundleRoad("dragon");
		break;
		case 47:
			tempGO = BundleRoad("ghost");
		break;
		case 3:
			tempGO = BundleRoad("SkeWar");
		break;
		case 1:
			tempGO = BundleRoad("SkeWar_B");
		break;
		case 7:
			tempGO = BundleRoad("Trol");
		break;
		case 12:
			tempGO = BundleRoad("Sou");
		break;
		case 51:
			tempGO = BundleRoad("Can");
		break;
		case 99:
			tempGO = BundleRoad("charwoman");
		break;
		case 39:
			tempGO = BundleRoad("Pirate");
		break;
		case 134:
			tempGO = BundleRoad("Imp");
		break;
		case 50:
			tempGO = BundleRoad("Ant");
		break;
		case 117:
			tempGO = BundleRoad("OgrMinWar");
		break;
		case 21:
			tempGO = BundleRoad("Hornbear");
		break;
		case 4:
			tempGO = BundleRoad("UruGla");
		break;
		case 15:
			tempGO = BundleRoad("WilBan");
		break;
		case 125:
			tempGO = BundleRoad("HelJa");
		break;
		case 28:
			tempGO = BundleRoad("HumStaWar");
		break;
		case 29:
			tempGO = BundleRoad("HumStaWar_d");
		break;
		case 30:
			tempGO = BundleRoad("HumStaWar_n");
		break;
		case 31:
			tempGO = BundleRoad("HumStaWar_r");
		break;
		case 46:
			tempGO = BundleRoad("Dop");
		break;
		case 110:
			tempGO = BundleRoad("Naiad");
			Debug.Log("BATTLE_MODE="+BATTLE_MODE);
			Debug.Log("MonsterBool="+MonsterBool);
			// Index 110 keeps one model and scales it by context: 3.5 for a monster in a boss
			// fight, 3 for a monster in a boss mission, 1.5 for a character in a boss fight and 2
			// elsewhere. BATTLE_MODE must already be set when this runs, which is why MonStart
			// sets BOSS_BATTLE first.
			if(BATTLE_MODE == ( int )BATTLE_STATE.BOSS_BATTLE)
			{
				if(MonsterBool)
				{
					tempGO.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
				}
				else
				{	
					tempGO.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
				}
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.MISSION_BATTLE && 
					GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0 )
			{
				if(MonsterBool)
				{
					tempGO.transform.localScale = new Vector3(3f, 3f, 3f);
				}
				else
				{	
					tempGO.transform.localScale = new Vector3(2f, 2f, 2f);
				}
			}
			else
			{
				tempGO.transform.localScale = new Vector3(2f, 2f, 2f);
			}
		break;
		case 25:
			// Indices 25, 27 and 57 load a separate large model for a monster in a boss fight or
			// boss mission. Characters and all other fights get the small model.
			if(BATTLE_MODE == ( int )BATTLE_STATE.BOSS_BATTLE)
			{
				if(MonsterBool)
				{
					tempGO = BundleRoad("boss_01");
				}
				else
				{	
					tempGO = BundleRoad("SaAl_SD");
				}
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.MISSION_BATTLE && 
					GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0 )
			{
				if(MonsterBool)
				{
					tempGO = BundleRoad("boss_01");
				}
				else
				{	
					tempGO = BundleRoad("SaAl_SD");
				}
			}
			else
			{
				tempGO = BundleRoad("SaAl_SD");
			}
		break;
		case 27:
			if(BATTLE_MODE == ( int )BATTLE_STATE.BOSS_BATTLE)
			{
				if(MonsterBool)
				{
					tempGO = BundleRoad("Saulis");
				}
				else
				{	
					tempGO = BundleRoad("Sauris_SD");
				}
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.MISSION_BATTLE && 
					GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0 )
			{
				if(MonsterBool)
				{
					tempGO = BundleRoad("Saulis");
				}
				else
				{	
					tempGO = BundleRoad("Sauris_SD");
				}
			}
			else
			{
				tempGO = BundleRoad("Sauris_SD");
			}
		break;
		case 82:
			tempGO = BundleRoad("charmain");
		break;
		case 53:
			tempGO = BundleRoad("HolKnight");
		break;
		case 42:
			tempGO = BundleRoad("HolKnight_d");
		break;
		case 43:
			tempGO = BundleRoad("HolKnight_r");
		break;
		case 132:
			tempGO = BundleRoad("Balok");
		break;
		case 133:
			tempGO = BundleRoad("Balok_b");
		break;
		case 136:
			tempGO = BundleRoad("Balok_g");
		break;
		case 137:
			tempGO = BundleRoad("Balok_w");
		break;
		case 68:
			tempGO = BundleRoad("AntElite");
		break;
		case 130:
			tempGO = BundleRoad("Bigfut");
		break;
		case 67:
			tempGO = BundleRoad("BoomerElite");
		break;
		case 62:
			tempGO = BundleRoad("Circunia");
		break;
		case 63:
			tempGO = BundleRoad("LeoSor");
		break;
		case 64:
			tempGO = BundleRoad("MaHamana");
		break;
		case 23:
			tempGO = BundleRoad("ManaSco");
		break;
		case 61:
			tempGO = BundleRoad("ManaSw");
		break;
		case 118:
			tempGO = BundleRoad("ManGia");
		break;
		case 60:
			tempGO = BundleRoad("UruWar");
		break;
		case 69:
			tempGO = BundleRoad("UruWar_b");
		break;
		case 58:
			tempGO = BundleRoad("UruWar_r");
		break;
		case 59:
			tempGO = BundleRoad("UruWar_w");
		break;
		case 127:
			tempGO = BundleRoad("SkuWomanVil");
		break;
		case 128:
			tempGO = BundleRoad("SkuManVil");
		break;
		case 6:
			tempGO = BundleRoad("OgrWar");
		break;
		case 135:
			tempGO = BundleRoad("Diyuk");
		break;
		case 16:
			tempGO = BundleRoad("Dia");
			// Index 16 is scaled to 5 as a monster in a boss context and to 2.3 in every other
			// case.
			if(BATTLE_MODE == ( int )BATTLE_STATE.BOSS_BATTLE)
			{
				if(MonsterBool)
				{
					tempGO.transform.localScale = new Vector3(5f, 5f, 5f);
				}
				else
				{	
					tempGO.transform.localScale = new Vector3(2.3f, 2.3f, 2.3f);
				}
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.MISSION_BATTLE && 
					GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0 )
			{
				if(MonsterBool)
				{
					tempGO.transform.localScale = new Vector3(5f, 5f, 5f);
				}
				else
				{	
					tempGO.transform.localScale = new Vector3(2.3f, 2.3f, 2.3f);
				}
			}
			else
			{
				tempGO.transform.localScale = new Vector3(2.3f, 2.3f, 2.3f);
			}
		break;
		case 57:
			if(BATTLE_MODE == ( int )BATTLE_STATE.BOSS_BATTLE)
			{
				if(MonsterBool)
				{
					tempGO = BundleRoad("Minockta");
				}
				else
				{	
					tempGO = BundleRoad("MinWar");
				}
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.MISSION_BATTLE && 
					GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0 )
			{
				if(MonsterBool)
				{
					tempGO = BundleRoad("Minockta");
				}
				else
				{	
					tempGO = BundleRoad("MinWar");
				}
			}
			else
			{
				tempGO = BundleRoad("MinWar");
			}
		break;
		case 26:
			tempGO = BundleRoad("Mar");
			
			// Index 26 is scaled to 0.237 as a boss-context monster and to 0.17 otherwise.
			if(BATTLE_MODE == ( int )BATTLE_STATE.BOSS_BATTLE)
			{
				if(MonsterBool)
				{
					tempGO.transform.localScale = new Vector3(0.237f, 0.237f, 0.237f);
				}
				else
				{	
					tempGO.transform.localScale = new Vector3(0.17f, 0.17f, 0.17f);
				}
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.MISSION_BATTLE && 
					GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0 )
			{
				if(MonsterBool)
				{
					tempGO.transform.localScale = new Vector3(0.237f, 0.237f, 0.237f);
				}
				else
				{	
					tempGO.transform.localScale = new Vector3(0.17f, 0.17f, 0.17f);
				}
			}
			else
			{
				tempGO.transform.localScale = new Vector3(0.17f, 0.17f, 0.17f);
			}
		break;
		case 18:
			tempGO = BundleRoad("Maggot");
			
			// Index 18 is scaled to 5 as a boss-context monster and to 2.5 otherwise.
			if(BATTLE_MODE == ( int )BATTLE_STATE.BOSS_BATTLE)
			{
				if(MonsterBool)
				{
					tempGO.transform.localScale = new Vector3(5f, 5f, 5f);
				}
				else
				{	
					tempGO.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
				}
			}
			else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == ( int )BATTLE_STATE.MISSION_BATTLE && 
					GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0 )
			{
				if(MonsterBool)
				{
					tempGO.transform.localScale = new Vector3(5f, 5f, 5f);
				}
				else
				{	
					tempGO.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
				}
			}
			else
			{
				tempGO.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
			}
		break;
		case 91:
			tempGO = BundleRoad("MCW003");
		break;
		case 90:
			tempGO = BundleRoad("MCW001");
		break;
		case 95:
			tempGO = BundleRoad("MCW001_b");
		break;
		case 89:
			tempGO = BundleRoad("MCW004");
		break;
		case 19:
			tempGO = BundleRoad("MCW005");
		break;
		case 88:
			tempGO = BundleRoad("MCW008");
		break;
		case 87:
			tempGO = BundleRoad("MCW006");
		break;
		case 105:
			tempGO = BundleRoad("MCW007");
		break;
		case 100:
			tempGO = BundleRoad("MCM001");
		break;
		case 86:
			tempGO = BundleRoad("MCM002");
		break;
		case 84:
			tempGO = BundleRoad("MCM004");
		break;
		case 17:
			tempGO = BundleRoad("MCM006");
		break;
		case 85:
			tempGO = BundleRoad("MCM005");
		break;
		case 77:
			tempGO = BundleRoad("MCM005_b");
		break;
		case 78:
			tempGO = BundleRoad("MCM005_g");
		break;
		case 92:
			tempGO = BundleRoad("MCM007");
		break;
		case 79:
			tempGO = BundleRoad("MCM007_b");
		break;
		case 94:
			tempGO = BundleRoad("MCM008");
		break;
		case 81:
			tempGO = BundleRoad("MCM004_d");
		break;
		case 83:
			tempGO = BundleRoad("MCM004_b");
		break;
		case 74:
			tempGO = BundleRoad("MCM002_d");
		break;
		case 75:
			tempGO = BundleRoad("MCM002_g");
		break;
		case 76:
			tempGO = BundleRoad("MCM002_r");
		break;
		case 96:
			tempGO = BundleRoad("MCW001_g");
		break;
		case 102:
			tempGO = BundleRoad("MCW003_g");
		break;
		case 103:
			tempGO = BundleRoad("MCW003_r");
		break;
		case 73:
			tempGO = BundleRoad("MinWar_o");
		break;
		case 119:
			tempGO = BundleRoad("OgrMinWar_d");
		break;
		case 120:
			tempGO = BundleRoad("OgrMinWar_g");
		break;
		case 22:
			tempGO = BundleRoad("SaAl_SD_d");
		break;
		default :
		tempGO = BundleRoad("Hornbear");
		break;
		}
		
		// 전투 관련된 변수들을 초기화 한다..
		Destroy(tempGO.GetComponent<Char_Control>());
		
		// 이펙트를 로드 후 배치 .
		tempGO.GetComponent<NomalChar>().DrawDMGTrasfrom = Resources.Load("Effect/DrawDMGPrab", typeof(Transform)) as Transform;
		// Char_Control is removed from the loaded model, and Destroy applies at frame end.
		// NomalChar then gets its damage-text and cursor effect prefabs from Resources.
		tempGO.GetComponent<NomalChar>().DrawUICharTrasfrom = Resources.Load("Effect/BattleUI_Char_Cur", typeof(Transform)) as Transform;
		
		// CharIndex later selects the boss icon in Mission_Mon_ReSet.
		tempGO.GetComponent<NomalChar>().char_stat.CharIndex = flag;
		
		return tempGO;
	}
	
	// 캐릭 생성 이벤트 함수.
	public void CharCreat( int charnum , int luck)
	{
		// Slot numbers 0 to 2 are party members and 3 is the friend, and any other charnum creates
		// nothing. luck is the model index handed to CharNewSet. Each slot gets a fixed rotation
		// and ground position and SetChar(0, slot). The object is appended to myList so that
		// Update and the queues can see it.
		if(charnum == 0)//덤 캐릭 생성.
		{
			SubObject_00 =CharNewSet( SubObject_00, luck, false);
			SubObject_00.GetComponent<NomalChar>().SetChar(0,0);
			
			// 캐릭 로테이션 처리.
			SubObject_00.transform.Rotate(0.0f, 160.0f, 0.0f);
			myList.Add(SubObject_00);
			SubObject_00.transform.position = new Vector3(1.040758f, 0.0f, 1.969173f);
			SubObject_00.GetComponent<NomalChar>().SetPotion();
		}
		else if(charnum == 1)//덤 캐릭 생성.
		{
			SubObject_01 =CharNewSet( SubObject_01, luck, false);
			SubObject_01.GetComponent<NomalChar>().SetChar(0,1);
			
			// 캐릭 로테이션 처리.
			SubObject_01.transform.Rotate(0.0f, -170.0f, 0.0f);
			myList.Add(SubObject_01);
			SubObject_01.transform.position = new Vector3(0.02348329f, 0.0f, 2.265578f);
			SubObject_01.GetComponent<NomalChar>().SetPotion();
		}
		else if(charnum == 2)//덤 캐릭 생성.
		{
			SubObject_02 =CharNewSet( SubObject_02, luck, false);
			SubObject_02.GetComponent<NomalChar>().SetChar(0,2);
			
			// 캐릭 로테이션 처리.
			SubObject_02.transform.Rotate(0.0f, 180.0f, 0.0f);
			myList.Add(SubObject_02);
			SubObject_02.transform.position = new Vector3(-0.9721149f, 0.0f, 1.940946f);
			SubObject_02.GetComponent<NomalChar>().SetPotion();
		}
		else if(charnum == 3)//덤 캐릭 생성.
		{
			SubObject_Fri =CharNewSet( SubObject_Fri, luck, false);
			SubObject_Fri.GetComponent<NomalChar>().SetChar(0,3);
			
			// 캐릭 로테이션 처리.
			SubObject_Fri.transform.Rotate(0.0f, 160.0f, 0.0f);
			myList.Add(SubObject_Fri);
			SubObject_Fri.transform.position = new Vector3(-1.820131f, 0.0f, 1.52876f);
			SubObject_Fri.GetComponent<NomalChar>().SetPotion();			
		}
	}
	
	/// <summary>
	/// Lifts each live monster from the y = -10 start used by MonCreat to y = 0 at the same x and
	/// z. It then plays idle with std queued after it. Dead or collapsed monsters stay where they
	/// are.
	/// </summary>
	public void MonCreatMove()
	{
		
		// 몬스터 이동하는거.
		if(MonsterObject_00 != null)
		{
			if(MonsterObject_00.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.DEAD_STATE &&
				MonsterObject_00.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE)
			{
				MonsterObject_00.transform.position = new Vector3(-1.00232f, 0.0f, -1.274576f);
				MonsterObject_00.GetComponent<NomalChar>().SetPotion();
				MonsterObject_00.animation.Play("idle");
				MonsterObject_00.animation.CrossFadeQueued("std");
			}
		}
		
		if(MonsterObject_01 != null)
		{
			if(MonsterObject_01.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.DEAD_STATE &&
				MonsterObject_01.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE)
			{
				MonsterObject_01.transform.position = new Vector3(-0.1163259f, 0.0f, -1.3292f);
				MonsterObject_01.GetComponent<NomalChar>().SetPotion();
				MonsterObject_01.animation.Play("idle");
				MonsterObject_01.animation.CrossFadeQueued("std");
			}
		}
		
		if(MonsterObject_02 != null)
		{
			if(MonsterObject_02.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.DEAD_STATE &&
				MonsterObject_02.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE)
			{
				MonsterObject_02.transform.position = new Vector3(0.8544768f, 0.0f, -1.35364f);
				MonsterObject_02.GetComponent<NomalChar>().SetPotion();
				MonsterObject_02.animation.Play("idle");
				MonsterObject_02.animation.CrossFadeQueued("std");
			}
		}
	}
	
	public void INFINITY_Battle_Start()
	{
		// Forwards to DumScripts.INFINITY_Battle_Start with no arguments.
		GameObject.Find("Dum").GetComponent<DumScripts>().INFINITY_Battle_Start();
	}
	
	// 몬스터 생성 이벤트 함수.
	public void MonCreat( int MonNum , int luck)
	{
		// Each slot first destroys its previous object. The new model is built by CharNewSet with
		// MonsterBool true, marked with SetChar(1, slot) and appended to myList.
		if(MonNum == 0)//보스 몬 생성.
		{
			if(MonsterObject_00 != null)
			{
				Destroy(MonsterObject_00);
			}
			MonsterObject_00 =CharNewSet( MonsterObject_00, luck, true);
			MonsterObject_00.GetComponent<NomalChar>().SetChar(1,0);
			
			myList.Add(MonsterObject_00);
			
			// 첫 배치 위치를 달리해서 준다.
			if(MonsterObject_00.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE)
			{
				// A fresh monster starts 10 units below its spot while the start effect plays at
				// ground level, and MonCreatMove later raises it. A monster already in COP_STATE
				// after SetChar stays where CharNewSet left it.
				MonsterObject_00.transform.position = new Vector3(-1.00232f, -10.0f, -1.274576f);
				StartEff(new Vector3(-1.00232f, 0f, -1.274576f));
			}
		}
		else if(MonNum == 1)//보스 몬 생성.
		{
			if(MonsterObject_01 != null)
			{
				Destroy(MonsterObject_01);
			}
			MonsterObject_01 =CharNewSet( MonsterObject_01, luck, true);
			MonsterObject_01.GetComponent<NomalChar>().SetChar(1,1);
			
			myList.Add(MonsterObject_01);
			
			// 첫 배치 위치를 달리해서 준다.
			if(MonsterObject_01.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE)
			{
				MonsterObject_01.transform.position = new Vector3(-0.1163259f, -10.0f, -1.3292f);
				StartEff(new Vector3(-0.1163259f, 0f, -1.3292f));
			}
		}
		else if(MonNum == 2)//보스 몬 생성.
		{
			if(MonsterObject_02 != null)
			{
				Destroy(MonsterObject_02);
			}
			MonsterObject_02 =CharNewSet( MonsterObject_02, luck, true);
			MonsterObject_02.GetComponent<NomalChar>().SetChar(1,2);
			
			myList.Add(MonsterObject_02);
			
			// 첫 배치 위치를 달리해서 준다.
			if(MonsterObject_02.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE)
			{
				MonsterObject_02.transform.position = new Vector3(0.8544768f, -10.0f, -1.35364f);
				StartEff(new Vector3(0.8544768f, 0f, -1.35364f));
			}
		}
	}
	
	/// <summary>
	/// Enters the boss opening: BATTLE_MODE becomes BOSS_START, the close-up flag is set, the boss
	/// clip plays and both queues are emptied. Each present party slot is reset to WAIT_SKILL_NULL
	/// with a cooldown of 1. The boss itself is created later by MonStart.
	/// </summary>
	public void BossStart()
	{
			// 배틀 시작.
				// 배틀 창을 열게 만들어 준다.
				BATTLE_MODE = ( int )BATTLE_STATE.BOSS_START;
				
				// 카메라와 등등을 세팅하고.
				camera_side_bool = true;
				// 카메라 애니메이션을 실행하여 전투시작을 알린다.
				
				
				gameObject.animation.Play("boss_01_att_01");
				
				int Queue_Count = ActionQueue.Count;

				ActionQueue.RemoveRange(0,Queue_Count);
				Queue_Count = SkillQueue.Count;

				SkillQueue.RemoveRange(0,Queue_Count);
				
				
				// 쿨타임도 함께 초기화 한다.
				if(SubObject_00 != null)
				{
					SubObject_00.GetComponent<NomalChar>().GameWaitState = (int)NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
					SubObject_00.GetComponent<NomalChar>().CoolTime = 1.0f;
				}
				
				if(SubObject_01 != null)
				{
					SubObject_01.GetComponent<NomalChar>().GameWaitState = (int)NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
					SubObject_01.GetComponent<NomalChar>().CoolTime = 1.0f;
				}
				
				if(SubObject_02 != null)
				{
					SubObject_02.GetComponent<NomalChar>().GameWaitState = (int)NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
					SubObject_02.GetComponent<NomalChar>().CoolTime = 1.0f;
				}
				
				if(SubObject_Fri != null)
				{
					SubObject_Fri.GetComponent<NomalChar>().GameWaitState = (int)NomalChar.BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
					SubObject_Fri.GetComponent<NomalChar>().CoolTime = 1.0f;
				}
				
	}
	
	/// <summary>
	/// Switches to BOSS_BATTLE before calling CharNewSet, so the boss-size branches pick the large
	/// monster model. The boss goes into slot 0 with stats from DumScripts. HP and DrawHP start
	/// from Boss_cur_HP against Boss_MAXHP, so the bar can begin below full. The level is fixed at
	/// 50.
	/// </summary>
	public void MonStart()
	{
		// 농간의 파티는 쉽지 않을 듯. 구현방식을 다르게 해야 할 듯.
		BATTLE_MODE = ( int )BATTLE_STATE.BOSS_BATTLE;
		MonsterObject_00 =CharNewSet( MonsterObject_00, GameObject.Find("Dum").GetComponent<DumScripts>().Boss_id, true);
		MonsterObject_00.GetComponent<NomalChar>().SetChar(1,0);
		
		MonsterObject_00.transform.position = new Vector3(-0.07403421f, 0f, -1.365755f);
		MonsterObject_00.GetComponent<NomalChar>().SetPotion();
		myList.Add(MonsterObject_00);
		
		MonsterObject_00.animation.Play("idle");
		MonsterObject_00.animation.CrossFadeQueued("std");
		
		
		MonsterObject_00.GetComponent<NomalChar>().char_stat.HP = GameObject.Find("Dum").GetComponent<DumScripts>().Boss_cur_HP;
		MonsterObject_00.GetComponent<NomalChar>().char_stat.MAXHP = GameObject.Find("Dum").GetComponent<DumScripts>().Boss_MAXHP;
		MonsterObject_00.GetComponent<NomalChar>().char_stat.DrawHP = GameObject.Find("Dum").GetComponent<DumScripts>().Boss_cur_HP;
		MonsterObject_00.GetComponent<NomalChar>().char_stat.ATT = GameObject.Find("Dum").GetComponent<DumScripts>().Boss_ATT;
		MonsterObject_00.GetComponent<NomalChar>().char_stat.DEF = GameObject.Find("Dum").GetComponent<DumScripts>().Boss_DEF;
		MonsterObject_00.GetComponent<NomalChar>().char_stat.Name = GameObject.Find("Dum").GetComponent<DumScripts>().Boss_Name;
		MonsterObject_00.GetComponent<NomalChar>().char_stat.Level = 50;
		GameObject.Find("Label_Boss_nm").GetComponent<UILabel>().text = MonsterObject_00.GetComponent<NomalChar>().char_stat.Name;
		GameObject.Find("Sprite_Boss_Icon").GetComponent<UISprite>().spriteName = GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Sprite_Boss_Icon"), GameObject.Find("Dum").GetComponent<DumScripts>().Boss_id );
	}
	
	
	/// <summary>
	/// Spawns the shake prefab at the camera's position and destroys it after one second.
	/// </summary>
	public void Camera_Sake()
	{
		Transform spawn_sword =  (Transform)Instantiate(Camera_shakeTransform, 
	                                    transform.position,
	                                    Quaternion.identity);
		Destroy( spawn_sword.gameObject, 1f);
	}
	
	
	// 몬스터 공격 처리.
	public void All_Kic_Even( bool Kic_MonsterBool, NomalChar attchar)
	{
		// Hits every living object on the side chosen by Kic_MonsterBool. Damage is the attacker's
		// ATT + Buf minus a tenth of the target's DEF + Debuf, in int. For example, ATT 100, Buf
		// 20, DEF 50 and Debuf 5 give 120 - 55/10 = 115. My_Kic_Event also receives the attacker's
		// Skill_ATT_PP and Type.
		foreach(GameObject charobj in myList)
		{
		
			if(charobj.GetComponent<NomalChar>().MonsterBool == Kic_MonsterBool && 
				charobj.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE &&
				charobj.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.DEAD_STATE)
			{
				
				//토틀 데미지 관련식.
				int Ktot_dmg = attchar.char_stat.ATT+attchar.char_stat.Buf- 
				(charobj.GetComponent<NomalChar>().char_stat.DEF+charobj.GetComponent<NomalChar>().char_stat.Debuf)/10;
				
				charobj.GetComponent<NomalChar>().My_Kic_Event( Ktot_dmg,
				attchar.Skill_Att_02.Skill_ATT_PP, attchar.char_stat.Type);
			}
		}
	}
	
	// 스킬 준비물.
	public void Skill_Ready( int idxnum )
	{
		// 스킬큐는 삭제.
		foreach(GameObject charobj in myList)
		{
			// 적의 ai 는 정지.
			if(!charobj.GetComponent<NomalChar>().MonsterBool)
			{
				// 정지 중인 스킬큐는 삭제.
				for(int i=0; i<SkillQueue.Count; i++)
				{
					// Character entries are removed from SkillQueue by name while monster entries
					// stay. Skill_Ready_idx then arms the chosen slot for OnGUI's highlight.
					string tmpskistr = ( string )SkillQueue[i];
					if(charobj.name == tmpskistr)
					{
						SkillQueue.RemoveAt(i);
					}
				}
			}
		}
		Skill_Ready_idx = idxnum;
	}
	
	public void SkillRun( int idxnum )
	{
		// Runs the skill of the character whose Partyindex equals idxnum. Monsters never match.
		foreach(GameObject charobj in myList)
		{
			// 적의 ai 는 정지.
			if(!charobj.GetComponent<NomalChar>().MonsterBool &&
				charobj.GetComponent<NomalChar>().Partyindex == idxnum)
			{	
				charobj.GetComponent<NomalChar>().SkillRun();
			}
		}
	}
	
	
	// 힐 이펙트.
	public void All_Hill_Start()
	{
		// Starts the heal effect on each character that is neither collapsed nor dead.
		foreach(GameObject charobj in myList)
		{
			// 적의 ai 는 정지.
			
			if(!charobj.GetComponent<NomalChar>().MonsterBool &&
				charobj.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE &&
				charobj.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.DEAD_STATE)
			{
				charobj.GetComponent<NomalChar>().Effect_Hill_Start();
			}
		}
	}
	
	
	//액션 큐 요청 함수.
	public int ActQueAdd( string name )
	{
		// Appends the name and returns its index, for example 2 when two entries were already
		// waiting.
		ActionQueue.Add(name);
		
		return ActionQueue.Count - 1;
	}
	
	//스킬 큐 요청 함수.
	public int Mon_SkillQueAdd( string name )
	{
		// Monster skills are appended at the back, behind any character skill already waiting.
		SkillQueue.Add( name );
		
		return SkillQueue.Count-1;
	}
	
	//캐릭터 스킬 큐 요청 함수.
	// 몬스터는 적당히 선이 정해져 있으나. 캐릭터는 그럴 수 없다.
	// 맨 위에 올려준다. 보스가 우리팀을 초토화시키지 못하는 이유 = 스킬이 전부 선딜.
	public int User_SkillQueAdd( string name )
	{
		//스킬을 쓰려고 대기중인 몬스스터의 스킬을 지운다. 맨위에 자리 잡아야하니께.
		// 적의 AI 는 스킬을 관리하지 않기에.
		foreach(GameObject charobj in myList)
		{
			// 적의 ai 는 정지.
			if(!charobj.GetComponent<NomalChar>().MonsterBool)
			{
					// 정지 중인 스킬큐는 삭제.
				for(int i=0; i<SkillQueue.Count; i++)
				{
					// Character skill entries are cleared first. The new name is then inserted at
					// index 0, so it runs before every waiting monster skill.
					string tmpskistr = ( string )SkillQueue[i];
					if(charobj.name == tmpskistr)
					{
						SkillQueue.RemoveAt(i);
					}
				}
			}
		
		}
		
		
		SkillQueue.Insert(0,name );
			
		
		return SkillQueue.Count-1;
	}
	
	// 살아 있는 맞는 타겟 가져오기.
	public int GetTarget( bool Target_Monster_Bool )
	{
		// Collects the Partyindex of each living object on the requested side and returns one of
		// them at random, or -1 when none is left. Each call seeds a new System.Random from
		// DateTime.Now.Ticks.
		ArrayList tmpArr = new ArrayList();
		
		foreach(GameObject charobj in myList)
		{
			if(charobj.GetComponent<NomalChar>().MonsterBool == Target_Monster_Bool && 
				charobj.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.COP_STATE &&
				charobj.GetComponent<NomalChar>().GameState != ( int )NomalChar.BATTLE_STATE.DEAD_STATE)
			{
							tmpArr.Add(charobj.GetComponent<NomalChar>().Partyindex);
			}
		}
		
		if(tmpArr.Count==0)
		{
			return -1;
		}
		
		
		
		System.Random rnd = new System.Random((int) System.DateTime.Now.Ticks);
		int WaitSkillIdx = rnd.Next(0, tmpArr.Count);
		
		int WaitSkill =(int)tmpArr[WaitSkillIdx];
		
		return WaitSkill;
	}
	
	// 선행 행동.
	public void SkillAction(string name)
	{
		// Every member of the caster's side gets ATT_BuTTon_bool set to false and SkillTimeSet(50,
		// false). The caster then gets SkillTimeSet(84 + Skill_Define_CoolTime / 2, true), so a
		// cooldown of 30 gives 99. The other side's timers are untouched.
		if(GameObject.Find(name).GetComponent<NomalChar>().MonsterBool)
		{
			foreach(GameObject mcharobj in myList)
			{
				if(mcharobj.GetComponent<NomalChar>().MonsterBool == true)
				{
					mcharobj.GetComponent<NomalChar>().ATT_BuTTon_bool = false;
			
					// 스킬 요청 발동 기본공격 딜레이 + 스킬 방어구 딜레이
					mcharobj.GetComponent<NomalChar>().SkillTimeSet( 50,false);
					
					if(mcharobj.name == name)
					{
						mcharobj.GetComponent<NomalChar>().SkillTimeSet( 84 + mcharobj.GetComponent<NomalChar>(). Skill_Att_02.Skill_Define_CoolTime/ 2,true);
					}
				}
			}
		}
		else
		{	
			foreach(GameObject mcharobj in myList)
			{	
				if(mcharobj.GetComponent<NomalChar>().MonsterBool == false)
				{
					mcharobj.GetComponent<NomalChar>().ATT_BuTTon_bool = false;
			
					// 스킬 요청 발동 기본공격 딜레이 + 스킬 방어구 딜레이
					mcharobj.GetComponent<NomalChar>().SkillTimeSet( 50 ,false);
					
					// 스킬이 발동 된 놈이라면 스킬을 바로 부른다.
					if(mcharobj.name == name)
					{
						mcharobj.GetComponent<NomalChar>().SkillTimeSet( 84 + mcharobj.GetComponent<NomalChar>(). Skill_Att_02.Skill_Define_CoolTime/ 2,true);
					}
				}
			}
		}
	}
	
	public void TestCamera()
	{
		// Toggling this flag switches Update between the per-mode camera and the fixed close-up.
		if(!camera_side_bool)
		{
			camera_side_bool = true;
		}
		else
		{
			camera_side_bool = false;
		}
	}
	
	void OnGUI()
	{
	
		// OnGUI can run several times per frame, and each run rewrites these alphas. All four
		// slots are looked up by name, so every effect sprite and label for slots 0 to 3 must
		// exist and be active.
		for(int i=0;i<4; i++)
		{
			if(Skill_Ready_idx == i)
			{
				GameObject.Find("Sprite_BattleUI_Char_"+Skill_Ready_idx +"_Skill_0_eff").GetComponent<UISprite>().alpha = 1.0f;
				GameObject.Find("Label_BattleUI_Char_"+Skill_Ready_idx+"_Skil_eff").GetComponent<UILabel>().alpha = 0.8f;
			}
			else
			{
				GameObject.Find("Sprite_BattleUI_Char_"+i+"_Skill_0_eff").GetComponent<UISprite>().alpha = 0.0f;
				GameObject.Find("Label_BattleUI_Char_"+i+"_Skil_eff").GetComponent<UILabel>().alpha = 0.0f;
			}
		}
		
		if(Skill_Ready_idx < 0 )
		{
				
			// With no slot armed, every character with a queued skill is highlighted by its
			// Partyindex, and monster names are skipped.
			for(int i=0; i<SkillQueue.Count; i++)
			{
				string tmpskistr = ( string )SkillQueue[i];
				if(!GameObject.Find(tmpskistr).GetComponent<NomalChar>().MonsterBool)
				{
					int tmpencharidx= GameObject.Find(tmpskistr).GetComponent<NomalChar>().Partyindex;
					GameObject.Find("Sprite_BattleUI_Char_"+tmpencharidx +"_Skill_0_eff").GetComponent<UISprite>().alpha = 1.0f;
					GameObject.Find("Label_BattleUI_Char_"+tmpencharidx+"_Skil_eff").GetComponent<UILabel>().alpha = 0.8f;
				}
			}
		}
		
		if(BATTLE_MODE == ( int )BATTLE_STATE.MISSION_BATTLE && 
			GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE && 
			GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag != 0 )
		{
			// The HP bar fill is DrawHP / MAXHP in float, so 750 of 1000 gives 0.75. A mission
			// boss is read from slot 1, where Mission_Mon_ReSet puts it, and boss fights read slot
			// 0, where MonStart puts the boss.
			float tmpHP = MonsterObject_01.GetComponent<NomalChar>().char_stat.DrawHP;
			float tmpMAXHP = MonsterObject_01.GetComponent<NomalChar>().char_stat.MAXHP;
			float tmpLowHPS = tmpHP/tmpMAXHP;
			
			GameObject.Find("Sprite_Boss_Hp").GetComponent<UISprite>().fillAmount = tmpLowHPS;
		}
		
		if(BATTLE_MODE == ( int )BATTLE_STATE.BOSS_BATTLE ||
			BATTLE_MODE == ( int )BATTLE_STATE.BOSS_START)
		{
			float tmpHP = MonsterObject_00.GetComponent<NomalChar>().char_stat.DrawHP;
			float tmpMAXHP = MonsterObject_00.GetComponent<NomalChar>().char_stat.MAXHP;
			float tmpLowHPS = tmpHP/tmpMAXHP;
			
			GameObject.Find("Sprite_Boss_Hp").GetComponent<UISprite>().fillAmount = tmpLowHPS;
		}
	}
}
