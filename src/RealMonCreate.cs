/*
 * Spawns a wave of stage monsters at up to ten spawn points when something enters this trigger, in
 * either mission or infinity battle mode. Start collects the ten point transforms into
 * CreatePointArr, then Mission_MonCreateEvent builds this stage's mission monsters into
 * Stage_MonArr as inactive objects, and then TrigerBool is armed. On trigger enter or stay, the
 * BATTLE_MODE_DMS value on the "Dum" object's DumScripts chooses between Infinity_MonCreateEvent,
 * which builds monsters on the spot, and MonCreateEvent, which activates the prebuilt ones.
 * Mission spawns also need the winpopupbool flag on the "Dumi" object, and each spawn clears that
 * flag. Stage_Lock_Clear slides the lock object down and advances the battle tutorial.
 */
using UnityEngine;
using System.Collections;

public class RealMonCreate : MonoBehaviour {
	/// <summary>
	/// Spawn positions, used in this order through CreatePointArr; a wave with n monsters reads the
	/// first n points, so those points must be assigned and a wave can hold at most ten monsters.
	/// </summary>
	public Transform CreatePoint_1;
	public Transform CreatePoint_2;
	public Transform CreatePoint_3;
	public Transform CreatePoint_4;
	public Transform CreatePoint_5;
	public Transform CreatePoint_6;
	public Transform CreatePoint_7;
	public Transform CreatePoint_8;
	public Transform CreatePoint_9;
	public Transform CreatePoint_10;
	/// <summary>
	/// Optional object that is switched on after a mission wave has spawned.
	/// </summary>
	public Transform NextGate;

	/// <summary>
	/// Arming flag; Start sets it after the mission monsters are built, and every spawn method
	/// clears it on entry, so repeated OnTriggerStay calls cannot spawn the same wave twice.
	/// </summary>
	public bool TrigerBool;

	/// <summary>
	/// Inactive mission monsters built by Mission_MonCreateEvent; MonCreateEvent activates them in
	/// the same order.
	/// </summary>
	public ArrayList Stage_MonArr = new ArrayList();
	/// <summary>
	/// Filled in Start; index k holds CreatePoint_(k+1).
	/// </summary>
	public ArrayList CreatePointArr = new ArrayList();


	// Use this for initialization
	void Start () {
		CreatePointArr.Add (CreatePoint_1);
		CreatePointArr.Add (CreatePoint_2);
		CreatePointArr.Add (CreatePoint_3);
		CreatePointArr.Add (CreatePoint_4);
		CreatePointArr.Add (CreatePoint_5);
		CreatePointArr.Add (CreatePoint_6);
		CreatePointArr.Add (CreatePoint_7);
		CreatePointArr.Add (CreatePoint_8);
		CreatePointArr.Add (CreatePoint_9);
		CreatePointArr.Add (CreatePoint_10);

		// The points must already be in CreatePointArr because Mission_MonCreateEvent positions
		// monsters from it. That call may deactivate this object for later stages, but the next
		// line still runs, so the trigger is already armed if the object is activated again.
		Mission_MonCreateEvent ();
		TrigerBool = true;
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Its name selects the stage index in Mission_MonCreateEvent, and null means stage 1;
	/// Stage_Lock_Clear tweens this object away.
	/// </summary>
	public Transform stage_Lock;

	/// <summary>
	/// Builds mission monsters on the spot for sub-mission SubMission_Cnt + 1 instead of using
	/// Stage_MonArr. The first pass places spawn effects and the second places monsters; both start
	/// pointcnt at 0, so the nth matching monster stands on the same point as the nth effect.
	/// </summary>
	public void MonCreateEvent_(){
		// Mission spawns wait for winpopupbool; the flag is cleared at the end, so the next wave
		// needs it set again.
		if(GameObject.Find ("Dumi").GetComponent<RealDumMain>().winpopupbool==false)return;
		if(TrigerBool==false)return;

		TrigerBool = false;

		int pointcnt = 0;
		int Mission_Array_len = GameObject.Find ("Dum").GetComponent<DumScripts> ().Mission_Stage_MonArr.Count;

		for(int i=0;i<Mission_Array_len;i++){
			BatCharInfo btcInfo = GameObject.Find ("Dum").GetComponent<DumScripts> ().Mission_Stage_MonArr [i] as BatCharInfo;
			if(btcInfo.mis_mon_stage==GameObject.Find ("Dum").GetComponent<DumScripts> ().SubMission_Cnt + 1){
				// The effect and ground objects remove themselves after 3 seconds.
				GameObject eff = Instantiate(Resources.Load("Effect/MonstartEff")) as GameObject;
				GameObject ground = Instantiate(Resources.Load("Effect/MonstartGraound")) as GameObject;
				eff.transform.position = ((Transform)CreatePointArr[pointcnt]).position;
				Destroy(eff,3);
				ground.transform.position = ((Transform)CreatePointArr[pointcnt]).position;
				Destroy(ground,3);
				pointcnt++;
			}
		}

		pointcnt = 0;
		for(int i=0;i<Mission_Array_len;i++){
			BatCharInfo btcInfo = GameObject.Find ("Dum").GetComponent<DumScripts> ().Mission_Stage_MonArr [i] as BatCharInfo;
			if(btcInfo.mis_mon_stage==GameObject.Find ("Dum").GetComponent<DumScripts> ().SubMission_Cnt + 1){
				GameObject mn = GameObject.Find("Dum").GetComponent<DumScripts> ().MonNewSet(btcInfo.mon_id);
				// Removes the "(Clone)" suffix that Unity adds to instantiated objects' names.
				mn.name = mn.name.Replace("(Clone)",string.Empty); 
				mn.transform.position = ((Transform)CreatePointArr [pointcnt]).position;
				mn.GetComponent<Battle_Stat> ().MAXHP = btcInfo.mon_HP;
				mn.GetComponent<Battle_Stat> ().HP = btcInfo.mon_HP;
				// SP always starts full at 100, whatever the data says.
				mn.GetComponent<Battle_Stat> ().MAXSP = 100;
				mn.GetComponent<Battle_Stat> ().SP = 100;
				
				mn.GetComponent<Battle_Stat> ().ATT = btcInfo.mon_ATT;
				mn.GetComponent<Battle_Stat> ().DEF = btcInfo.mon_DEF;
				mn.GetComponent<Battle_Stat> ().psion ();
				// A mon_type of 2 in mission battle makes the monster a boss. Rarity above 1
				// enlarges it by rarity/10: rarity 3 gives 1.3 times size, while rarity 1 or less
				// keeps the prefab scale.
				if(btcInfo.mon_type==2 && GameObject.Find ("Dum").GetComponent<DumScripts> ().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE){
					mn.GetComponent<RealMobNomal> ().MonDeadNotClearBool = true;
					if (btcInfo.mon_rare_degree > 1) {
						mn.transform.localScale *= 1.0f + (((float)btcInfo.mon_rare_degree)/10.0f);
					}
				}

				// A boss switches DumScripts into mission-boss mode and opens the boss intro panel
				// for this monster.
				if(mn.GetComponent<RealMobNomal> ().MonDeadNotClearBool==true){
					GameObject.Find ("Dum").GetComponent<DumScripts> ().BATTLE_BOSS_MODE_WBS=(int)DumScripts.BATTLE_BOSS_STATE_WBS.MISSSION_BOSS;
					GameObject.Find ("Dum").GetComponent<DumScripts> ().Boss_Start_Panel_PopUp(mn);
				}
				pointcnt++;
			}
		}
		// Clears the gate, opens the next gate if there is one, and turns this trigger off so it
		// gets no more collider callbacks.
		GameObject.Find ("Dumi").GetComponent<RealDumMain>().winpopupbool = false;
		if (NextGate != null) {
			NextGate.gameObject.SetActive (true);
		}
		gameObject.SetActive (false);
	}


	/// <summary>
	/// Activates the prebuilt Stage_MonArr monsters. Mission_MonCreateEvent placed monster i on
	/// point i, and pointcnt here always equals i, so each spawn effect lands on its own monster.
	/// </summary>
	public void MonCreateEvent(){
		if(GameObject.Find ("Dumi").GetComponent<RealDumMain>().winpopupbool==false)return;
		if(TrigerBool==false)return;
		
		TrigerBool = false;
		
		int pointcnt = 0;
		for(int i=0;i<Stage_MonArr.Count;i++){
			GameObject eff = Instantiate(Resources.Load("Effect/MonstartEff")) as GameObject;
			GameObject ground = Instantiate(Resources.Load("Effect/MonstartGraound")) as GameObject;
			eff.transform.position = ((Transform)CreatePointArr[pointcnt]).position;
			Destroy(eff,3);
			ground.transform.position = ((Transform)CreatePointArr[pointcnt]).position;
			Destroy(ground,3);
			pointcnt++;
			GameObject tmob = Stage_MonArr[i] as GameObject;
			tmob.SetActive(true);
			// MonDeadNotClearBool is set by Mission_MonCreateEvent for boss monsters.
			if(tmob.GetComponent<RealMobNomal> ().MonDeadNotClearBool==true){
				GameObject.Find ("Dum").GetComponent<DumScripts> ().BATTLE_BOSS_MODE_WBS=(int)DumScripts.BATTLE_BOSS_STATE_WBS.MISSSION_BOSS;
				GameObject.Find ("Dum").GetComponent<DumScripts> ().Boss_Start_Panel_PopUp(tmob);
			}
		}
		GameObject.Find ("Dumi").GetComponent<RealDumMain>().winpopupbool = false;
		if (NextGate != null) {
			NextGate.gameObject.SetActive (true);
		}
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Picks the stage index from stage_Lock: null gives 1, "stage_Lock_Prefab2" gives 2,
	/// "stage_Lock_Prefab3" gives 3, and any other name leaves 0. It then builds every entry whose
	/// mis_mon_stage equals that index, configured and kept inactive in Stage_MonArr.
	/// </summary>
	public void Mission_MonCreateEvent(){
		int MobIndex = 0;
		int pointcnt = 0;
		int Mission_Array_len = GameObject.Find ("Dum").GetComponent<DumScripts> ().Mission_Stage_MonArr.Count;
		
		if(stage_Lock == null){
			Debug.Log("stage_1");
			MobIndex = 1;
		}else if(stage_Lock.name == "stage_Lock_Prefab2"){
			Debug.Log("stage_2");
			MobIndex = 2;
		}else if(stage_Lock.name == "stage_Lock_Prefab3"){
			Debug.Log("stage_3");
			MobIndex = 3;
		}
		for(int i=0;i<Mission_Array_len;i++){
			BatCharInfo btcInfo = GameObject.Find ("Dum").GetComponent<DumScripts> ().Mission_Stage_MonArr [i] as BatCharInfo;
			if(btcInfo.mis_mon_stage==MobIndex){

				GameObject mn = GameObject.Find("Dum").GetComponent<DumScripts> ().MonNewSet(btcInfo.mon_id);
				mn.name = mn.name.Replace("(Clone)",string.Empty); 
				Debug.Log("btcInfo.mis_mon_stage="+btcInfo.mis_mon_stage);
				mn.transform.position = ((Transform)CreatePointArr [pointcnt]).position;
				pointcnt++;

				mn.GetComponent<Battle_Stat> ().MAXHP = btcInfo.mon_HP;
				mn.GetComponent<Battle_Stat> ().HP = btcInfo.mon_HP;
				mn.GetComponent<Battle_Stat> ().MAXSP = 100;
				mn.GetComponent<Battle_Stat> ().SP = 100;
				
				mn.GetComponent<Battle_Stat> ().ATT = btcInfo.mon_ATT;
				mn.GetComponent<Battle_Stat> ().DEF = btcInfo.mon_DEF;
				mn.GetComponent<Battle_Stat> ().psion ();
				if(btcInfo.mon_type==2 && GameObject.Find ("Dum").GetComponent<DumScripts> ().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE){
					mn.GetComponent<RealMobNomal> ().MonDeadNotClearBool = true;
					if (btcInfo.mon_rare_degree > 1) {
						mn.transform.localScale *= 1.0f + (((float)btcInfo.mon_rare_degree)/10.0f);
					}
				}
				Stage_MonArr.Add(mn);
				mn.SetActive(false);
			}
		}

		// Only the stage 1 trigger stays active at once; the others, including index 0, stay
		// hidden until something reactivates them.
		if (MobIndex != 1) {
			gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Tweens the lock 4.5 local units down over 1 second from its current position. In the
	/// tutorial scene it then advances Tut_Battle_State from 0 to 1 (skill hint and skill button)
	/// or from 1 to 2 (buff hint and full special gauge), turning off the left joystick each time;
	/// at state 2 or above it does nothing more.
	/// </summary>
	public void Stage_Lock_Clear(){
		if (stage_Lock != null) {

			TweenPosition tp = stage_Lock.GetComponent<TweenPosition>();
			// from is read at call time, so the tween always starts from where the lock is now.
			tp.from = new Vector3(stage_Lock.transform.localPosition.x, stage_Lock.transform.localPosition.y, stage_Lock.transform.localPosition.z);
			tp.to = new Vector3(stage_Lock.transform.localPosition.x, stage_Lock.transform.localPosition.y - 4.5f, stage_Lock.transform.localPosition.z);
			tp.delay = 0;
			tp.duration = 1;
			tp.enabled = true;
		}

		if (Application.loadedLevelName == "RealBattle_Tut") {
			if(GameObject.Find("Dumi").GetComponent<RealDumMain>().Tut_Battle_State == 0){
				GameObject.Find ("Tutorial_Battle_Panel").transform.FindChild ("Tut_Type_0_Battle_Skill").gameObject.SetActive (true);
				// The hint text is string 362 in NGUI colour tags as a header, then string 387,
				// both from Define_Str_local.
				GameObject.Find ("Tut_Type_0_Battle_Skill").transform.FindChild ("about").GetComponent<UILabel> ().text = "[ffc000]" + GameObject.Find ("Dum").GetComponent<DumScripts> ().Define_Str_local (362) + "[ffffff] \n \n" + GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(387);
				GameObject.Find("Dumi").GetComponent<RealDumMain>().Tut_Battle_State = 1;
				GameObject.Find ("Battle_Action_Panel").transform.FindChild("Skill_0_Button").gameObject.SetActive (true);
				if(GameObject.Find("Controllers") != null){
					GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled = false;
					GameObject.Find("Controllers").transform.FindChild("LeftJoystick").gameObject.SetActive(false);
				}
			}else if(GameObject.Find("Dumi").GetComponent<RealDumMain>().Tut_Battle_State == 1){
				GameObject.Find ("Tutorial_Battle_Panel").transform.FindChild ("Tut_Type_0_Battle_Buff").gameObject.SetActive (true);
				GameObject.Find ("Tut_Type_0_Battle_Buff").transform.FindChild ("about").GetComponent<UILabel> ().text = "[ffc000]" + GameObject.Find ("Dum").GetComponent<DumScripts> ().Define_Str_local (362) + "[ffffff] \n \n" + GameObject.Find ("Dum").GetComponent<DumScripts> ().Define_Str_local (388);
				// Special_Button may be missing; fillAmount 1 shows its hit counter as full.
				if(GameObject.Find ("Battle_Action_Panel").transform.FindChild ("Special_Button")!=null){
					GameObject.Find ("Battle_Action_Panel").transform.FindChild ("Special_Button").GetComponent<UIImageButton>().isEnabled = true;
					GameObject.Find ("Battle_Action_Panel").transform.FindChild ("Special_Button").gameObject.transform.FindChild ("Sprite_ani2").gameObject.SetActive(true);
					GameObject.Find ("Battle_Action_Panel").transform.FindChild ("Special_Button").gameObject.transform.FindChild ("Sprite_HitCnt").GetComponent<UISprite> ().fillAmount = 1.0f;
				}
				GameObject.Find("Dumi").GetComponent<RealDumMain>().Tut_Battle_State = 2;
				if(GameObject.Find("Controllers") != null){
					GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled = false;
					GameObject.Find("Controllers").transform.FindChild("LeftJoystick").gameObject.SetActive(false);
				}
			}
		}
	}


	/// <summary>
	/// Infinity wave: picks entries whose infi_id equals Infinity_id. Unlike mission spawns, it
	/// ignores winpopupbool, spawns monsters active, has no boss handling and leaves this object
	/// active, so TrigerBool alone stops repeat spawns.
	/// </summary>
	public void Infinity_MonCreateEvent(){
		if(TrigerBool==false)return;
		
		TrigerBool = false;
		
		int pointcnt = 0;
		int Mission_Array_len = GameObject.Find ("Dum").GetComponent<DumScripts> ().Mission_Stage_MonArr.Count;

		for(int i=0;i<Mission_Array_len;i++){
			BatCharInfo btcInfo = GameObject.Find ("Dum").GetComponent<DumScripts> ().Mission_Stage_MonArr [i] as BatCharInfo;
			if(btcInfo.infi_id==GameObject.Find ("Dum").GetComponent<DumScripts> ().Infinity_id){

				GameObject eff = Instantiate(Resources.Load("Effect/MonstartEff")) as GameObject;
				GameObject ground = Instantiate(Resources.Load("Effect/MonstartGraound")) as GameObject;
				eff.transform.position = ((Transform)CreatePointArr[pointcnt]).position;
				Destroy(eff,3);
				ground.transform.position = ((Transform)CreatePointArr[pointcnt]).position;
				Destroy(ground,3);
				pointcnt++;
			}
		}
		
		pointcnt = 0;
		for(int i=0;i<Mission_Array_len;i++){
			BatCharInfo btcInfo = GameObject.Find ("Dum").GetComponent<DumScripts> ().Mission_Stage_MonArr [i] as BatCharInfo;
			if(btcInfo.infi_id==GameObject.Find ("Dum").GetComponent<DumScripts> ().Infinity_id){

				GameObject mn = GameObject.Find("Dum").GetComponent<DumScripts> ().MonNewSet(btcInfo.mon_id);
				mn.name = mn.name.Replace("(Clone)",string.Empty); 

				mn.transform.position = ((Transform)CreatePointArr [pointcnt]).position;
				pointcnt++;

				mn.GetComponent<Battle_Stat> ().MAXHP = btcInfo.mon_HP;
				mn.GetComponent<Battle_Stat> ().HP = btcInfo.mon_HP;
				mn.GetComponent<Battle_Stat> ().MAXSP = 100;
				mn.GetComponent<Battle_Stat> ().SP = 100;
				
				mn.GetComponent<Battle_Stat> ().ATT = btcInfo.mon_ATT;
				mn.GetComponent<Battle_Stat> ().DEF = btcInfo.mon_DEF;
				mn.GetComponent<Battle_Stat> ().psion ();
			}
		}
		GameObject.Find ("Dumi").GetComponent<RealDumMain>().winpopupbool = false;
	}

	/// <summary>
	/// Any collider fires the spawn, and battle modes other than infinity and mission do nothing.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (GameObject.Find ("Dum").GetComponent<DumScripts> ().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE) {
			Infinity_MonCreateEvent ();
		} else if (GameObject.Find ("Dum").GetComponent<DumScripts> ().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE) {
			MonCreateEvent ();
		}
	}

	/// <summary>
	/// Stay repeats the check while something overlaps, so a mission wave still fires if
	/// winpopupbool turns true after entry; TrigerBool blocks repeats.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if (GameObject.Find ("Dum").GetComponent<DumScripts> ().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE) {
			Infinity_MonCreateEvent ();
		} else if (GameObject.Find ("Dum").GetComponent<DumScripts> ().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE) {
			MonCreateEvent ();
		}
	}
}
