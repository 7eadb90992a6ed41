// Stand-in for the game's server: not the game's server. It answers each HTTP request with the
// text of <data>/<RequestName>.txt (404 when there is none), serves the patch files under
// <data>/patch/, and relays the client's TCP packets to the other connected clients. No game
// rules, payments or sign-in: the replies are what its data files say.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class GameServer : IDisposable
{
	readonly string data;
	readonly HttpListener http = new HttpListener();
	readonly TcpListener relay;
	readonly List<KeyValuePair<int, Socket>> clients = new List<KeyValuePair<int, Socket>>();
	/// <summary>Every request path and query the server was asked, in order.</summary>
	public readonly List<string> Requests = new List<string>();

	public GameServer(string dataFolder, int httpPort, int tcpPort)
	{
		data = Path.GetFullPath(dataFolder);
		http.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
		http.Start();
		new Thread(Serve) { IsBackground = true }.Start();
		relay = new TcpListener(IPAddress.Loopback, tcpPort);
		relay.Start();
		new Thread(Accept) { IsBackground = true }.Start();
	}

	void Serve()
	{
		while (http.IsListening)
		{
			HttpListenerContext c;
			try { c = http.GetContext(); } catch (Exception) { return; }
			string path = Uri.UnescapeDataString(c.Request.Url.AbsolutePath).TrimStart('/');
			lock (Requests) Requests.Add(path + c.Request.Url.Query);
			string file = path.StartsWith("patch/") ? Path.Combine(data, path) : Path.Combine(data, path + ".txt");
			bool found = Path.GetFullPath(file).StartsWith(data) && File.Exists(file);
			byte[] body = found ? File.ReadAllBytes(file) : Encoding.UTF8.GetBytes("not found");
			c.Response.StatusCode = found ? 200 : 404;
			c.Response.ContentLength64 = body.Length;
			c.Response.OutputStream.Write(body, 0, body.Length);
			c.Response.Close();
		}
	}

	void Accept()
	{
		while (true)
		{
			Socket s;
			try { s = relay.AcceptSocket(); } catch (Exception) { return; }
			lock (clients) clients.Add(new KeyValuePair<int, Socket>(-1, s));
			new Thread(() => Relay(s)) { IsBackground = true }.Start();
		}
	}

	// A packet is "packType|sendType|account|name|msg"; it goes to every other client, or, for
	// sendType 2 (TO_SEND), only to the client of the account that msg begins with.
	void Relay(Socket s)
	{
		byte[] buf = new byte[1024];
		try
		{
			int n;
			while ((n = s.Receive(buf)) > 0)
			{
				string[] f = Encoding.UTF8.GetString(buf, 0, n).Split('|');
				int account, to = -1;
				if (f.Length > 4 && int.TryParse(f[2], out account))
				{
					lock (clients) { int i = clients.FindIndex(p => p.Value == s); clients[i] = new KeyValuePair<int, Socket>(account, s); }
					if (f[1] == "2") int.TryParse(f[4], out to);
				}
				lock (clients)
					foreach (KeyValuePair<int, Socket> p in clients)
						if (p.Value != s && (to < 0 || p.Key == to)) try { p.Value.Send(buf, 0, n, SocketFlags.None); } catch (SocketException) { }
			}
		}
		catch (SocketException) { }
		catch (ObjectDisposedException) { }
		lock (clients) clients.RemoveAll(p => p.Value == s);
		s.Close();
	}

	public void Dispose()
	{
		http.Close();
		relay.Stop();
		lock (clients) foreach (KeyValuePair<int, Socket> p in clients) p.Value.Close();
	}
}
