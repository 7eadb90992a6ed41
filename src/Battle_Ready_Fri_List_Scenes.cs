using UnityEngine;

public class Battle_Ready_Fri_List_Scenes : MonoBehaviour {

	// Use this for initialization
	void Start () {
       
        
            // The chosen friend is reset to -1, which fails the frd_mon_id > 0 check on the party
            // screen, before the friend list is requested.
            GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_id = -1;
            GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_account = -1;
            GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Ready_Fri_List_Req_Net(1);
      


	}
	
	// Update is called once per frame
	void Update () {

	}
}
