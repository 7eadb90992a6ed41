/*
 * Drives the battle camera. Each frame it puts CameraTarget midway between MainChar and
 * Monster_01, then picks one of three modes. In the throw state during a boss battle it uses an
 * orbiting side view. Without the FPS flag it only eases the field of view toward Battle_STD_FOV.
 * Otherwise it follows from just behind the player, facing the monster. Public setters choose the
 * target FOV and its speed, start motion blur and camera shake, and Update then counts these down.
 */
using UnityEngine;

public class RealMainCameraMove : MonoBehaviour {
	private float shakeAmount = 0.02f;
	private float decreaseFactor = 1f;

	private float BlurTime = 0.3f;
	
	public float Battle_STD_FOV=50.2f;
	public float FOV_Speed = 150f;
	
	/// <summary>
	/// The two values below hold the active preset out of the three CONST pairs, picked by
	/// Current_FOV_Num in the range 1 to 3.
	/// </summary>
	public float Current_Battle_STD_FOV = 27.5f;
	public float Current_Battle_RUN_FOV = 35.2f;
	public string Current_Battle_STRING_FOV = "중거리";
	public int Current_FOV_Num = 2;
	
	public const float CONST_Battle_STD_FOV_1 = 20.0f;
	public const float CONST_Battle_STD_FOV_2 = 27.5f;
	public const float CONST_Battle_STD_FOV_3 = 35f;
	
	public const float CONST_Battle_RUN_FOV_1 = 30.0f;
	public const float CONST_Battle_RUN_FOV_2 = 35.2f;
	public const float CONST_Battle_RUN_FOV_3 = 40f;
	
	public const string CONST_Battle_STRING_FOV_1 = "근거리";
	public const string CONST_Battle_STRING_FOV_2 = "중거리";
	public const string CONST_Battle_STRING_FOV_3 = "원거리";
	
	public float distance = 1.53f; 
	public float distancex = 0.4f; 
	public float height = 0.42f; 
	public float leftd = 0.32f; 
	public float heightDamping = 5f; 
	public float rotationDamping = 5f; 
	
	public GameObject Monster_01;
	public GameObject MainChar;
	public GameObject CameraTarget;
	public Camera MainCamera;
	private Vector3 currentposition = new Vector3();
	public GameObject MainCameraDumi;

	/// <summary>
	/// Shake time left. It counts down in Update while shakeAmount sets how far the camera jitters.
	/// </summary>
	float shake = 0;
	public Transform target;
	private Transform TempTransfrom;
	// Use this for initialization
	void Start () {
		
		if(GameObject.Find("charmain") != null)
		{
			MainChar = GameObject.Find("charmain");
		}
		
		
		CameraTarget = GameObject.Find("Camera_Target");

		MainCamera = GameObject.Find("Main Camera").camera;
		
		MainCameraDumi = GameObject.Find("MainCameraDumi");
		

		// MainChar must be found here or set in the inspector, or this line throws.
		target = MainChar.transform;
	} 

	public void EventEnd()
	{
		GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Clear_PopUp("Clear");
		
	}
	
	public void EventDoF_On()
	{
		if(GameObject.Find("Main Camera").GetComponent<DepthOfField34>() != null)
		GameObject.Find("Main Camera").GetComponent<DepthOfField34>().enabled =true;
	}	
	public void EventDoF_Set(float set)
	{
		if(GameObject.Find("Main Camera").GetComponent<DepthOfField34>() != null)
		{
			GameObject.Find("Main Camera").GetComponent<DepthOfField34>().smoothness = set;
		}
	}
	
	// Update is called once per frame
	void Update () {

		// The target is rebuilt from scratch every frame, so the upward offsets that the side and
		// STD modes add to it never pile up. Monster_01 must carry RealCharNomal.
		CameraTarget.transform.position = new Vector3(	(MainChar.transform.position.x + Monster_01.transform.position.x)/2,
														((MainChar.transform.position.y + Monster_01.GetComponent<RealCharNomal>().BNkicpoint.transform.position.y)/2),
													 	(MainChar.transform.position.z + Monster_01.transform.position.z)/2
													);


		// In the throw state outside a boss battle, none of the camera modes run this frame.
		if(MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.THROW_MAINSTATE)
		{
			if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE)
				CameraUpdate_SIDE();
		} 
		else if( MainChar.GetComponent<UMJDemo_PlayerController>().FPSCamera == false) {
			UpdatefieldOfView();
			// Moves currentposition halfway to the player each frame.
			Vector3 t_currnetposition = Vector3.Lerp(currentposition, MainChar.transform.position, 0.5f);
			currentposition = t_currnetposition;
		}
		else
			CameraUpdate_STD();

			
		// Once BlurTime runs out, OffMotionBlur is called every frame, which keeps the effect off
		// until a setter starts it again.
		if(BlurTime > 0)
		{
			BlurTime -=Time.deltaTime;
		}
		else
		{
			BlurTime = 0f;
			OffMotionBlur();
		}
		
	
		if(shake > 0)
		{
			
			// Shake only jitters and decays while timeScale is exactly 1.25. At any other speed
			// the remaining shake is kept.
			if(Time.timeScale == 1.25f)
			{
			MainCamera.transform.localPosition += Random.insideUnitSphere * shakeAmount;
			shake -= Time.deltaTime * decreaseFactor;
			}
		}
		
		else
		{
			shake = 0.0f;
		}
		}
	
	public void SetMotionBlur(float Amount,float blurtime)
	{
		this.gameObject.GetComponent<MotionBlur>().enabled = true;
		this.gameObject.GetComponent<MotionBlur>().blurAmount = Amount;
		BlurTime=blurtime;
	}
	
	public void OnMotionBlur()
	{
		this.gameObject.GetComponent<MotionBlur>().enabled = true;
		this.gameObject.GetComponent<MotionBlur>().blurAmount = 0.8f;
		BlurTime =0.2f;
	}
	public void OffMotionBlur()
	{
		this.gameObject.GetComponent<MotionBlur>().enabled = false;
		BlurTime =0f;
	}
	
	public void onShaking(float sk)
	{
		// Always starts a 0.2 shake at amplitude 0.12. With decreaseFactor 1 this lasts about 0.2
		// seconds of scaled time.
		SetShaking(0.2f,0.12f);
	}
	
	public void SetShaking(float sk,float am)
	{
		shake = sk;
		shakeAmount = am;
	}
		
	/// <summary>
	/// Cycles through the presets 1 to 2 to 3 to 1 and returns the new localized label. For
	/// example, from 2 it sets 35 and 40 and looks up text 335. A Current_FOV_Num outside 1 to 3
	/// changes nothing and returns the current label.
	/// </summary>
	public string SetfieldOfViewEdit()
	{
		if(Current_FOV_Num == 1)
		{
			Current_FOV_Num = 2;
			
			Current_Battle_STD_FOV =CONST_Battle_STD_FOV_2;
			Current_Battle_RUN_FOV =CONST_Battle_RUN_FOV_2;
			
			Current_Battle_STRING_FOV =GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(334);
		}
		else if(Current_FOV_Num == 2)
		{
			Current_FOV_Num = 3;
			Current_Battle_STD_FOV =CONST_Battle_STD_FOV_3;
			Current_Battle_RUN_FOV =CONST_Battle_RUN_FOV_3;
			Current_Battle_STRING_FOV =GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(335);
		}
		else if(Current_FOV_Num == 3)
		{
			Current_FOV_Num = 1;
			Current_Battle_STD_FOV =CONST_Battle_STD_FOV_1;
			Current_Battle_RUN_FOV =CONST_Battle_RUN_FOV_1;
			Current_Battle_STRING_FOV =GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(333);
		}
		
		
		//333,근거리,nearDis
		//334,중거리,middle,,
		//335,원거리,farDis
		
		GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(333);
		GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(334);
		GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(335);
		
		return Current_Battle_STRING_FOV;
	}
	public void SetfieldOfViewPvPAtm(float fov)
	{
		Battle_STD_FOV = fov;
		FOV_Speed =500f;
	}
	
	
	public void SetfieldOfViewStd()
	{
		Battle_STD_FOV =Current_Battle_STD_FOV;
		FOV_Speed =150f;

	}
	public void SetfieldOfViewRun()
	{
		Battle_STD_FOV =Current_Battle_RUN_FOV;
		// The slow speed of 5 makes the widening to the run FOV gradual.
		FOV_Speed =5f;
	}
	
	public void SetfieldOfViewIn()
	{
		FOV_Speed =150f;
		// With the default preset of 27.5, In aims at 20.5 and Out at 34.5.
		Battle_STD_FOV = Current_Battle_STD_FOV - 7f;
	
	}
	public void SetfieldOfViewOut()
	{
		FOV_Speed =150f;
		Battle_STD_FOV = Current_Battle_STD_FOV + 7f;
	}
	
	/// <summary>
	/// Steps the FOV by deltaTime*FOV_Speed toward Battle_STD_FOV and clamps it so it never
	/// overshoots. For example, 27.5 toward 35 at speed 150 and dt 0.02 moves 3 per frame, giving
	/// 30.5, then 33.5, then exactly 35.
	/// </summary>
	public void UpdatefieldOfView()
	{
		if(gameObject.camera.fieldOfView < Battle_STD_FOV)
		{
			gameObject.camera.fieldOfView +=Time.deltaTime*FOV_Speed;
			
			if(Battle_STD_FOV <= gameObject.camera.fieldOfView)
			{
				gameObject.camera.fieldOfView = Battle_STD_FOV;
			}
		}
		else if(gameObject.camera.fieldOfView > Battle_STD_FOV)
		{
			gameObject.camera.fieldOfView -=Time.deltaTime*FOV_Speed;
			
			if(Battle_STD_FOV >=gameObject.camera.fieldOfView)
			{
				gameObject.camera.fieldOfView = Battle_STD_FOV;
			}
		}
	}
	
	
	void CameraUpdate_SIDE()
	{
		CameraTarget.transform.LookAt(MainChar.transform);
		// A scene object named temtem is used as scratch space to build the goal position.
		TempTransfrom= GameObject.Find("temtem").transform;
		
		TempTransfrom.localRotation = CameraTarget.transform.localRotation;
		TempTransfrom.position =CameraTarget.transform.position;
		
		// After a 70 degree turn, any yaw under 180 is flipped by 180, so the camera always ends
		// on a yaw between 180 and 360.
		TempTransfrom.Rotate(Vector3.up* 70);
		if(TempTransfrom.eulerAngles.y < 180)
		{
			TempTransfrom.Rotate(Vector3.up* 180);
		}
		
		float len =Vector3.Distance(Monster_01.transform.position,MainChar.transform.position);
		Debug.Log("len="+len);
		// The rise uses the unclamped distance, but the pull-back is at least 2. For example, len
		// 1 rises 0.25 and backs off 2, while len 6 rises 1.5 and backs off 6.
		TempTransfrom.Translate(Vector3.up*(len/4));
		
		if(len <2)
		{
			len=2;
		}
		
		len *=-1;
		
		TempTransfrom.Translate(Vector3.forward*(len));
		
		CameraTarget.transform.Translate(Vector3.up*0.5f);
		
		// Covering 3 percent of the gap each frame gives a slow, smooth orbit.
		transform.position =Vector3.Lerp(transform.position,TempTransfrom.position,0.03f);
		
		transform.LookAt(CameraTarget.transform);
	}

	void CameraUpdate_STD() 
	{
		MainCameraDumi.transform.position = MainChar.transform.position; 
		MainCameraDumi.transform.LookAt(Monster_01.transform);
		// Puts the helper slightly right of, above and behind the player, in a frame that faces
		// the monster.
		MainCameraDumi.transform.position = MainCameraDumi.transform.TransformPoint(0.15f,0.1f,-0.3f);
		
		float len = Vector3.Distance(MainChar.transform.position,Monster_01.transform.position);
		// One tenth of the distance is used to scale the offsets. For example, 5 apart gives 0.5,
		// so the camera aims for local (0.7, 1.42, -2.3) and the look target shifts by 0.2 - 0.5 =
		// -0.3.
		len = len/10;
		
		
		float addheight = len*2f;
		
		float addhileft = len*2f;
		
		float addlen = len/1f;
		

		// The blend factor is rotationDamping*deltaTime*2, which is 0.2 at the default of 5 and dt
		// 0.02.
		transform.position = Vector3.Lerp (transform.position, MainCameraDumi.transform.TransformPoint(0.7f, 0.42f+addheight, -1.3f-addhileft), rotationDamping * Time.deltaTime *2);
		CameraTarget.transform.position = new Vector3(CameraTarget.transform.position .x,CameraTarget.transform.position .y +0.2f-addlen,CameraTarget.transform.position .z);
		transform.LookAt(CameraTarget.transform);
	}
}
