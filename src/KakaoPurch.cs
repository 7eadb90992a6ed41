/*
 * Sends one payment request as a form-encoded POST carrying the current user's id from DumScripts.
 * The call blocks until the server answers, and the trimmed response text is only logged, never
 * returned.
 */
using UnityEngine;
using System.IO;
using System;
using System.Net;

public class KakaoPurch : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void KakaoPurchConnect () {
		
		try
    	{
			String query = "client_id=YOUR_CLIENT_ID" 
				+"&secret_key=YOUR_SECRET_KEY"
						+"&service_user_id="+GameObject.Find("Dum").GetComponent<DumScripts>().KAKAO_userId
				+"&platform=google&os=android&price=100&currency=KRW&buy_no=1234567890";
			String path = "https://gameapi.kakao.com/payment_v1/payments.json";
			
			Debug.Log("URL "+path);
	        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(path);
	        request.ContentType = "application/x-www-form-urlencoded";
	        request.Method = "POST";
	        // Timeout is in milliseconds, so 5000 allows five seconds for the request stream and
	        // the response.
	        request.Timeout = 5000;
	        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(query);
	        // ContentLength must be the UTF-8 byte count written below, not the string length.
	        request.ContentLength = bytes.Length;
	        request.ContentType = "application/x-www-form-urlencoded";
	        Stream writer = request.GetRequestStream();
	        writer.Write(bytes, 0, bytes.Length);
	        writer.Close();
	        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
	        StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
	        string resultCode = reader.ReadToEnd();
	        reader.Close();
	        response.Close();
	        resultCode = resultCode.Trim();
	        Debug.Log("result=" + resultCode);
	    }
	    catch (WebException e)
	    {
	        // Only WebException is caught here; any other exception goes to the caller.
	        Debug.Log ("접속지연 : " + e.ToString ());
	    }
	}
	
}
