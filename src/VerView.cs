using UnityEngine;

public class VerView : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Draws a version label in a 200x100 rectangle at the top left every GUI pass; the text is
	/// "Ver 1.14".
	/// </summary>
	void OnGUI () {
		GUI.Label (new Rect (0,0,200,100), "Ver 1.14");
	}
}
