/*
 * Shows a floating name label for an NPC in UI space. Update waits until OtherNpcPanel, Camera and
 * the Dum world camera all exist, then calls SetStart once, which clones Dum's label template and
 * sets its name, colour and icon. After that, each frame maps the NPC's position through the world
 * camera's viewport into the UI camera and moves the label there.
 */
using UnityEngine;

public class RealFiledNpcTitle : MonoBehaviour {
	
	public string strNpcNm;
	public int LocalNpcNm_idx;
	public Transform DrawUICharTrasfrom;
	public Transform BNkicpoint;
	
	Camera guiCamUIChar;
	Camera worldCam;
	public bool SetStartBool = false;
	
	// Use this for initialization
	void Start () {
	}
	
	public void SetStart()
	{
		DrawUICharTrasfrom = GameObject.Instantiate(GameObject.Find("Dum").GetComponent<DumScripts>().UICharTrasfrom_00) as Transform;
		DrawUICharTrasfrom.parent = GameObject.Find("OtherNpcPanel").transform;
		DrawUICharTrasfrom.localScale = new Vector3(170,170,170);
		
		DrawUICharTrasfrom.GetComponent<UIPanel>().alpha = 1;
		
		DrawUICharTrasfrom.FindChild("CharNm_Label").GetComponent<UILabel>().color = Color.green;
		
		
		// LocalNpcNm_idx must be set before SetStart runs, because the name is looked up only
		// once.
		strNpcNm = GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(LocalNpcNm_idx);
		
		DrawUICharTrasfrom.FindChild("CharNm_Label").GetComponent<UILabel>().text =strNpcNm;
		DrawUICharTrasfrom.FindChild("Sprite_Char_CurIcon").GetComponent<UISprite>().spriteName = "ROE_icon_Mission";
		

		if(guiCamUIChar == null)
		{
			guiCamUIChar=  GameObject.Find("Camera").camera;
		}
		
		
		// Setting this flag ends the setup polling in Update, so SetStart runs a single time
		// unless it is called directly.
		SetStartBool = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(SetStartBool ==false)
		{
			if(GameObject.Find("OtherNpcPanel") != null && GameObject.Find("Camera") != null 
				&& GameObject.Find("Dum").GetComponent<DumScripts>().worldCam != null )
			{
				SetStart();
			}	
			
			return;
		}
		
		// Both points go world space, then viewport, then UI world space, so the label follows the
		// NPC on screen. BNkicpoint must be assigned, or this line throws.
		Vector3 WRPosition = guiCamUIChar.ViewportToWorldPoint(GameObject.Find("Dum").GetComponent<DumScripts>().worldCam.WorldToViewportPoint(gameObject.transform.position));
		
		Vector3 SetPos1 = guiCamUIChar.ViewportToWorldPoint(GameObject.Find("Dum").GetComponent<DumScripts>().worldCam.WorldToViewportPoint(BNkicpoint.position));
		
		// A wider field of view lowers the label. For example, MainCameraFOV 30 gives 1, so y =
		// SetPos1.y + 0.8.
		float Float_FovLVL = GameObject.Find("Dum").GetComponent<DumScripts>().MainCameraFOV / 30f;
		
		
		DrawUICharTrasfrom .position = new Vector3(WRPosition .x, SetPos1 .y+1.8f - Float_FovLVL,0);
	}
}
