using UnityEngine;

public class Synth_Ani_End : MonoBehaviour {

	public void End(){
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
