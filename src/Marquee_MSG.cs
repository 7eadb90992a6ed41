/*
 * Shows a chat marquee: SetMSG writes the text, makes the panel fully opaque and plays its start
 * animation, and AlphaSet then starts a fade to transparent that Update runs once per frame.
 */
using UnityEngine;

public class Marquee_MSG : MonoBehaviour {
	
	private bool Alphaboo;
	private float Timer = 2.0f;
	
	void Start () {

	}
	
	public void  SetMSG (string msg){
		gameObject.transform.FindChild("Label_Marquee_Chat").GetComponent<UILabel>().text = msg;
		gameObject.GetComponent<UIPanel>().alpha =1;
		Alphaboo = false;
		gameObject.animation.Play("Marquee_Start");	
	}
	public void  AlphaSet (){
		Alphaboo = true;
	}
	
	void Update () {
		if(Alphaboo){
			if(gameObject.GetComponent<UIPanel>().alpha>0){
				// With Timer at 2, a fade starting from alpha 1 takes about half a second.
				gameObject.GetComponent<UIPanel>().alpha -= Mathf.Clamp01(Timer*Time.deltaTime);
			}else{
				gameObject.GetComponent<UIPanel>().alpha = 0;
				Alphaboo = false;	
			}
		}
	}
}
