/*
 * Holds one friend entry's profile fields and shows that friend's profile picture on a row inside
 * an NGUI scroll list. SetAll copies the profile fields from another entry. Start records the
 * enclosing draggable panel, this row's bounds relative to it, and copies profileImageUrl into
 * imgurl. Update calls SetImg every frame, and the kakaoMap field acts as the guard that keeps the
 * picture download from starting twice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class KakaoFriInfo : MonoBehaviour {

	public string nickname;			//친구닉네임
	public string userid;			//친구유저아이디
	public string profileImageUrl;	//카카오 친구 이미지경로
	public bool messageBlocked;
	public double lastMessageSentAt;
	public bool supportedDevice;
	public int UserType;
	public WWW kakaoMap ;
	private Texture2D Texture2d;
	
	public bool messageSendEnd;
	//표시스크립트	
	public UIPanel m_DragPannel;
	public Bounds m_desiredBounds;
	public string  imgurl = string.Empty;
	/// <summary>
	/// Copies profile fields only; imgurl is read from profileImageUrl just once, in Start, so a
	/// copied URL reaches the picture download only if SetAll runs before Start.
	/// </summary>
	public void SetAll(KakaoFriInfo friinfo){
		
		nickname = friinfo.nickname;
		userid = friinfo.userid; 			
		profileImageUrl= friinfo.profileImageUrl; 	
		messageBlocked= friinfo.messageBlocked; 
		lastMessageSentAt= friinfo.lastMessageSentAt;
		supportedDevice= friinfo.supportedDevice; 
		UserType= friinfo.UserType;
		messageSendEnd = friinfo.messageSendEnd ;
	}
	
	// Use this for initialization
	void Start () {
		UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
		if(drag!=null)
		{
			
			m_DragPannel = drag.panel;
			
			// Bounds of this row expressed in the panel's own space, taken once at start.
			m_desiredBounds = NGUIMath.CalculateRelativeWidgetBounds(m_DragPannel.transform, transform);
			
		}
		
		imgurl = profileImageUrl;
	}
	
	IEnumerator LoadStart()
	{   
		WWW www = new WWW(profileImageUrl);
		
		yield return www;     
		
		if( this.profileImageUrl != string.Empty ){
			
			this.gameObject.transform.FindChild("Sprite_fri_KAKAO_icon").GetComponent<UITexture>().material = new Material(Shader.Find("Unlit/Transparent Colored"));
			
			this.gameObject.transform.FindChild("Sprite_fri_KAKAO_icon").GetComponent<UITexture>().material.mainTexture = www.texture;
			
		}else{    
			this.transform.FindChild("Sprite_fri_KAKAO_icon").gameObject.SetActive (false);
		}
		
	}
	// Use this for initialization
	public void SetImg () {
		
		// getPictureFromWeb assigns kakaoMap before its first yield, so after the first call every
		// later frame returns here and no second request starts.
		if(kakaoMap!=null)return;
		
	 	// With an empty URL the icon is hidden; kakaoMap stays null, so this branch runs again on
	 	// each Update.
	 	if( this.imgurl != string.Empty ){
	         StartCoroutine( this.getPictureFromWeb() );  
	     }else{    
			this.transform.FindChild("Sprite_fri_KAKAO_icon").gameObject.SetActive (false);
	    }
		
	}

	
	IEnumerator getPictureFromWeb() {
	    kakaoMap = new WWW( this.imgurl );
		
	    yield return kakaoMap;
		
		
	// On success the texture goes onto a fresh material and Sprite_bg2 is hidden; on any error
	// only the icon is hidden.
	if (kakaoMap.error == null) {
			
			this.gameObject.transform.FindChild("Sprite_fri_KAKAO_icon").GetComponent<UITexture>().material = new Material(Shader.Find("Unlit/Transparent Colored"));
			this.gameObject.transform.FindChild("Sprite_fri_KAKAO_icon").GetComponent<UITexture>().material.mainTexture = kakaoMap.texture;
			
			this.gameObject.transform.FindChild("Sprite_bg2").gameObject.SetActive (false);
		}else{
			this.transform.FindChild("Sprite_fri_KAKAO_icon").gameObject.SetActive (false);
			
		}
	}
	/// <summary>
	/// Releases the request's resources when the row is destroyed, whether or not the download has
	/// finished.
	/// </summary>
	void OnDestroy() {
		if(kakaoMap!=null)
			kakaoMap.Dispose();
		kakaoMap = null;
	}
	
	// Update is called once per frame
	void Update () {
		SetImg ();
	}
}
