/*
 * Holds one coin product shown in the shop list and starts its purchase. SetAll fills the product
 * fields from another CoinInfo. Each frame, Update polls the row's Shop_List_Button and asks
 * DumScripts on the "Dum" object for a payment request for cash_id, by the route that
 * NB_Payment_Type picks.
 */
using UnityEngine;


public class CoinInfo : MonoBehaviour
{
    public int      cash_id         ;
    public int      cash_type_cd    ;
    public int      cash_amt        ;
    public int      cash_dis_amt    ;
    public int      cry_amt         ;
    public string   cry_nm          ;
    public string   cry_desc        ;
    public string   prod_id         ;
	public int		prod_img		;


	/// <summary>
	/// Copies all nine fields one by one; a null argument throws NullReferenceException.
	/// </summary>
	public void SetAll(CoinInfo coininfo)
	{
		
		cash_id                              =    coininfo.cash_id         ;
		cash_type_cd                         =    coininfo.cash_type_cd    ;
		cash_amt                             =    coininfo.cash_amt        ;
		cash_dis_amt                         =    coininfo.cash_dis_amt    ;
		cry_amt                              =    coininfo.cry_amt         ;
		cry_nm                               =    coininfo.cry_nm          ;
		cry_desc                             =    coininfo.cry_desc        ;
		prod_id                              =    coininfo.prod_id         ;
        prod_img                             =    coininfo.prod_img        ;


    }

    void Start()
    {
	
    }


	void Update ()
	{
        if (this.gameObject.transform.FindChild("Shop_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
        {
            // Clearing the flag first makes one click send one request.
            this.gameObject.transform.FindChild("Shop_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;

            // Value 1 uses the Google request and 2 the T store request. Any other value sends
            // nothing, but the click is still consumed.
            if(GameObject.Find("Dum").GetComponent<DumScripts>().NB_Payment_Type ==1)
            {
                GameObject.Find("Dum").GetComponent<DumScripts>().GoogleCoin_Payment_Req_Net(cash_id);
            }
            else if (GameObject.Find("Dum").GetComponent<DumScripts>().NB_Payment_Type == 2)
            {
                GameObject.Find("Dum").GetComponent<DumScripts>().TstoreCoin_Payment_Req_Net(cash_id);
            }

        }

    }


}
