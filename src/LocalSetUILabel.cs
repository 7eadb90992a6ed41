using UnityEngine;

public class LocalSetUILabel : MonoBehaviour {
	public bool LocalSetBool;
	public int LocalSetidx;

	// Use this for initialization
	void Start(){
		
		if(LocalSetBool == true){
			
			
			// Needs LocalTextLoad's Start to have run first; otherwise the list is empty and the
			// text blank.
			if(GameObject.Find("Dum")!=null && GameObject.Find("Dum").GetComponent<LocalTextLoad>() != null){
				
				gameObject.GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<LocalTextLoad>().getLocalStringIdx(LocalSetidx);
				
			}
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
}
