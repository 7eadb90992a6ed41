using UnityEngine;

public class Char_Select_Scenes : MonoBehaviour {


	/// <summary>
	/// Equipment must be applied from the selected character before the party is assembled.
	/// </summary>
	void	Start ()
	{
		GameObject.Find("Dum").GetComponent<DumScripts>().Equip_Mon_Set(GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info);
		GameObject.Find("Dum").GetComponent<DumScripts>().PartySet();
	}

	void Update ()
	{


	}







}
