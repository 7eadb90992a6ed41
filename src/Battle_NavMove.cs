using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps each listed character's clip in step with its NavMeshAgent, switching only between the run
/// and std clips.
/// </summary>
public class Battle_NavMove : MonoBehaviour {
	public ArrayList OtherUser = new ArrayList();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		for(int x = 0; x < OtherUser.Count; x ++)
		{
			GameObject otherUser = OtherUser[x] as GameObject;
			if(otherUser!=null)
			{
				if(otherUser.transform.position == otherUser.GetComponent<NavMeshAgent>().destination)
				{
					// Only run and std are swapped, so any other clip, such as a skill animation,
					// keeps playing.
					if(otherUser.animation.IsPlaying("run")) {
						otherUser.animation.Play("std");
					}
				}
				else
				{
					//애니메이션이 된상태이면 run 바꾸지 말기
					if(otherUser.animation.IsPlaying("std")) {
						otherUser.animation.Play("run");
					}
				}
			}
		}
	}
}
