/*
 * Drives a coin that pops up from its spawn point, drops back, and after 0.5 seconds flies to the
 * target character's BNkicpoint. On arrival the coin destroys itself, and OnDestroy spawns a
 * pickup effect there. Set must run before the timer ends, because Update and OnDestroy read
 * TargetPoint.
 */
using UnityEngine;

public class Coin3D_Script : MonoBehaviour {
	public bool MovecharBool;
	public Vector3 monPosition;
	public GameObject TargetPoint;
	public Transform CoinGet_Eff;
	
	private float MoveBoolTimer = 0.5f;//떨어지고 움직일시간..
	private float Eff_Move_Speed = 5.0f;
	
	// Use this for initialization
	void Start () {
		MovecharBool = false;
		MoveBoolTimer = 0.5f;//떨어지고 움직일시간..
		Eff_Move_Speed = 5.0f;
	}
	
	//델리게이트에서 Position 값 넣어줌.
	public void Set (Vector3 Positiond,GameObject TPoint) {
		monPosition = Positiond;
		
		TargetPoint = TPoint;
		
		//코인 3D좌표..
		gameObject.transform.position = Positiond;
		
		// Expects at least two TweenPosition components, the first for the rise and the second for
		// the drop. The drop's 0.2 s delay starts it as the rise ends: a coin spawned at y=2 rises
		// to 3, then falls to 2.1.
		Component[] tweens = gameObject.GetComponents(typeof(TweenPosition));
		//위치값 얻기..그런데 배열로 3D와 4D를 얻기 때문에..
		TweenPosition rise = (TweenPosition)tweens[0];//3D
		
		rise.Reset();
		rise.from = Positiond;
		rise.to = new Vector3(Positiond.x, Positiond.y + 1,Positiond.z);
		rise.delay = 0.0f;
		rise.duration = 0.2f;
		rise.Reset();
		rise.enabled = true;
		
		
		TweenPosition drop = (TweenPosition)tweens[1];//4D
		
		drop.Reset();
		drop.from = new Vector3(Positiond.x, Positiond.y + 1,Positiond.z);
		drop.to = new Vector3(Positiond.x, Positiond.y + 0.1f,Positiond.z);
		drop.delay = 0.2f;
		drop.duration = 0.2f;
		drop.Reset();
		drop.enabled = true;
		
	}
	
	void OnDestroy() {
		// The prefab reference is replaced by the spawned copy, which is parented under BNkicpoint
		// so it follows the character.
		CoinGet_Eff = (Transform)Instantiate(CoinGet_Eff);
		CoinGet_Eff.parent = TargetPoint.GetComponent<RealCharNomal>().BNkicpoint.transform;
		
		CoinGet_Eff.position = TargetPoint.GetComponent<RealCharNomal>().BNkicpoint.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (MoveBoolTimer <= 0.0f) {
			MovecharBool = true;
		}else{
			MoveBoolTimer -= Time.deltaTime;
		}
		
		if (MovecharBool) {
			//부드럽게 가기떄문에 고정적인필요가잇음..
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, TargetPoint.GetComponent<RealCharNomal>().BNkicpoint.position, Eff_Move_Speed * Time.deltaTime);
			
			// Lerp first closes a fraction of the gap, then MoveTowards steps at most 5 units per
			// second further, so the coin lands exactly on the point and the equality check below
			// can pass.
			gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, TargetPoint.GetComponent<RealCharNomal>().BNkicpoint.position, Eff_Move_Speed * Time.deltaTime);
			
			//도착했을경우 소멸 이미지가 표시됨.
			if (gameObject.transform.position == TargetPoint.GetComponent<RealCharNomal>().BNkicpoint.position) {
				Destroy(gameObject);
			}
		}
	}
}
