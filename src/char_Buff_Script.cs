/*
 * Each frame, places the buff effect at charPotion's height and at BNPotion's x and z; BNPotion
 * must be set whenever charPotion is. When the effect is destroyed, the main character's animation
 * speed goes back to 1 and Special_Speed_Up is cleared.
 */
using UnityEngine;

public class char_Buff_Script : MonoBehaviour {

	public Transform charPotion;
	public Transform BNPotion;
	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		if (charPotion != null) {
			this.gameObject.transform.position = new Vector3 (BNPotion.position.x, charPotion.position.y, BNPotion.position.z);
		}
	}
	void OnDestroy()
	{
		if (GameObject.Find ("Dumi") != null) {
			if (GameObject.Find ("Dumi").GetComponent<RealDumMain> ().MainChar != null) {
				foreach (AnimationState state in GameObject.Find ("Dumi").GetComponent<RealDumMain> ().MainChar.animation) {
					state.speed = 1.0f;
					GameObject.Find ("Dumi").GetComponent<RealDumMain> ().MainChar.GetComponent<RealCharNomal> ().Special_Speed_Up = false;
				}
			}
		}
	}
}
