using UnityEngine;

/// <summary>
/// Plain data for one book list entry, with no logic in Start or Update.
/// </summary>
public class BookListInfo : MonoBehaviour {

    public int BookListId;
    public bool BookListCom;
    public int BookListRareStar;
    public string BookListMsg;
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
