/*
 * Flies an effect straight along its forward axis and hits the first monster it touches. Start
 * places a copy of the start effect at the owner's BNkicpoint and a copy of the moving effect as a
 * child that travels with this object. OnTriggerEnter passes the other object to Collide, which
 * ignores anything without RealMobNomal. Collide then runs either the Kic_Effect and BingSet path
 * or the damage path.
 */
using UnityEngine;

public class Eff_Move_NonTarget_Script : MonoBehaviour {
	
	public GameObject MomGameObject;

	
	public Transform StartEff;
	public Transform MoveEff;
	public Transform EndEff;
	
	public bool charbool;
	
	public Battle_Stat char_Battle_Stat;
	public bool Bing_stern_bool;
	public float Eff_Move_Speed = 20;
	// Use this for initialization
	void Start () {
		if(StartEff != null)
		{
			
			StartEff = Instantiate(StartEff) as Transform;
			StartEff.transform.parent = MomGameObject.GetComponent<RealCharNomal>().BNkicpoint.transform;
			StartEff.transform.localPosition= new Vector3(0,0,0);
		}
		
		if(MoveEff != null)
		{
			MoveEff = Instantiate(MoveEff) as Transform;
			MoveEff.transform.parent = this.gameObject.transform;
			MoveEff.transform.localPosition= new Vector3(0,0,0);
		}
	}
	
	
	public void SetEff()
	{
		return ;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Moves Eff_Move_Speed units per second whatever the frame rate: at 20 and a 0.05 s frame,
		// it moves 1 unit per frame.
		this.gameObject.transform.position+= transform.forward * Eff_Move_Speed * Time.deltaTime;
	}

	void Collide(GameObject TargetgameObject)
	{
		if(TargetgameObject.GetComponent<RealMobNomal>() == null)
			return ;
		if(Bing_stern_bool)
		{			
			TargetgameObject.GetComponent<RealMobNomal>().Kic_Effect();
			
			TargetgameObject.GetComponent<RealMobNomal>().BingSet();
		}else{
			
		TargetgameObject.GetComponent<RealMobNomal>().Real_MyKic_Pro(charbool,char_Battle_Stat);
		}
		// Removal is delayed 3.1 seconds; the collider goes off so the first monster is the only
		// one hit.
		GetComponent<Collider>().enabled = false;
		GameObject.Find("Dumi").GetComponent<RealDumMain>().SelfDestory(this.gameObject,3.1f);
	}
	
	void OnTriggerEnter(Collider other)
	{
		Collide(other.gameObject);
	}
}
