/*
 * Sets this object's UITexture on start: in the UIMain scene it uses the name held in
 * LoadingScenes_Texture_Str, and in any other scene it uses one of eight Loading_ names picked at
 * random.
 */
using UnityEngine;

public class LoadTexture : MonoBehaviour {

	public string imgname ;
	
	private string [] loadingNames ={ "Loading_1", "Loading_2", "Loading_3", "Loading_4", "Loading_5",
		"Loading_6", "Loading_7", "Loading_8"};
	
	// Use this for initialization
	void Start () {
		if( Application.loadedLevelName == "UIMain" ){
			gameObject.GetComponent<UITexture>().mainTexture = GameObject.Find("Dum").GetComponent<DumScripts>().EtcImageNewSet(GameObject.Find("Dum").GetComponent<DumScripts>().LoadingScenes_Texture_Str,true);
			
			return ;
		}
		
		System.Random rand = new System.Random();
		// Next excludes its upper bound, so idx falls between 0 and 7.
		int idx = rand.Next(0, loadingNames.Length);
		imgname = loadingNames[idx];
		gameObject.GetComponent<UITexture>().mainTexture = GameObject.Find("Dum").GetComponent<DumScripts>().EtcImageNewSet(imgname,true);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
