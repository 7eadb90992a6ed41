using UnityEngine;

/// <summary>
/// Holds a scene load handle, but starts no load.
/// </summary>
public class LoadBattleScenes : MonoBehaviour{
	
	AsyncOperation async;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

}
