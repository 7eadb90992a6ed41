/*
 * Spawns optional start and travel effects as children at this object's origin, then pushes the
 * object along its own forward axis every frame. When it enters a trigger whose object has the
 * target's name, it hands the owner's Battle_Stat to the target's Real_MyKic_Pro and deactivates
 * itself.
 */
using UnityEngine;

public class Eff_Move_Script_Direct : MonoBehaviour
{
	
	public GameObject MomGameObject; //움직이는 이펙트는 부모를 알아야한다.
	public Transform TargetPoint;
	public GameObject TargetgameObject; //지정한 포인트
	public Transform StartEff; //처음에 출력하는 이펙트
	
	public Transform MoveEff; //날라가는 동안 출력되는 이펙트
	public Transform EndEff; //날라가서 출력되는 이펙트
	public Vector3 EndPoint;  //도착지
	
	
	public float Eff_Move_Speed = 5f;
	
	
	void Start () {
		if(StartEff != null) 
		{
			// Replaces the prefab reference with the spawned copy, so the lines below move the
			// instance and not the asset.
			StartEff = Instantiate(StartEff) as Transform;
		
			//이펙트를 오브젝트의 하위 자식으로 변경
			StartEff.transform.parent = gameObject.transform;
			StartEff.transform.localPosition = new Vector3(0, 0, 0);			
		}
		
		if(MoveEff != null) 
		{
			MoveEff = Instantiate(MoveEff) as Transform;
			
			//이펙트를 오브젝트의 하위 자식으로 변경
			MoveEff.transform.parent = gameObject.transform;
			MoveEff.transform.localPosition = new Vector3(0, 0, 0);
		}
	}
	
	public void SetEff() 
	{
		EndPoint = TargetPoint.position;
		
		return ;
	}
		
	void Update () {
			// EndPoint plays no part in the movement; scaling by Time.deltaTime gives
			// Eff_Move_Speed units per second, e.g. 5 units each second at the default.
			gameObject.transform.position +=  transform.forward * Eff_Move_Speed * Time.deltaTime;
	
			return ;
	}
	
	void Collide()
	{
		if(TargetgameObject.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.DEF_MAINSTATE)
		{
			// Using the target's own height keeps the turn horizontal.
			TargetgameObject.transform.LookAt(new Vector3(MomGameObject.transform.position.x, TargetgameObject.transform.position.y, MomGameObject.transform.position.z));
		}
		
	    Battle_Stat BAS = MomGameObject.GetComponent<Battle_Stat>();
		TargetgameObject.GetComponent<RealCharNomal>().Real_MyKic_Pro(BAS);
	  	// Deactivating stops Update and further triggers, so one projectile hits once.
	  	gameObject.SetActive(false);
	}
	
	void OnTriggerEnter (Collider other)
    {
		string qpqp = other.gameObject.name;
		
		// Only the name is compared, so any object sharing the target's name sets off the hit.
		if(qpqp != TargetgameObject.name) return ;
			Debug.Log("OnTriggerEnter");
			Collide();
			

    }
}
