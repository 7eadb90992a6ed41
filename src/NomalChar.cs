using UnityEngine;

/// <summary>
/// A fighter of the queue battle that MainUi runs: a party member or a monster.
/// </summary>
public class NomalChar : MonoBehaviour
{
	public enum BATTLE_STATE { STD_STATE, COP_STATE, DEAD_STATE };
	public enum BATTLE_WAIT_STATE { WAIT_SKILL_NULL, WAIT_ANI_START };

	public int GameState;
	public int GameWaitState;
	public int Partyindex;
	public bool MonsterBool;
	public bool ATT_BuTTon_bool;
	public bool skillTime_stopBool;
	public float CoolTime;
	public Transform DrawDMGTrasfrom;
	public Transform DrawUICharTrasfrom;
	public NomalChar_CharStat char_stat = new NomalChar_CharStat();
	public BufClass Char_Buff = new BufClass();
	public NomalChar_Skill Skill_Att_02 = new NomalChar_Skill();

	public void CoolTimeSet()
	{
		throw new System.NotImplementedException();
	}

	public void Skill_Cur_Start()
	{
		throw new System.NotImplementedException();
	}

	public void SkillActionStart()
	{
		throw new System.NotImplementedException();
	}

	public void ActionStart()
	{
		throw new System.NotImplementedException();
	}

	public void AnimationSpeedSet(float speed)
	{
		throw new System.NotImplementedException();
	}

	public void SetChar(int kind, int index)
	{
		throw new System.NotImplementedException();
	}

	public void SetPotion()
	{
		throw new System.NotImplementedException();
	}

	public void My_Kic_Event(int dmg, int attPP, int type)
	{
		throw new System.NotImplementedException();
	}

	public void SkillRun()
	{
		throw new System.NotImplementedException();
	}

	public void Effect_Hill_Start()
	{
		throw new System.NotImplementedException();
	}

	public void SkillTimeSet(int time, bool b)
	{
		throw new System.NotImplementedException();
	}
}
