using UnityEngine;

/// <summary>
/// A fighter of the queue battle that MainUi runs: a party member or a monster. Its cool time runs
/// down while it stands; then it queues its action with MainUi, which starts it (ActionStart) when
/// the queue reaches it. A blow deals ATT + Buf - (DEF + Debuf) / 10, as MainUi.All_Kic_Even does;
/// at no HP the fighter falls (DEAD_STATE) and, once its clip has played, collapses (COP_STATE).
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

	// The seconds between two actions.
	public float ActionCoolTime = 1.5f;
	Vector3 home;

	MainUi Main()
	{
		return GameObject.Find("Main Camera").GetComponent<MainUi>();
	}

	void Update()
	{
		if (GameState == (int)BATTLE_STATE.DEAD_STATE)
		{
			if (!animation.isPlaying)
			{
				GameState = (int)BATTLE_STATE.COP_STATE;
			}
			return;
		}
		if (GameState == (int)BATTLE_STATE.COP_STATE)
		{
			return;
		}
		// The health bar follows the HP.
		char_stat.DrawHP = char_stat.HP;
		if (!animation.isPlaying)
		{
			animation.Play("std");
		}
		if (skillTime_stopBool || GameWaitState != (int)BATTLE_WAIT_STATE.WAIT_SKILL_NULL)
		{
			return;
		}
		CoolTime -= Time.deltaTime;
		if (CoolTime <= 0f)
		{
			GameWaitState = (int)BATTLE_WAIT_STATE.WAIT_ANI_START;
			Main().ActQueAdd(gameObject.name);
		}
	}

	public void CoolTimeSet()
	{
		CoolTime = ActionCoolTime;
	}

	// The skill's wind-up clip.
	public void Skill_Cur_Start()
	{
		animation.Play("skill");
	}

	// A skill strikes every standing fighter of the other side with its power.
	public void SkillActionStart()
	{
		Main().All_Kic_Even(!MonsterBool, this);
		GameWaitState = (int)BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
	}

	/// <summary>Strikes one standing fighter of the other side, picked by MainUi.</summary>
	public void ActionStart()
	{
		int target = Main().GetTarget(!MonsterBool);
		foreach (GameObject other in Main().myList)
		{
			NomalChar foe = other.GetComponent<NomalChar>();
			if (target >= 0 && foe.MonsterBool != MonsterBool && foe.Partyindex == target)
			{
				animation.Play("att");
				foe.My_Kic_Event(char_stat.ATT + char_stat.Buf - (foe.char_stat.DEF + foe.char_stat.Debuf) / 10, 0, char_stat.Type);
				break;
			}
		}
		GameWaitState = (int)BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
		CoolTimeSet();
	}

	public void AnimationSpeedSet(float speed)
	{
		foreach (AnimationState state in animation)
		{
			state.speed = speed;
		}
	}

	/// <summary>kind 0 a party member, 1 a monster; index its slot (3 the helper). Its name is unique, for the queues.</summary>
	public void SetChar(int kind, int index)
	{
		MonsterBool = kind == 1;
		Partyindex = index;
		gameObject.name = (MonsterBool ? "Battle_Mon_" : "Battle_Char_") + index;
		GameState = (int)BATTLE_STATE.STD_STATE;
		GameWaitState = (int)BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
		CoolTimeSet();
	}

	// The place it stands in the line-up, which it comes back to.
	public void SetPotion()
	{
		home = transform.position;
	}

	/// <summary>Takes a blow of dmg (at least 1); attPP, the skill's extra power in percent.</summary>
	public void My_Kic_Event(int dmg, int attPP, int type)
	{
		dmg += dmg * attPP / 100;
		if (dmg < 1) dmg = 1;
		char_stat.HP -= dmg;
		transform.position = home;
		if (char_stat.HP <= 0)
		{
			char_stat.HP = 0;
			GameState = (int)BATTLE_STATE.DEAD_STATE;
			animation.Play("dead");
		}
		else
		{
			animation.Play("kic");
		}
	}

	// The player asks this fighter's skill: it goes first in the skill queue.
	public void SkillRun()
	{
		Main().User_SkillQueAdd(gameObject.name);
	}

	public void Effect_Hill_Start()
	{
		char_stat.HP = Mathf.Min(char_stat.MAXHP, char_stat.HP + char_stat.MAXHP * 0.3f);
	}

	/// <summary>Delays the next action by time hundredths of a second; b marks the skill's own caster.</summary>
	public void SkillTimeSet(int time, bool b)
	{
		CoolTime = time / 100f;
		GameWaitState = (int)BATTLE_WAIT_STATE.WAIT_SKILL_NULL;
	}
}
