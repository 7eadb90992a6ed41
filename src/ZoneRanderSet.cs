using UnityEngine;

/// <summary>
/// Holds no logic. Start and Update are left empty.
/// </summary>
public class ZoneRanderSet : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {

	}
}
