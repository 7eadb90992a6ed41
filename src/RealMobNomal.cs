using UnityEngine;

/// <summary>
/// A monster in the real-time battle: the counterpart of RealCharNomal on the enemy side.
/// </summary>
public class RealMobNomal : MonoBehaviour
{
	public enum TYPE_STATE { Dead_MAINSTATE = 10, Finish_MAINSTATE = 19 };

	public int MainState;
	public float Sub_Mission_Scale = 1f;
	public float SaveNavMeshAgentradius;
	public float DeadWaitTime;
	public bool MonDeadNotClearBool;
	public bool longdistancebool;
	public Transform Coin3DEff;
	public Transform BNkicpoint;

	public void BingSet()
	{
		throw new System.NotImplementedException();
	}

	public void SockSet()
	{
		throw new System.NotImplementedException();
	}

	public void Kic_Effect()
	{
		throw new System.NotImplementedException();
	}

	public void Real_MyKic_Pro(bool charbool, Battle_Stat attacker)
	{
		throw new System.NotImplementedException();
	}

	public Transform InstantiateDel(Object obj, Vector3 pos, Quaternion rot, float delTime)
	{
		throw new System.NotImplementedException();
	}
}
