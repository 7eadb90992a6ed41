/*
 * TCP chat client. Conneting makes a blocking connect to DumScripts.iPAdress on kPort, then starts
 * an asynchronous receive loop. Each received chunk is decoded as UTF-8 into Chat_Add_text, and
 * Chat_Add_bool is raised for other code to read. SendMessage writes one pipe-delimited message
 * synchronously. Shutdown closes the socket on quit, on a zero-length receive and on errors.
 */
using UnityEngine;
using System;
using System.Text;
using System.IO;
using System.Net.Sockets;

public class Client : MonoBehaviour
{
	public const int kPort = 9899;
	
	private Socket sock;
	/// <summary>
	/// Each receive decodes at most 1024 bytes as one packet, so a longer message arrives as
	/// several packets.
	/// </summary>
	private byte[] recvBuffer = new byte[1024];
	private byte[] sendBuffer = new byte[1];
	
	/// <summary>
	/// Written by the receive callback, which runs off Unity's main thread. A packet that arrives
	/// before the previous one is read overwrites it.
	/// </summary>
	public string		Chat_Add_text          = string.Empty;
	public bool			Chat_Add_bool          = false;
	private float		timer 				=	0.0f;
	private int			counter					= 	0;

	/// <summary>
	/// Builds a new socket on each call. If the connect fails, sock is left null, which
	/// SendMessage's NullReferenceException catch absorbs.
	/// </summary>
	public void Conneting ()
	{
		// 소켓을 생성한다.
		sock =new Socket(AddressFamily.InterNetwork , SocketType.Stream , ProtocolType.Tcp);
		try
		{			
			sock.Connect(DumScripts.iPAdress, kPort);
		
			if (sock.Connected) 
			{
					ConsoleMessage("Connected");
					sock.BeginReceive(recvBuffer, 0, recvBuffer.Length, SocketFlags.None, new AsyncCallback(ReceiveComplete), null);
			} 
			else
			{
					ConsoleMessage("Fail to connect");
			}
		}
		catch (SocketException se)
		{
			Debug.Log ("SocketException:" + se);
			sock.Close();
			sock = null;
		}
		
	}
	
	void Start () 
	{
			
	}
	
	void Update () 
	{
		
	}

	public void SendMessage (int packType, int sendType, int userAccount, string name, string msg)
	{
		// 메세지를 보내기 위해 byte 배열로 변환하다.
		// Wire format is "packType|sendType|account|name|msg" in UTF-8, so a "|" inside name or
		// msg adds an extra field.
		string chatMsg = packType + "|" + sendType + "|" + userAccount + "|" + name + "|" + msg;

		// This local array hides the field of the same name.
		byte[] sendBuffer = Encoding.UTF8.GetBytes(chatMsg);
		
		int sendSize = sendBuffer.Length;
	
		try
		{
			// With no socket the message is dropped silently; with a disconnected socket nothing
			// is sent.
			if (sock.Connected)
			{
				sock.Send(sendBuffer, 0, sendSize, SocketFlags.None);
				ConsoleMessage("Send: " + chatMsg);
			}
		}
		catch(NullReferenceException)
		{
		}
	}
	
	void OnApplicationQuit ()
	{
		Shutdown();
	}
	
	void ReceiveComplete(IAsyncResult ar)
	{
		
		try
		{
			if (sock == null) 
			return;
			
			int recvSize = sock.EndReceive(ar);
			// Zero bytes means the server closed the connection.
			if(recvSize == 0) 
			{

				Shutdown();
				return;

			}
			else 
			{
				string packet = Encoding.UTF8.GetString(recvBuffer, 0, recvSize);
				ConsoleMessage("Recv: " + packet);
				
				Chat_Add_text =  packet;
				Chat_Add_bool = true;
				
				// The next receive starts once this one is decoded, as it reuses recvBuffer.
				sock.BeginReceive(recvBuffer, 0, recvBuffer.Length, SocketFlags.None, new AsyncCallback(ReceiveComplete), null);
			}
		}
		catch (Exception e)
		{
			ConsoleMessage("Exception: " + e.Message);
			Shutdown();
		}
		
	}
	
	void SendComplete(IAsyncResult ar)
	{
		try
		{
			if (sock == null) 
			return;
			
			int sendSize = sock.EndSend(ar);
			if (sendSize == 1)
			{
				ConsoleMessage("Send success");
			}
		}
		catch (Exception e)
		{
			ConsoleMessage("Exception: " + e.Message);
			Shutdown();
		}
	}
	
	void ConsoleMessage(string msg)
	{
	}

	void Shutdown()
	{
		// Nulling sock makes later callbacks return early; only one caller gets the socket to close.
		Socket closing = System.Threading.Interlocked.Exchange(ref sock, null);
		try
		{
			if (closing != null){
				closing.Shutdown(SocketShutdown.Both);
				closing.Close();
			}
		}
		catch (SocketException) 
		
		{ 
		}
	} 
	
}
