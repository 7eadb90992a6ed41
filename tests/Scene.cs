using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine, with the scenes the start builds, a folder of its own
/// for the device's files, and a game server stand-in on free ports serving the replies the
/// test writes.
/// </summary>
public abstract class Scene : IDisposable
{
	protected readonly string Data = Path.Combine(Path.GetTempPath(), "rpg-test-" + Guid.NewGuid().ToString("N"));
	GameServer server;

	protected Scene()
	{
		Engine.Reset();
		Engine.PersistentDataPath = Path.Combine(Data, "device");
		Engine.SceneHook = Scenes.Build;
		Engine.PrefabHook = Scenes.Prefab;
		Directory.CreateDirectory(Path.Combine(Data, "patch", "1"));
		foreach (string f in new[] { "MonAll", "Image", "Atlas_bundle", "zone1", "zone2", "zone3", "zone4", "zone5", "zone6", "zone7", "zone8" })
			File.WriteAllText(Path.Combine(Data, "patch", "1", f + ".unity3d"), "bundle " + f);
		Reply("Version", "Version|0|1");
	}

	/// <summary>What the server answers to that request.</summary>
	protected void Reply(string request, string text) { File.WriteAllText(Path.Combine(Data, request + ".txt"), text); }

	/// <summary>The server's requests so far, as "Name?query".</summary>
	protected string[] Requests { get { lock (server.Requests) return server.Requests.ToArray(); } }

	protected void StartServer()
	{
		int http = FreePort();
		server = new GameServer(Data, http, Client.kPort);
		DumScripts.httpurl = "http://127.0.0.1:" + http + "/";
		DumScripts.patchurl = DumScripts.httpurl + "patch/";
	}

	static int FreePort()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	/// <summary>Boots from Loadstart until the Start scene has shown the notice.</summary>
	protected DumScripts Boot()
	{
		StartServer();
		Engine.LoadScene("Loadstart");
		Assert.True(Engine.StepUntil(() => GameObject.Find("WebView") != null, 200), "the boot did not reach the notice");
		return GameObject.Find("Dum").GetComponent<DumScripts>();
	}

	/// <summary>Presses the start button and waits for the lobby's labels.</summary>
	protected void EnterLobby()
	{
		GameObject.Find("GameStart_Button").SendMessage("OnClick");
		Assert.True(Engine.StepUntil(() => Application.loadedLevelName == "UIMain" && Label("Label_Nic_State") != string.Empty, 50), "the lobby did not open");
	}

	/// <summary>Another player on the relay: sends packets as Client.SendMessage writes them and reads what comes to it.</summary>
	protected sealed class Peer : IDisposable
	{
		readonly Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		public Peer() { sock.Connect(DumScripts.iPAdress, Client.kPort); sock.ReceiveTimeout = 5000; }
		public void Send(string packet) { sock.Send(System.Text.Encoding.UTF8.GetBytes(packet)); }
		public string Receive()
		{
			byte[] buf = new byte[1024];
			return System.Text.Encoding.UTF8.GetString(buf, 0, sock.Receive(buf));
		}
		public void Dispose() { sock.Close(); }
	}

	/// <summary>Sends a packet and steps until the lobby has handled it.</summary>
	protected static void Deliver(Peer peer, string packet, Func<bool> handled)
	{
		peer.Send(packet);
		for (int i = 0; i < 400 && !handled(); i++) { Engine.Step(); System.Threading.Thread.Sleep(5); }
		Assert.True(handled(), "not handled: " + packet + " " + string.Join("\n", Engine.Errors));
	}

	protected const string Player = "MainUI|0|1001|Rider|12|340|1000|123456|57|8|4|10|26|30|1|2|3|450|900|1|0|1|0|0|0|1|0|0|0|1|1|0|3|0|3|5001|82|12|5002|31|9|5003|47|7";

	/// <summary>Boots into the lobby of Player and lets the lobby's own first requests finish.</summary>
	protected DumScripts Lobby()
	{
		Reply("MainUI", Player);
		DumScripts dum = Boot();
		EnterLobby();
		Engine.StepUntil(() => Array.Exists(Requests, r => r.StartsWith("Quest_Current")) && !dum.NETButton_Bool, 50);
		return dum;
	}

	/// <summary>Opens the lobby again (as after a battle) on that panel, which the lobby's router serves.</summary>
	protected void BackToLobbyAt(DumScripts dum, string panel)
	{
		dum.SetScenesName = panel;
		dum.MainUI_Req_Net();
		Assert.True(Engine.StepUntil(() => GameObject.Find("Main Camera") != null && dum.CurrentScenesName == panel && Engine.Frame > 0, 50));
		Engine.StepUntil(() => !dum.NETButton_Bool, 20);
	}

	/// <summary>A tap on an NGUI button, then the frame that handles it.</summary>
	protected static void Tap(Transform button)
	{
		button.gameObject.SendMessage("OnClick");
		Engine.Step();
	}

	protected static RealDumMain Dumi() { return GameObject.Find("Dumi").GetComponent<RealDumMain>(); }
	protected static GameObject Hero() { return GameObject.Find("charmain"); }

	/// <summary>The hero enters the gate of that stage and strikes its monsters down (the attack clip's Att_Hit_bool events).</summary>
	protected static void ClearStage(int stage)
	{
		Hero().transform.position = new Vector3(0, 0, 10 * stage);
		Assert.True(Engine.StepUntil(() => Dumi().VcMonster.Count > 0, 10), "no monsters at stage " + stage + string.Join("\n", Engine.Errors));
		for (int tries = 0; Dumi().VcMonster.Count > 0; tries++)
		{
			Assert.True(tries < 100, "the monsters did not fall: " + string.Join("\n", Engine.Errors));
			GameObject mon = (GameObject)Dumi().VcMonster[0];
			Hero().transform.position = mon.transform.position - new Vector3(0, 0, 1);
			Hero().transform.rotation = Quaternion.identity;
			if (mon.GetComponent<RealMobNomal>().MainState != (int)RealMobNomal.TYPE_STATE.Dead_MAINSTATE) Hero().SendMessage("Att_Hit_bool", 1);
			Engine.Step(4);
		}
	}

	/// <summary>The banner's clip ends: its events run, it closes, and what it showed is told.</summary>
	protected static string Banner()
	{
		Assert.True(Engine.StepUntil(() => GameObject.Find("Mission_Clear_Panel") != null, 10), "no banner " + string.Join("\n", Engine.Errors));
		GameObject banner = GameObject.Find("Mission_Clear_Panel");
		string shown = banner.transform.FindChild("Result_Sprite").GetComponent<UISprite>().spriteName;
		banner.SendMessage("Mission_DA_Run");
		banner.SendMessage("Mission_Reward_Net");
		UnityEngine.Object.Destroy(banner);
		Engine.Step();
		return shown;
	}

	protected static string Label(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }

	public void Dispose()
	{
		if (server != null) server.Dispose();
		Engine.Reset();
		Directory.Delete(Data, true);
	}
}
