/*
 * Shows a short text popup beside a skill or item button and then fades it out. SetMSG writes the
 * text into whichever about label child exists, sets the panel alpha to 1, arms the fade and moves
 * the popup to the button chosen by val. Update then lowers the alpha each frame until it reaches
 * 0.
 */
using UnityEngine;

public class CharSelect_About_PopUp : MonoBehaviour
{

    bool Alphabool = false;
    /// <summary>
    /// This is a fade rate per second, not a countdown: at 0.3 the alpha goes from 1 to 0 in about
    /// 3.3 s of scaled time.
    /// </summary>
    float Timer = 0.3f;
    // Use this for initialization
    void Start()
    {

    }

    public void SetMSG(int val, string msg)
    {


        // An empty message returns before anything changes, so the popup keeps its old text, alpha
        // and position.
        if (msg == string.Empty)
            return;
        if (this.gameObject.transform.FindChild("Label_CharSelect_Item_About") != null)
            this.gameObject.transform.FindChild("Label_CharSelect_Item_About").GetComponent<UILabel>().text = msg;
        if (this.gameObject.transform.FindChild("Label_CharSelect_Skill_About") != null)
            this.gameObject.transform.FindChild("Label_CharSelect_Skill_About").GetComponent<UILabel>().text = msg;

        this.gameObject.GetComponent<UIPanel>().alpha = 1.0f;
        Alphabool = true;
        // val 1 and 2 place the popup on the skill buttons, 3 and 4 on the attack and defense item
        // buttons, and z is kept. Any other val leaves the position as it was but still shows the
        // popup.
        if (val == 1)
        {
            this.gameObject.transform.position = new Vector3(GameObject.Find("CharSelect_Skill_1_Button").transform.position.x, GameObject.Find("CharSelect_Skill_1_Button").transform.position.y, this.gameObject.transform.position.z);
        }
        else if (val == 2)
        {
            this.gameObject.transform.position = new Vector3(GameObject.Find("CharSelect_Skill_2_Button").transform.position.x, GameObject.Find("CharSelect_Skill_2_Button").transform.position.y, this.gameObject.transform.position.z);
        }
        else if (val == 3)
        {
            this.gameObject.transform.position = new Vector3(GameObject.Find("CharSelect_Item_Att_Button").transform.position.x, GameObject.Find("CharSelect_Item_Att_Button").transform.position.y, this.gameObject.transform.position.z);
        }
        else if (val == 4)
        {
            this.gameObject.transform.position = new Vector3(GameObject.Find("CharSelect_Item_Def_Button").transform.position.x, GameObject.Find("CharSelect_Item_Def_Button").transform.position.y, this.gameObject.transform.position.z);
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Alphabool)
        {
            // Once the alpha is no longer above 0, the next frame sets it to exactly 0 and stops
            // the fade.
            if (this.gameObject.GetComponent<UIPanel>().alpha > 0)
                this.gameObject.GetComponent<UIPanel>().alpha -= Mathf.Clamp01(Timer * Time.deltaTime);
            else
            {
                this.gameObject.GetComponent<UIPanel>().alpha = 0;
                Alphabool = false;
            }
        }
    }
}
