using UnityEngine;

public class CharListScenes : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // This asks for the list in mode 4, the team screen state, and then fills the party slots.
        GameObject.Find("Dum").GetComponent<DumScripts>().Char_List_Req_Net(4);
        GameObject.Find("Dum").GetComponent<DumScripts>().PartySet();
    }

    // Update is called once per frame

    void Update()
    {

    }
}
