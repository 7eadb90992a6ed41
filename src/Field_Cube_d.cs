using UnityEngine;

public class Field_Cube_d : MonoBehaviour {

	public int Target_idx; 
	public string  Target_Nm; //NPC 의 이름이라 봐야함 
	public int LocalNpcNm_idx;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// 이벤트 영역에 캐릭터가 Trigger 된 경우 
	/// </summary>
	/// <param name="other">Other.</param>
	void OnTriggerEnter (Collider other) 
	{
		// Only the object named "SubObject_00" that is playing "run" can end auto-movement; a
		// standing character in the zone triggers nothing.
		if(other.gameObject.name == "SubObject_00" )
		{
			if(other.gameObject.animation.IsPlaying("run"))  //지금 뛰고 있는 동작이 아니라명 종료처리 
			{
				// Fires only if this zone's Target_idx is the index currently focused by NavMove
				// on the object named "Cube".
				if(Target_idx ==  GameObject.Find("Cube").GetComponent<NavMove>().focustargetindex) 
				{
					GameObject.Find("Cube").GetComponent<NavMove>().QuestEventbool = true;
					GameObject.Find("Cube").GetComponent<NavMove>().FieldAutoMoveBool = false;
				}//먼저선택했던 넘이 이녀석이라면?
			}
			
		}
		
		
	}
	
	
	void OnTriggerStay (Collider other) 
	{
		if(other.gameObject.name == "SubObject_00" )
		{
			
			if(other.gameObject.animation.IsPlaying("run")) 
			{
				// Stay repeats the check so a player who starts running inside the zone still
				// triggers, but only while auto-movement is on, making the switch happen once.
				if(Target_idx ==  GameObject.Find("Cube").GetComponent<NavMove>().focustargetindex && GameObject.Find("Cube").GetComponent<NavMove>().FieldAutoMoveBool)
				{
					GameObject.Find("Cube").GetComponent<NavMove>().QuestEventbool = true;
					GameObject.Find("Cube").GetComponent<NavMove>().FieldAutoMoveBool = false;
				}//먼저선택했던 넘이 이녀석이라면?
				
				
				
			}
			
		}
	}
	
	void OnTriggerExit (Collider other) 
	{
		if(other.gameObject.name == "SubObject_00" )
		{
			
		}
	}
	
	
	void OnMouseUp () 
	{
	}
	
}
