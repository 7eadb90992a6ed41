using UnityEngine;

/// <summary>
/// Hit box that calls SockSet on a RealMobNomal it touches, then deactivates itself on any contact
/// outside its owner.
/// </summary>
public class CharSockCollCarash : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//TagetChar 이 부딪쳤을경우..
	void Collide (GameObject TagetChar) {
		//적에게 부딪쎴을경우 실행…
		if(TagetChar.GetComponent<RealMobNomal>()!=null){
			TagetChar.GetComponent<RealMobNomal>().SockSet();
		}
		//모두해당 충돌값 사용액가능하므로 별도사용하지않..
		gameObject.SetActive(false);
	}
	
	//충돌처리용 딱한번만 실행함..
	void OnTriggerEnter(Collider other) {
		//나와포함되있으면 무시하도록 합니다.
		if (other.transform.IsChildOf(transform.parent)) {
			// Colliders under this box's parent belong to its owner and are ignored.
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
