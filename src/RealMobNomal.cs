using UnityEngine;

/// <summary>
/// A monster in the real-time battle: the counterpart of RealCharNomal on the enemy side. It joins
/// RealDumMain's monster list when it appears, walks to the player's character and strikes it when
/// its attack clip says so (Real_Kic_Event), and dies through DYING into Dead_MAINSTATE, which
/// RealDumMain clears once DeadWaitTime has run out.
/// </summary>
public class RealMobNomal : MonoBehaviour
{
	public enum TYPE_STATE { STD_MAINSTATE = 0, ATT_MAINSTATE = 1, KIC_MAINSTATE = 5, Dead_MAINSTATE = 10, DYING_MAINSTATE = 11, STUN_MAINSTATE = 13, MOVE_MAINSTATE = 14, Finish_MAINSTATE = 19 };

	public int MainState;
	public float Sub_Mission_Scale = 1f;
	public float SaveNavMeshAgentradius;
	public float DeadWaitTime = 1f;
	public bool MonDeadNotClearBool;
	public bool longdistancebool;
	public Transform Coin3DEff;
	public Transform BNkicpoint;
	public Transform Kic_Eff_Prefab;

	// How close the monster notices the player's character, and strikes it.
	public float FindDis = 10f;
	public float AttDis = 1.5f;
	float stunTime;
	// The ice or shock effect it stands under while stunned.
	Transform stunEff;

	void Start()
	{
		GameObject.Find("Dumi").GetComponent<RealDumMain>().VcMonster.Add(gameObject);
		SaveNavMeshAgentradius = GetComponent<NavMeshAgent>().radius;
		MainState = (int)TYPE_STATE.STD_MAINSTATE;
		animation.Play("std");
	}

	void Update()
	{
		GameObject target = GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar;
		switch (MainState)
		{
			case (int)TYPE_STATE.STD_MAINSTATE:
				if (target.GetComponent<RealCharNomal>().MainState != (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE
				    && Vector3.Distance(target.transform.position, transform.position) < FindDis)
				{
					MainState = (int)TYPE_STATE.MOVE_MAINSTATE;
				}
				break;
			case (int)TYPE_STATE.MOVE_MAINSTATE:
				if (Vector3.Distance(target.transform.position, transform.position) <= AttDis)
				{
					GetComponent<NavMeshAgent>().Stop();
					transform.LookAt(target.transform);
					MainState = (int)TYPE_STATE.ATT_MAINSTATE;
					animation.Play("Att_ani");
				}
				else
				{
					GetComponent<NavMeshAgent>().destination = target.transform.position;
					animation.CrossFade("run", 0.2f);
				}
				break;
			case (int)TYPE_STATE.ATT_MAINSTATE:
			case (int)TYPE_STATE.KIC_MAINSTATE:
				// Back to standing once the attack or the hit has played.
				if (!animation.isPlaying)
				{
					MainState = (int)TYPE_STATE.STD_MAINSTATE;
					animation.Play("std");
				}
				break;
			case (int)TYPE_STATE.STUN_MAINSTATE:
				stunTime -= Time.deltaTime;
				if (stunTime <= 0f)
				{
					Destroy(stunEff.gameObject);
					MainState = (int)TYPE_STATE.STD_MAINSTATE;
					animation.Play("std");
				}
				break;
			case (int)TYPE_STATE.DYING_MAINSTATE:
				if (!animation.isPlaying)
				{
					MainState = (int)TYPE_STATE.Dead_MAINSTATE;
				}
				break;
			case (int)TYPE_STATE.Dead_MAINSTATE:
				DeadWaitTime -= Time.deltaTime;
				break;
		}
	}

	/// <summary>The attack clip's hit frame: the player's character takes the blow if it is still in reach.</summary>
	public void Real_Kic_Event()
	{
		GameObject target = GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar;
		if (MainState == (int)TYPE_STATE.ATT_MAINSTATE && Vector3.Distance(target.transform.position, transform.position) <= AttDis + 0.5f)
		{
			target.GetComponent<RealCharNomal>().Real_MyKic_Pro(GetComponent<Battle_Stat>());
		}
	}

	// Frozen by an ice hit: it stands still under its ice effect for a while.
	public void BingSet()
	{
		Stun("Bing_eff", 3f);
	}

	// Stunned by a shock hit.
	public void SockSet()
	{
		Stun("Sock_eff", 2f);
	}

	void Stun(string effect, float time)
	{
		if (Dying() || MainState == (int)TYPE_STATE.STUN_MAINSTATE) return;
		stunEff = (Transform)Instantiate(Resources.Load("Effect/" + effect, typeof(Transform)));
		stunEff.name = effect;
		stunEff.parent = transform;
		stunEff.localPosition = Vector3.zero;
		GetComponent<NavMeshAgent>().Stop();
		stunTime = time;
		MainState = (int)TYPE_STATE.STUN_MAINSTATE;
	}

	public void Kic_Effect()
	{
		InstantiateDel(Kic_Eff_Prefab, BNkicpoint.position, transform.rotation, 2f);
	}

	bool Dying()
	{
		return MainState == (int)TYPE_STATE.Dead_MAINSTATE || MainState == (int)TYPE_STATE.DYING_MAINSTATE || MainState == (int)TYPE_STATE.Finish_MAINSTATE;
	}

	/// <summary>
	/// Takes a blow from a character; charbool marks the player's own blows, which keep the combo
	/// going. The damage is RealCharNomal.DMG_Pro's: ATT squared over four times DEF, plus 1..9,
	/// scaled by the attacker's skill if one is running.
	/// </summary>
	public void Real_MyKic_Pro(bool charbool, Battle_Stat attacker)
	{
		if (Dying()) return;
		Kic_Effect();
		if (charbool)
		{
			GameObject.Find("Dumi").GetComponent<RealDumMain>().ComboAction();
		}
		Battle_Stat stat = GetComponent<Battle_Stat>();
		if (stat.DEF == 0) stat.DEF = 1;
		int DMG = (attacker.ATT * attacker.ATT) / (stat.DEF * 4);
		if (DMG < 0) DMG = 0;
		DMG += new System.Random((int)System.DateTime.Now.Ticks).Next(1, 10);
		if (attacker.skill_bool_Nm != -1)
		{
			SkillInfo skill = (SkillInfo)attacker.VcSkill[attacker.skill_bool_Nm];
			DMG = DMG * (skill.skill_Att + (skill.skill_Lv * 10)) / 100;
		}
		stat.HP -= DMG;
		GetComponent<NavMeshAgent>().Stop();
		if (stat.HP <= 0)
		{
			stat.HP = 0;
			MainState = (int)TYPE_STATE.DYING_MAINSTATE;
			animation.Play("dead");
			// A fallen monster takes no more hits: none of its colliders is touched again.
			foreach (Collider body in GetComponents<Collider>())
			{
				body.enabled = false;
			}
		}
		else if (MainState != (int)TYPE_STATE.STUN_MAINSTATE)
		{
			MainState = (int)TYPE_STATE.KIC_MAINSTATE;
			animation.Play("kic", PlayMode.StopAll);
		}
	}

	public Transform InstantiateDel(Object obj, Vector3 pos, Quaternion rot, float delTime)
	{
		Transform tr = Instantiate(obj, pos, rot) as Transform;
		Destroy(tr.gameObject, delTime);
		return tr;
	}
}
