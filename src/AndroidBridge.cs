/*
 * Connects to the Android activity through JNI and forwards payment and purchase-history requests
 * to it by method name. Start attaches the thread and stores the activity in AndroidPlugin.
 * CommandComplete and PurchaseComplete take back result strings, and only PurchaseComplete
 * forwards its result to DumScripts.TstoreComPack.
 */
using UnityEngine;

public class AndroidBridge : MonoBehaviour
{
	private AndroidJavaObject	AndroidPlugin;
	string						strLabelPayment = string.Empty;
	string						strLabelQuery = string.Empty;
	
	void Start()
	{
		// The thread is attached before Initiate so that the JNI lookups inside it run on an
		// attached thread.
		AndroidJNI.AttachCurrentThread();
		Initiate();
	}
	
	void OnDestroy() {
		if (AndroidPlugin != null) {
			AndroidPlugin.Dispose();
		}
	}
	
	// Initiate AndroidPlugin.
	int Initiate() {
		AndroidJavaClass unity_player_class = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		
		if (unity_player_class != null)
		{
			// Every later Call<int> is sent to this activity object, so payment methods must exist
			// on the activity class.
			AndroidPlugin = unity_player_class.GetStatic<AndroidJavaObject>("currentActivity");
			
			if (AndroidPlugin == null) {
				GameObject.Find ("Dum").GetComponent<DumScripts>().Alet_PopUp("error","AndroidPlugin==-1");
				return -1;
			}else{
				return 0;
			}
			
		}else{
			GameObject.Find ("Dum").GetComponent<DumScripts>().Alet_PopUp("error","AndroidPlugin==-1.1");
			return -1;
		}
	}
	
	/// <summary>
	/// Each result callback overwrites its own label and clears the other, so only the latest
	/// result is kept.
	/// </summary>
	public void CommandComplete(string strParam) {
		strLabelQuery = "Result of command request = " + strParam;
		strLabelPayment = string.Empty;
	}
	public void PurchaseComplete(string strParam) {		
		strLabelPayment = "Result of payment request = " + strParam;

		strLabelQuery = string.Empty;
		
		GameObject.Find ("Dum").GetComponent<DumScripts>().TstoreComPack(strParam);
	}
	
	public int CallPaymentRequest(string pid,string tid) {
		string  cid = "YOUR_TSTORE_APP_ID";
		string gid = "";
		string sk = "";
		
		if (AndroidPlugin != null)
		{
			// The arguments go positionally, so this order must match the activity's
			// PaymentRequest parameters. gid and sk are passed as empty strings.
			int nRet = AndroidPlugin.Call<int>("PaymentRequest", cid, pid, gid, tid, sk);
			
			strLabelPayment = "Result CallPaymentRequest = " + nRet;
			return nRet;
		}
		// When no plugin is set, no call is made. Callers can't tell this 0 apart from a plugin
		// that returned 0.
		return 0;
	}
	
	public int CallCommandRequest() {
		if (AndroidPlugin != null)
		{
			int nRet = AndroidPlugin.Call<int>("CommandRequest","YOUR_TSTORE_APP_ID", "YOUR_TSTORE_REQUEST_ID", "request_purchase_history", 0);
			return nRet;
		}
		return 0;
	}
	
	public void TstoreInApPure(string pid,string tid)
	{
		int result =CallPaymentRequest(pid,tid);
		if (result == 0) {
			
		}
	}
}
