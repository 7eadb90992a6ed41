using UnityEngine;

/// <summary>
/// Holds CurrentEnd and Count for a book list group and has no behaviour of its own.
/// </summary>
public class BookList_Group_Script : MonoBehaviour {

    public bool CurrentEnd;
    public int Count;
	// Use this for initialization
	void Start () {
	
	}
	
	
}
