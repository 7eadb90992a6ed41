using UnityEngine;

/// <summary>
/// Reads the game server's replies: every reply of DumScripts.GET/POST comes here.
/// </summary>
public class HttpSock
{
	public void TokenSet(string msg)
	{
		throw new System.NotImplementedException();
	}

	public void NetPro(string msg)
	{
		throw new System.NotImplementedException();
	}
}
