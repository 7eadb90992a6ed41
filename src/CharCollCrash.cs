using UnityEngine;

/// <summary>
/// Damage hit box; which targets it hurts depends on BATTLE_MODE_DMS.
/// </summary>
public class CharCollCrash : MonoBehaviour {
	// Use this for initialization
	
	//캐릭터..
	public GameObject MomGameObject;
	public bool charbool;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//TagetChar 이 부딪쳤을경우..
	void Collide (GameObject TagetChar) {
		
		// Modes 3 and 7 hit a RealMobNomal, passing charbool. In modes not listed below, contacts
		// neither hit nor deactivate the box.
		if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE || GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE ) {//보스전이라면
			//적에게 부딪쎴을경우 실행…
			if(TagetChar.GetComponent<RealMobNomal>()!=null){
				Battle_Stat myInfo = MomGameObject.GetComponent<Battle_Stat>();//,,RealMobNomal 있을경우만 상정함..
				TagetChar.GetComponent<RealMobNomal>().Real_MyKic_Pro(charbool,myInfo);
			}
			//모두해당 충돌값 사용액가능하므로 별도사용하지않..
			gameObject.SetActive(false);
		}	else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.VS_BATTLE ||  GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE ) {//보스전이라면
			//적에게 부딪쎴을경우 실행…
			if(TagetChar.GetComponent<RealCharNomal>()!=null){
				// Modes 4 and 11 hit a RealCharNomal with the owner's stats.
				Battle_Stat myInfo = MomGameObject.GetComponent<Battle_Stat>();//,,RealMobNomal 있을경우만 상정함..
				TagetChar.GetComponent<RealCharNomal>().Real_MyKic_Pro(myInfo);
			}
			//모두해당 충돌값 사용액가능하므로 별도사용하지않..
			gameObject.SetActive(false);
		}else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE ){
			// In mode 2, only the side with the opposite MonsterBool is hit, yet a teammate's
			// contact still uses up the box.
			if(TagetChar.GetComponent<RealCharNomal>()!=null && TagetChar.GetComponent<RealCharNomal>().MonsterBool != MomGameObject.GetComponent<RealCharNomal>().MonsterBool){
				Battle_Stat myInfo = MomGameObject.GetComponent<Battle_Stat>();//,,RealMobNomal 있을경우만 상정함..
				TagetChar.GetComponent<RealCharNomal>().Real_MyKic_Pro(myInfo);
			}			
			gameObject.SetActive(false);			
		}
	}
	
	//충돌처리용 딱한번만 실행함..
	void OnTriggerEnter(Collider other) {
		//나와포함되있으면 무시하도록 합니다.
		if (other.transform.IsChildOf(transform.parent)) {
			// The owner's own colliders are ignored.
			return;
		}
		Collide(other.gameObject);
	}
	
	//충돌처리용 계속실행중..	
	void OnTriggerStay(Collider other) {
		//나와포함되있으면 무시하도록 합니다.
		if (other.transform.IsChildOf(transform.parent)) {
			return;
		}
		Collide(other.gameObject);
	}
	
	//충돌처리용 계속실행중- Collider만쓰고잇을경우에는 이벤트 체킹이안됩니다..
	void OnCollisionStay(Collision collision) {
	}
	
	//충돌처리용 사라짐..
	void OnCollisionEnter(Collision collision) {
	}
	
	//충돌처리용 사라짐..
	void OnCollisionExit(Collision collision) {
	}  
	
}
