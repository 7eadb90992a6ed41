/*
 * Moves an effect toward TargetPoint at a steady speed and, on arrival, applies the attack to
 * TargetgameObject. The moving effect copy is a child that follows the object. On arrival it is
 * replaced by the end effect, but only when one is set. The battle mode on DumScripts decides
 * whether the target is hit as a RealCharNomal or as a RealMobNomal. RealDumMain then removes the
 * object after 3.1 seconds.
 */
using UnityEngine;

public class Eff_Move_Script : MonoBehaviour {
	//목적지 오브젝트
	
	public Transform TargetPoint;
	
	public GameObject TargetgameObject;
	
	//보낼 이펙트 재질
	//발사하는 이펙트 스타트에펙트
	//이동하는 이펙트 무브 이펙트
	//도착지점에서 발생하는 히트이펙트 엔드 이펙트
	public Transform StartEff;
	public Transform MoveEff;
	public Transform EndEff;
	
	public bool charbool;
	
	public Battle_Stat char_Battle_Stat;
	
	//이동 스피드
	public float Eff_Move_Speed = 3;
	// Use this for initialization
	void Start () {
		if(StartEff != null)
		{
			
			StartEff = Instantiate(StartEff) as Transform;
			StartEff.transform.parent = this.gameObject.transform;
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
		if(TargetPoint != null)
		{
			
			// MoveTowards never overshoots, so the object lands exactly on the target and the
			// equality check below can become true. At speed 3 and a 0.02 s frame it steps 0.06
			// units, covering 1.2 units in 20 frames.
			this.gameObject.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, TargetPoint.transform.position, Eff_Move_Speed * Time.deltaTime);
			if(MoveEff != null)
			{
				MoveEff.transform.position = this.gameObject.transform.position;
			}
			if(this.gameObject.transform.position == TargetPoint.transform.position)
			{
				
				if(EndEff != null)
				{
					if(MoveEff != null)
						Destroy(MoveEff.gameObject);
					EndEff = Instantiate(EndEff) as Transform;
					EndEff.transform.parent = this.gameObject.transform;
					EndEff.transform.localPosition= new Vector3(0,0,0);
				}
				
				if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE)
				{
					TargetgameObject.GetComponent<RealCharNomal>().Real_MyKic_Pro(char_Battle_Stat);
			    	GameObject.Find("Dumi").GetComponent<RealDumMain>().SelfDestory(this.gameObject,3.1f);
					// Clearing TargetPoint keeps Update from applying the hit again while removal
					// is pending.
					TargetPoint = null;
				}
				else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE)
				{
					TargetgameObject.GetComponent<RealCharNomal>().Real_MyKic_Pro(char_Battle_Stat);
			    	GameObject.Find("Dumi").GetComponent<RealDumMain>().SelfDestory(this.gameObject,3.1f);
					TargetPoint = null;
				}
				else
				{
			    	TargetgameObject.GetComponent<RealMobNomal>().Real_MyKic_Pro(charbool,char_Battle_Stat);
			    	GameObject.Find("Dumi").GetComponent<RealDumMain>().SelfDestory(this.gameObject,3.1f);
					TargetPoint = null;

				}
			}	
		}
	}
}
