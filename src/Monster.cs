/*
 * Empty component with no start or per-frame behaviour.
 */
using UnityEngine;

public class Monster : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
	
}
