using UnityEngine;

/// <summary>
/// Boss hit box that reacts only to the main character and hits it once per activation.
/// </summary>
public class ColloCrash : MonoBehaviour {
	public GameObject MomGameObject;
	public GameObject TagetChar;
	
	// Use this for initialization
	void Start () {
		// The target is captured once at Start, so a later change of MainChar is not seen.
		TagetChar = GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().MainChar;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//TagetChar 이 부딪쳤을경우..
	void Collide () {
		//넉백을 가능한 상태라면..보스방향..
		if(TagetChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.DEF_MAINSTATE){
			// In MainState 9 the target is turned to face the owner, keeping its own height so it
			// stays upright.
			TagetChar.transform.LookAt(new Vector3(MomGameObject.transform.position.x,TagetChar.transform.position.y,MomGameObject.transform.position.z));
		}
		
		Battle_Stat myInfo = MomGameObject.GetComponent<Battle_Stat>();
		TagetChar.GetComponent<RealCharNomal>().Real_MyKic_Pro(myInfo);
		
		gameObject.SetActive(false);
	}
	
	//충돌처리용 딱한번만 실행함..
	void OnTriggerEnter(Collider other) {
		// Matching is by name, so any object carrying the main character's name triggers the hit.
		if (other.gameObject.name != TagetChar.name) {
			return;
		}
		Collide();
	}
	
	//충돌처리용 계속실행중- Collider만쓰고잇을경우에는 이벤트 체킹이안됩니다..
	void OnCollisionStay(Collision collision) {
		if (collision.gameObject.name != TagetChar.name) { 
			return; 
		}
	}
	
	//충돌처리용 사라짐..
	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.name != TagetChar.name) { 
			return; 
		}
	}
	
	//충돌처리용 사라짐..
	void OnCollisionExit(Collision collision) {
		if (collision.gameObject.name != TagetChar.name) { 
			return; 
		}
	}  
	
}
