using UnityEngine;
using System.Collections;

/// <summary>
/// Item record for inventory and shop rows; SetAll copies every field and rebuilds the socket list,
/// so the copy shares no ItemSocketInfo objects with the source.
/// </summary>
public class ItemInfo : MonoBehaviour {
	
	public int Item_category ;			//아이템 타입 1 무기,2 방어구,3 기타,4 장신구,5 레시피
	public int Item_id;			//아이템 Id
	public int Item_Uid;			//유니크아이디
	public int Item_type;			//무기 아이템 타입 값이 높을수록 강하다 .예) 일반무기 양손도끼 , 방어구 아이템 타입 값이 높을수록 강하다. 예) 일반방패 신성방패
	
	public int Item_ATT ;			//  공격력 점수
	public int Item_Def ;			// major.방어력 점수
	public int Item_HP ;			//  체력 점수
	public int Item_SP;			// 마나 점수
	
	public int Item_limit_lv ;		// 해당아이템 조합가능레벨
	public int Item_exp_up ;		// 경험치증가
	public int Item_speedup ;		// 속도증가
	public int Item_critical_up ;		// 치명타확률증가
	
	public string Item_nm ;		// 아이템이름
	public string Item_desc ;		// minor.아이템설명
	public int Item_Cnt ;			// 아이템 갯수
	public int Item_price ;			// 아이템 가격
	
	public int Item_rare_degree ;		// 아이템 희귀도(하,중,상)
	
	public int Item_SetBool ;		// 아이템 세트여부
	public int Item_SetClass;		// 아이템 세트아이템 여부
	public int unit_cd;			// 캐릭터코드(직업)
	
	public int item_img_no ;	//상품 이미지번호
	public int item_new_flag,item_grade;	//상품 신상품 여부(0이면 비신상 1이면 신상),상품 등급(0:'N', 1:'R', 2:'RR', 3:'SR')
	public int item_bf_lv, item_bf_exp,item_level ;  //만렙 상품경험치전,상품 레벨 ,상품 경험치 
	public int item_exp;	//상품 경험치
	public int item_rfc_flag;	//상품 강화여부
	public int item_rfc_mtr_flag;	//강화재료 추가여부
	public int target_exp_bf;	//강화재료  경험치 전
	public int target_exp;		//강화재료  경험치
	public int socket_equip_flag ;//상품 보석 장착했는지 여부
	public int check_flag;		//인벤토리에서 장착여부
	public int item_upgrade_price;	//업그레이드 가격
	public int item_socket_cnt;   //무기 방어구 부분 처리
	public bool Synth_MaterialBool;	//합성창에서 재료여부
	//상품 소켓-> 상품서버번호의 소켓리스트로 넘겨줌

	public int GetItemSocketPos(int Tre_Type){
		// Linear scan; the first socket whose tre_type matches wins, so duplicates of one type
		// hide the later ones.
		for (int i = 0;i<VcItemSocket.Count ;i++ ){
			ItemSocketInfo tempInfo = (ItemSocketInfo)VcItemSocket [i];
			if(tempInfo.tre_type==Tre_Type){
				return tempInfo.socket_pos; 
			}
		}
		// -1 means no socket of that type; callers must check before using it as a position.
		return -1;
	}
	
	public ArrayList VcItemSocket = new ArrayList ();

	/// <summary>
	/// Appends without checking for a duplicate tre_type and returns the new count, e.g. 3 after
	/// the third add.
	/// </summary>
	public int SetItemSocket(ItemSocketInfo itemSockinfo){
		VcItemSocket.Add (itemSockinfo);
		return VcItemSocket.Count;
	}
	
	/// <summary>
	/// Returns the list index rather than socket_pos, so the result can index VcItemSocket
	/// directly; -1 when absent.
	/// </summary>
	public int GetItemintSocket(int Tre_Type){
		for (int i = 0; i < VcItemSocket.Count; i++) {
			ItemSocketInfo tempInfo = (ItemSocketInfo)VcItemSocket [i];
			if (tempInfo.tre_type == Tre_Type) {
				return i; 
			}
		}
		return -1;
	}
	
	public void SetAll(ItemInfo iteminfo){
		
		this.Item_category = iteminfo.Item_category; 
		this.Item_id = iteminfo.Item_id;
		this.Item_Uid = iteminfo.Item_Uid;
		this.Item_type = iteminfo.Item_type;
		
		this.Item_ATT = iteminfo.Item_ATT;
		this.Item_Def = iteminfo.Item_Def;
		this.Item_HP = iteminfo.Item_HP;
		this.Item_SP = iteminfo.Item_SP;
		
		this.Item_limit_lv = iteminfo.Item_limit_lv;
		this.Item_exp_up = iteminfo.Item_exp_up;
		this.Item_speedup = iteminfo.Item_speedup;
		this.Item_critical_up = iteminfo.Item_critical_up;
		
		this.Item_nm = iteminfo.Item_nm;
		this.Item_desc = iteminfo.Item_desc;
		this.Item_Cnt = iteminfo.Item_Cnt;
		this.Item_price = iteminfo.Item_price;
		
		this.Item_rare_degree = iteminfo.Item_rare_degree;
		
		this.Item_SetBool = iteminfo.Item_SetBool;
		this.Item_SetClass = iteminfo.Item_SetClass;
		this.unit_cd = iteminfo.unit_cd;
		
		this.item_img_no = iteminfo.item_img_no;
		this.item_new_flag = iteminfo.item_new_flag;
		this.item_grade = iteminfo.item_grade;
		this.item_level = iteminfo.item_level;
		this.item_exp = iteminfo.item_exp;
		this.item_bf_lv = iteminfo.item_bf_lv;
		this.item_bf_exp = iteminfo.item_bf_exp;
		this.item_rfc_flag = iteminfo.item_rfc_flag ;
		this.item_rfc_mtr_flag = iteminfo.item_rfc_mtr_flag ;
		this.target_exp_bf = iteminfo.target_exp_bf ;
		this.target_exp = iteminfo.target_exp ;
		this.socket_equip_flag = iteminfo.socket_equip_flag;
		this.check_flag = iteminfo.check_flag;
		this.item_upgrade_price = iteminfo.item_upgrade_price;
		this.item_socket_cnt = iteminfo.item_socket_cnt;
		this.Synth_MaterialBool = iteminfo.Synth_MaterialBool ;
		
		// The old sockets are cleared first; without this, repeated SetAll calls would pile up
		// copies of the source's sockets.
		int tempcnt = this.VcItemSocket.Count;
		this.VcItemSocket.RemoveRange(0,tempcnt);

		for(int i=0;i<iteminfo.VcItemSocket.Count;i++){
			// Each socket gets a fresh object, so later edits to this item's sockets leave the
			// source untouched.
			ItemSocketInfo tempInfo = new ItemSocketInfo();
			
			tempInfo.SetAll((ItemSocketInfo)iteminfo.VcItemSocket[i]);
			
			this.SetItemSocket(tempInfo);
		}
		
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	// Acts only while the shared request state equals the shop request state, so clicks in other
	// screens are ignored.
	if(GameObject.Find("Dum").GetComponent<DumScripts>().ReqState == GameObject.Find("Dum").GetComponent<DumScripts>().ShopReqState) {
			// Only shop states 22, 23 and 24 send this item to Shop_Req_Net.
			if(GameObject.Find("Dum").GetComponent<DumScripts>().ShopReqState == 22 || GameObject.Find("Dum").GetComponent<DumScripts>().ShopReqState == 23  || GameObject.Find("Dum").GetComponent<DumScripts>().ShopReqState == 24) {
			if(gameObject.transform.FindChild("Shop_List_Button") != null && gameObject.transform.FindChild("Shop_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true) {
				// The click flag is cleared before the request so the same click is not sent again
				// next frame.
				gameObject.transform.FindChild("Shop_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
				
				Debug.Log("GameObject.Find( ).GetComponent<DumScripts>().Shop_Req_Net(this);");
				GameObject.Find("Dum").GetComponent<DumScripts>().Shop_Req_Net(this);
				// Returning stops after one request per frame.
				return ;
			}
			}
		}
	}
}
