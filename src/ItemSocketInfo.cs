/*
 * Holds one socket item's slot positions, identity, level, image, name, stat bonuses and count,
 * and copies them from another instance.
 */
using UnityEngine;

public class ItemSocketInfo : MonoBehaviour 
{
	public int socket_pos;
	public int my_socket_pos;
	public int tre_type;
	public int  tre_id;
	public int tre_id_sn;
	public int  tre_level;
	public  int tre_img_no;
	public  string tre_nm;
	public  int tre_hp;
	public  int tre_att;
	public  int tre_def;
	public  int tre_critical_up;
	public  int tre_miss_up;
	public  int tre_cnt;
	
	void Start () {
	}
	
	/// <summary>
	/// Overwrites each of the fourteen fields with the source's value while this component stays on
	/// its own object; a null argument throws NullReferenceException.
	/// </summary>
	public void SetAll(ItemSocketInfo itemSockinfo)
	{
		socket_pos = itemSockinfo.socket_pos;
		my_socket_pos = itemSockinfo.my_socket_pos;
		tre_type = itemSockinfo.tre_type;
		tre_id = itemSockinfo.tre_id;
		tre_id_sn = itemSockinfo.tre_id_sn;
		tre_level = itemSockinfo.tre_level;
		tre_img_no = itemSockinfo.tre_img_no;
		tre_nm = itemSockinfo.tre_nm;
		tre_hp = itemSockinfo.tre_hp;
		tre_att = itemSockinfo.tre_att;
		tre_def = itemSockinfo.tre_def;
		tre_critical_up = itemSockinfo.tre_critical_up;
		tre_miss_up = itemSockinfo.tre_miss_up;
		tre_cnt = itemSockinfo.tre_cnt;
	}
			
	void Update () 
	{
	
	}
}
