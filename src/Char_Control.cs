/*
 * Drives a character in the field in one of two modes, chosen by OthercharBool. For the player's
 * own character, dragging the mouse spins the model about its vertical axis. Releasing the mouse
 * replays the fade tweens on the emotion panels. For another player's character, the first Update
 * builds a floating name-and-menu UI from the DrawUIOtherChar prefab. Each later Update keeps that
 * UI over the character through the world and GUI cameras and hides it when the character is more
 * than 15 units from the main camera; a click opens the menu panel, which Update closes after
 * MenuViewTime seconds. Start spawns a shadow effect that follows the character.
 */
using UnityEngine;

public class Char_Control : MonoBehaviour
{
	public  string                charAniNm                   = string.Empty;
	/// <summary>
	/// Set on the first drag frame, once that frame's starting mouse x is stored.
	/// </summary>
	public  bool          Enterbool                   ;
    public  Transform     Shadow_Eff                  ;
    public  CharInfo      charinfo                    ;
	public  Transform     BNkicpoint                  ;

	public  bool	      OthercharBool               ;
	/// <summary>
	/// Seconds left before Update closes the menu panel. It is counted down only in other-character
	/// mode, and it starts at 5 even before any click.
	/// </summary>
	public  float		  MenuViewTime					= 5.0f;
	public  Transform     DrawUIOtherChar             ;
	private Camera	      guiCamUIChar                ;
	private Camera	      worldCam                    ;
	/// <summary>
	/// Stays false until the first other-character Update has run OtherCharStart.
	/// </summary>
	public  bool	      SetStartBool                ;
	public  Vector3	      FieldPostion                ;
	public  string	      OtherCharNicName            ;
	public  string	      OtherCharLevel              ;
	public  int		      OtherAccount                ;
	/// <summary>
	/// Mouse x from the previous drag frame.
	/// </summary>
	private float	      x                           ;



	void  OnMouseEnter()
	{
		if(OthercharBool == true)
		{

		}
	}

	void  OnMouseUp()
	{
		if(OthercharBool == false)
		{
			// The next drag starts from its own first frame.
			Enterbool = false;
			if(GameObject.Find("EmotionGroup_1_Panel") != null)
			{
				// Reset rewinds the tween, so enabling it plays the fade from its start rather
				// than from where the last run stopped.
				GameObject.Find("EmotionGroup_1_Panel").GetComponent<TweenAlpha>().Reset();
				GameObject.Find("EmotionGroup_1_Panel").GetComponent<TweenAlpha>().enabled = true;
			}
			if(GameObject.Find("EmotionGroup_2_Panel") != null)
			{
				GameObject.Find("EmotionGroup_2_Panel").GetComponent<TweenAlpha>().Reset();
				GameObject.Find("EmotionGroup_2_Panel").GetComponent<TweenAlpha>().enabled = true;
			}

		}
		else if(OthercharBool == true)
		{
			// Restarts the countdown in Update that hides the panel again.
			MenuViewTime = 5.0f;
			DrawUIOtherChar.transform.Find("DrawOtherUIChar_Panel").gameObject.SetActive(true);
			// Hands the clicked character's account, level and nickname to the panel's script.
			DrawUIOtherChar.transform.Find("DrawOtherUIChar_Panel").GetComponent<DrawOtherUIChar_Script>().OtherAccount = OtherAccount;
			DrawUIOtherChar.transform.Find("DrawOtherUIChar_Panel").GetComponent<DrawOtherUIChar_Script>().OtherCharLevel = OtherCharLevel;
			DrawUIOtherChar.transform.Find("DrawOtherUIChar_Panel").GetComponent<DrawOtherUIChar_Script>().OtherCharNicName = OtherCharNicName;
		}
	}

	void  OnMouseDrag()
	{
		if(OthercharBool == false)
		{
			if(Enterbool == false)
			{
				x = (Input.mousePosition).x ;
				Enterbool = true;
			}

			// The spin is half a degree per pixel: moving the mouse 20 pixels left gives (x -
			// newX) / 2 = +10 degrees this frame, and 20 pixels right gives -10.
			float yaw = ( x - (Input.mousePosition).x )/2.0f;
			transform.Rotate(new Vector3 (0, yaw, 0));
			// Storing x makes the next frame measure only its own movement.
			x = (Input.mousePosition).x ;
		}
	}
	
	void	Start ()
	{
		// Replaces the prefab reference with the spawned copy, so Shadow_Eff names the instance
		// from here on. Parenting keeps it moving with the character.
		Shadow_Eff = Instantiate(Shadow_Eff , transform.position , Quaternion.identity) as Transform;
		Shadow_Eff.parent = this.gameObject.transform;
		

	}

	public void OtherCharStart()
	{
		// Removing any existing object named after this character keeps one UI per name in the
		// scene.
		if(GameObject.Find(""+ this.gameObject.name + "_DrawUI") != null)
		{
			Destroy(GameObject.Find(""+ this.gameObject.name + "_DrawUI"));
		}

		// As with Shadow_Eff, the field now holds the instance. Update looks it up again by this
		// name if it goes missing.
		DrawUIOtherChar = Instantiate(DrawUIOtherChar) as Transform;
		DrawUIOtherChar.name = this.gameObject.name + "_DrawUI";
		DrawUIOtherChar.parent = GameObject.Find("OtherPanel").transform;
		DrawUIOtherChar.localScale = new Vector3(170,170,170);
		
		DrawUIOtherChar.FindChild("Sprite_Char_CurIcon").GetComponent<UISprite>().spriteName = "ui_icon_1";
		DrawUIOtherChar.FindChild("Sprite_Char_CurIcon").GetComponent<UISprite>().alpha = 0.0f;
		// Shows, for example, "Lv.12 Hero" for level "12" and nickname "Hero".
		DrawUIOtherChar.FindChild("CharNm_Label").GetComponent<UILabel>().text  = "Lv."+OtherCharLevel + " " +OtherCharNicName ;
		DrawUIOtherChar.FindChild("Sprite_rare").GetComponent<UISprite>().spriteName = "ROE_icon_Star_1";
		// Only the x scale is set, to 0.2; y and z keep their values.
		DrawUIOtherChar.FindChild("Sprite_rare").transform.localScale = new Vector3(0.2f,DrawUIOtherChar.FindChild("Sprite_rare").transform.localScale.y ,DrawUIOtherChar.FindChild("Sprite_rare").transform.localScale.z );
		
		// Button captions come from DumScripts' localized strings, looked up by index.
		DrawUIOtherChar.FindChild("DrawOtherUIChar_Panel").FindChild("OtherUIChar_Info_Button").FindChild("Label").GetComponent<UILabel>().text= GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(381);
		DrawUIOtherChar.FindChild("DrawOtherUIChar_Panel").FindChild("OtherUIChar_Fri_Button").FindChild("Label").GetComponent<UILabel>().text= GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(204);
		DrawUIOtherChar.FindChild("DrawOtherUIChar_Panel").FindChild("OtherUIChar_PVP_Button").FindChild("Label").GetComponent<UILabel>().text= GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(220);

		DrawUIOtherChar.FindChild("CharNm_Label").GetComponent<UILabel>().color = Color.yellow;

		// Update projects through both cameras, so they are cached here before its positioning
		// code runs.
		if(guiCamUIChar == null)
		{
			guiCamUIChar = GameObject.Find("Camera").camera;
		}
		if(worldCam == null)
		{
			worldCam = GameObject.Find("Main Camera").camera;
		}
		
	}
	

	
	void Update ()
	{
		if(OthercharBool == true)
		{
			if(MenuViewTime > 0.0f)
			{
				MenuViewTime -= Time.deltaTime;
				
				// Clamping to zero makes the outer check fail on later frames, so the panel is
				// hidden once per countdown.
				if(MenuViewTime <= 0.0f)
				{
					MenuViewTime = 0.0f;
					// Unity throws MissingReferenceException when the UI object has been
					// destroyed; the hide is then skipped.
					try
					{
						
						DrawUIOtherChar.transform.Find("DrawOtherUIChar_Panel").gameObject.SetActive(false);

					}
					catch(MissingReferenceException)
					{
						
					}
				}
			}

			if(SetStartBool == false)
			{
				OtherCharStart();
				SetStartBool = true;
			}

			float distance = Vector3.Distance(worldCam.transform.position, this.gameObject.transform.position);
			if(distance > 15.0f)
			{
				try
				{
					DrawUIOtherChar.GetComponent<UIPanel>().alpha = 0.0f;
				}
				catch(MissingReferenceException)
				{
					
				}
			}
			else
			{
				try
				{
					// A destroyed UI compares equal to null, so it is looked up again by name
					// under OtherPanel before being shown.
					if(DrawUIOtherChar == null)
					{
						if(GameObject.Find("OtherPanel").transform.FindChild(this.gameObject.name + "_DrawUI") != null)
						{
							DrawUIOtherChar = GameObject.Find("OtherPanel").transform.FindChild(this.gameObject.name + "_DrawUI");
						}
					}
					DrawUIOtherChar.GetComponent<UIPanel>().alpha = 1.0f;
				}
				catch(MissingReferenceException)
				{
					
				}
			}
			// Each point goes from world to viewport through the world camera, then from viewport
			// to world through the GUI camera. x follows the character and y follows BNkicpoint.
			Vector3 Chardrawpoint = guiCamUIChar.ViewportToWorldPoint(worldCam.WorldToViewportPoint(this.gameObject.transform.position));
			Vector3 DrawPoint = guiCamUIChar.ViewportToWorldPoint(worldCam.WorldToViewportPoint(BNkicpoint.position));
			
			
			
			// A wider field of view moves the UI down: FOV 60 gives 2, so y = DrawPoint.y + 1.8 -
			// 2, which is 0.2 below the projected point.
			float cukSizeUp = ( GameObject.Find("Dum").GetComponent<DumScripts>().MainCameraFOV / 30  );
			
			try
			{
				
				DrawUIOtherChar.position = new Vector3(Chardrawpoint.x , DrawPoint.y + 1.8f - cukSizeUp , 1.0f );
				
				
			}
			catch(MissingReferenceException)
			{
				
			}
		}
		
		
	}



	public void 
	Effect_Att_01_Eff01_Start()
	{
	}
	
	public void 
	Effect_Att_01_Eff02_Start()
	{
	}
	
	
	public void 
	Effect_Att_02_Eff01_Start()
	{
	}
	
	public void 
	Effect_Att_02_Eff02_Start()
	{
	}
	
	public void 	
	Kic_Event()
	{
	}
	
	public void 	
	SoundVoiceStart()
	{
	}
	
	public void 	
	SoundVoiceStart(float set)
	{
	}
	
	
	public void 
	SoundOnePlay(AudioClip Sound_ed)
	{
	}
	
	public void 
	SoundOnePlay(AudioClip Sound_ed , float volume)
	{
	}
	
	
	public void 
	All_Kic_Even()
	{
	}
	
	
	public void 
	Target_Hill_Start()	
	{
	}
	
}
