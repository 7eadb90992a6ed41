using UnityEngine;

public class BattleListItemScripts : MonoBehaviour {

   private int user_account;
   /// <summary>
   /// Stores the account of the user this list row stands for.
   /// </summary>
   public void SetUser(int user_acc)
   {
       user_account = user_acc;
   }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
