using UnityEngine;
using System.Collections;
/// <summary>
/// Stats of one monster sent to battle. SetAll copies every field except VcSkill, which keeps its
/// own list.
/// </summary>
public class BatCharInfo : MonoBehaviour {

	public int mis_mon_stage; //몬스터스테이지 무슨터보인지 나타낸다 1터보 2터보 3터보
	public int infi_id; //몬스터 인피니트 여부 1이면 인피니트 0이나 NULL이면 인피니트가아님
	public int mon_id; // 몬스터 id
	public int usr_mon_sn;// 유저몬스터sn
	public int mon_level;// 유저몬스터 레벨
	public int mon_type;// 몬스터 타입
	public string mon_nm; // 몬스터 이름
	public int mon_rare_degree; // 몬스터 등급
	public int mon_HP;//현재 보낸 몬스터 HP
	public int mon_ATT; //현재 보낸 몬스터 공격력
	public int mon_DEF; //현재 보낸 몬스터 방어력
	public int STR_cnt;
	public ArrayList VcSkill = new ArrayList();

	public void SetAll(BatCharInfo batcharinfo)
	{
		mis_mon_stage=batcharinfo.mis_mon_stage;
		infi_id=batcharinfo.infi_id;
		mon_id=batcharinfo.mon_id;
		usr_mon_sn=batcharinfo.usr_mon_sn;
		mon_level=batcharinfo.mon_level;
		mon_type=batcharinfo.mon_type;
		mon_nm=batcharinfo.mon_nm;
		mon_rare_degree=batcharinfo.mon_rare_degree;
		mon_HP=batcharinfo.mon_HP;
		mon_ATT=batcharinfo.mon_ATT;
		mon_DEF=batcharinfo.mon_DEF;
		STR_cnt=batcharinfo.STR_cnt;


	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
