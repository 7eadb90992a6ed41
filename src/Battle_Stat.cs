/*
 * Holds one combatant's level, HP, attack, defense, MP and SP values and a list of SkillInfo
 * skills, and decides whether a skill may fire. FriSet fills the pools with 100 and takes attack
 * and defense from the friend data on the "Dum" object. SkillAction checks the skill's unlock
 * level against UserMon[0,2], then checks SP against the skill's cooltime value, and spends that
 * SP only when the skill's own SkillAction succeeds. Update counts down each skill's cooldown by
 * frame time and re-enables a disabled NavMeshAgent.
 */
using UnityEngine;
using System.Collections;

public class Battle_Stat : MonoBehaviour {
	public int LV;
	//유저 체력
	public int HP;
	public int MAXHP;
	
	//에너미 유저 체력까지
	
	public int ATT;
	public int DEF;
	public int SPEED;
	public int CRITICAL;
	
	//256버전대체용 에너미는 피 를쓰지않으므로 qjcnkdml 임시로넣음
	public int MP;
	public int MAXMP;
	public float SP;
	public float MAXSP;
	
	//스킬
	public ArrayList VcSkill = new ArrayList();
	
	//웨폰본
	public Transform WP_Bone;
	
	//일반공격
	public int skill_bool_Nm = -1;
	
	// Use this for initialization
	void Start () {
		skill_bool_Nm = -1;
	}
	
	public void FriSet () {
		//이벤트버전엔 피는 없으므로..
		HP = 100;
		MAXHP = 100;
		//임시로넣어줌
		MP = 100;
		MAXMP = 100;
		SP = 100;
		MAXSP = 100;
		
		ATT = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_att;
		DEF = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_def;
	}
	
	public void NomalAttAction () {
		// The value -1 marks a normal attack, and SkillAction overwrites it with the chosen skill
		// index.
		skill_bool_Nm = -1;
	}
	
	//스킬 ( 캐릭터 애니메이션 실행 및 캐릭터 스킬추가 )
	public bool SkillAction ( int index ) {
		int size = VcSkill.Count;
		//몬스터일 우선가능함..
		if ( ((index>=0) && (index<size)) )	{
			//스킬 사용할수없을경우
			if( (((SkillInfo)VcSkill[index]).skill_open_lv > GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,2]	) ){	
				return false;
			}else{
				// The skill's cooltime value also serves as its SP cost. With SP 30 and cooltime
				// 50 the skill is refused, and with SP 80 it leaves 30 after a successful use.
				int Skill_Use_need_Qt = ((SkillInfo)VcSkill[index]).skill_cooltime;
				if ( SP < Skill_Use_need_Qt) {
					//내꺼가 아니어야함
					if(!gameObject.GetComponent<RealCharNomal>().MonsterBool )
					{
						// Shows localized message 368 and restarts its fade tween, but only for
						// objects whose RealCharNomal.MonsterBool is false.
						GameObject.Find("Message_Panel").transform.FindChild("Message_Label").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(368);
						GameObject.Find("Message_Panel").transform.FindChild("Message_Label").GetComponent<TweenAlpha>().Reset();
						GameObject.Find("Message_Panel").transform.FindChild("Message_Label").GetComponent<TweenAlpha>().enabled = true;
					}
					return false;
				}else{
					//동작에선 false면 노말공격을동작함..
					bool tempBool =((SkillInfo)VcSkill[index]).SkillAction();
					//노말공격 할때만 -1로 초기화해준다..
					skill_bool_Nm = index;
					// The index is recorded even when the skill reports false, but SP is charged
					// only on true.
					if(tempBool)
					{
						SP -= Skill_Use_need_Qt;
						if ( SP < 0) {
							SP = 0;
						}
					}
					
					return tempBool;
				}
			}
		}
		// An index outside the list, or any index when the list is empty, yields false.
		return false;
	}
	
	//약한 싸이킥..	
	public void psion( )
	{
		// Update turns the agent back on the next frame, so this disable lasts about one frame.
		GetComponent<NavMeshAgent>().enabled =false;
		Debug.Log("name=="+gameObject.name+"x,y,z" + gameObject.transform.position.x +","+ gameObject.transform.position.y +","+ gameObject.transform.position.z+"/" );
	}
	
	//스킬 쿨타임..	
	public float SkillGetTime( int index )
	{
		int size = VcSkill.Count;
		if ( ((index>=0) && (index<size)) )	{
			return ((SkillInfo)VcSkill[index]).skill_cooltime_current;
		}
		// -1 tells the caller the index was outside the skill list, and SkillGetMaxTime uses the
		// same convention.
		return -1;
	}
	
	//스킬 쿨타임..	
	public float SkillGetMaxTime( int index )
	{
		int size = VcSkill.Count;
		if ( ((index>=0) && (index<size)) )	{
			return ((SkillInfo)VcSkill[index]).skill_cooltime;
		}
		return -1;
	}
	
	// Update is called once per frame
	void Update () {
		int size = VcSkill.Count,i;
		for (i = 0; i < size; i ++) {
			// Once the countdown reaches zero or below, it is clamped to 0 and the ready flag is
			// set.
			if (!((SkillInfo)VcSkill[i]).skill_ReadyBool) {
				if (((SkillInfo)VcSkill[i]).skill_cooltime_current>0) {
					((SkillInfo)VcSkill[i]).skill_cooltime_current -=Time.deltaTime;
				}else{
					((SkillInfo)VcSkill[i]).skill_cooltime_current=0;
					((SkillInfo)VcSkill[i]).skill_ReadyBool = true;
				}
			}
		}
		
		// Nav가있으면..
		if(gameObject.GetComponent<NavMeshAgent>()!=null){
			if(!gameObject.GetComponent<NavMeshAgent>().enabled)
			{
				gameObject.GetComponent<NavMeshAgent>().enabled = true;
			}
		}
	}
}
