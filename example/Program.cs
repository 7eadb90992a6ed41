// The start (the host's part, not the game's code): plays the boot as the Unity player would,
// from Loadstart through Start to the lobby of UIMain, against the game server stand-in on
// 127.0.0.1, and prints the engine's log. It ends by itself.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

static class Program
{
	static int Main()
	{
		for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(100);
		Engine.PersistentDataPath = Path.Combine(Path.GetTempPath(), "rpg-start-" + Environment.ProcessId);
		Engine.SceneHook = Scenes.Build;
		Engine.PrefabHook = Scenes.Prefab;
		Engine.LoadScene("Loadstart");

		// The boot: Start loads, the bundles download and load, the notice opens.
		Engine.StepUntil(() => GameObject.Find("WebView") != null, 300);
		Console.WriteLine("[start] scene " + Application.loadedLevelName + ", notice " + (GameObject.Find("WebView") == null ? "missing" : GameObject.Find("WebView").GetComponent<WebViewObject>().url));
		// The player presses the start button.
		GameObject start = GameObject.Find("GameStart_Button");
		if (start != null) start.SendMessage("OnClick");
		bool lobby = Engine.StepUntil(() => Application.loadedLevelName == "UIMain" && GameObject.Find("Label_Nic_State").GetComponent<UILabel>().text != string.Empty, 300);
		Engine.Step();

		Console.WriteLine("[start] scene " + Application.loadedLevelName + " after " + Engine.Frame + " frames");
		if (lobby)
			foreach (string label in new[] { "Label_Nic_State", "Label_LV_State", "Label_Gold_State", "Label_Crystal_State", "Label_Heart", "Label_BP_State", "Label_AP_State", "Label_EXP_State" })
				Console.WriteLine("[start] " + label + " = " + GameObject.Find(label).GetComponent<UILabel>().text);
		Console.WriteLine("[start] " + (lobby ? "the lobby answered" : "the lobby did not answer") + "; script errors: " + Engine.Errors.Count);
		Directory.Delete(Engine.PersistentDataPath, true);
		return lobby && Engine.Errors.Count == 0 ? 0 : 1;
	}

	static bool Listening()
	{
		try { using (TcpClient c = new TcpClient("127.0.0.1", 9898)) return true; }
		catch (SocketException) { return false; }
	}
}
