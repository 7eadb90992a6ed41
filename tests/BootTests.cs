/*
 * Drives the boot from the Loadstart scene and checks what it leaves behind: the persistent Dum
 * object, bundle downloads tied to the server's version, the saved version, editor behaviour and
 * the notice web view. Each test boots through the Scene base, then checks three things: the
 * request paths collected in Requests, files under the persistent data path, and objects looked up
 * by name. SavedVersion reads ver.dat back with BinaryFormatter, so that file has to hold one
 * serialized int.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class BootTests : Scene
{
	// J01: Loadstart loads Start while its bar follows the progress; Dum persists and starts.
	[Fact]
	public void LoadstartOpensStartWhereDumPersistsAndChecksTheTerms()
	{
		// Cleared first, so the later check that it is on shows that the boot itself turned
		// immersive mode on.
		ImmersiveMode.On = false;
		StartServer();
		Engine.LoadScene("Loadstart");
		UISprite bar = GameObject.Find("LoadStart_Sprite").GetComponent<UISprite>();
		Engine.Step();
		Engine.Step();
		Assert.Equal(0.9f, bar.fillAmount);
		Engine.StepUntil(() => Application.loadedLevelName == "Start", 5);
		GameObject dum = GameObject.Find("Dum");
		Engine.Step();
		// Loading Start a second time and then finding the same instance shows that Dum survives
		// scene loads instead of being rebuilt.
		Engine.LoadScene("Start");

		Assert.Same(dum, GameObject.Find("Dum"));
		Assert.True(ImmersiveMode.On);
		Assert.NotNull(dum.GetComponent<DumScripts>().Select_summissioninfo);
		Assert.Same(dum.GetComponent<FriInfo>(), dum.GetComponent<DumScripts>().Battle_Select_Fri_info);
		Assert.True(File.Exists(Application.persistentDataPath + "/terms.dat"));
		Assert.Contains("Version?account=0", Requests);
	}

	// J03: the version step downloads the 11 bundles, loads them, writes ver.dat and shows the lobby field.
	[Fact]
	public void TheBootDownloadsAndLoadsTheBundlesOfTheServersVersion()
	{
		// With version 1 on the server, every bundle is fetched from patch/1/, which the count of
		// 11 below checks.
		Reply("Version", "Version|0|1");
		DumScripts dum = Boot();

		Assert.Equal(1, dum.Datacur_Ver_Temp);
		Assert.Equal(11, Requests.Count(r => r.StartsWith("patch/1/")));
		Assert.Equal("bundle zone8", File.ReadAllText(Application.persistentDataPath + "/zone8.unity3d"));
		Assert.NotNull(dum.MonCharbundle);
		Assert.NotNull(dum.Imagebundle);
		Assert.NotNull(dum.Atlasbundle);
		Assert.Equal(1, SavedVersion());
		Assert.NotNull(GameObject.Find("zone4"));
		Assert.Null(GameObject.Find("ProgrBar_Panel"));
		Assert.Null(GameObject.Find("Logo_LoadSprite"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void BundlesOnDiskAreKeptUnlessTheVersionChanged()
	{
		Directory.CreateDirectory(Engine.PersistentDataPath);
		File.WriteAllText(Engine.PersistentDataPath + "/MonAll.unity3d", "kept");
		File.WriteAllText(Engine.PersistentDataPath + "/zone3.unity3d", "kept");
		Boot();
		// Two of the 11 bundles are already on disk, so only 11 - 2 = 9 are requested and the kept
		// file is left as it was.
		Assert.Equal(9, Requests.Count(r => r.StartsWith("patch/")));
		Assert.Equal("kept", File.ReadAllText(Engine.PersistentDataPath + "/zone3.unity3d"));

		// The next boot finds version 2 on the server: every bundle comes again.
		Reply("Version", "Version|0|2");
		Directory.CreateDirectory(Path.Combine(Data, "patch", "2"));
		// Version 2 serves the same files, copied from version 1's folder.
		foreach (string f in Directory.GetFiles(Path.Combine(Data, "patch", "1"))) File.Copy(f, Path.Combine(Data, "patch", "2", Path.GetFileName(f)));
		Engine.Reset();
		Engine.SceneHook = Scenes.Build;
		// Reset clears the engine, so the scene hook and the device folder are set again; reusing
		// the same folder keeps the old bundles and ver.dat for the second boot.
		Engine.PersistentDataPath = Path.Combine(Data, "device");
		Engine.LoadScene("Loadstart");
		Assert.True(Engine.StepUntil(() => GameObject.Find("WebView") != null, 200));
		Assert.Equal(11, Requests.Count(r => r.StartsWith("patch/2/")));
		Assert.Equal("bundle zone3", File.ReadAllText(Engine.PersistentDataPath + "/zone3.unity3d"));
		Assert.Equal(2, SavedVersion());
	}

	[Fact]
	public void ABundleThatFailsToDownloadIsNotSaved()
	{
		// Removing zone5 from the server's folder makes its request fail.
		File.Delete(Path.Combine(Data, "patch", "1", "zone5.unity3d"));
		Boot();
		Assert.False(File.Exists(Application.persistentDataPath + "/zone5.unity3d"));
	}

	[Fact]
	public void TheEditorLoadsNothingAndWritesTheVersion()
	{
		Engine.Platform = RuntimePlatform.WindowsEditor;
		Boot();
		Assert.DoesNotContain(Requests, r => r.StartsWith("patch/"));
		Assert.True(GameObject.Find("Login_Panel").transform.FindChild("logo").gameObject.activeSelf);
		Assert.Equal(1, SavedVersion());
	}

	// J05: the notice opens in a web view under inWeb_Panel.
	[Fact]
	public void TheNoticeOpensInAWebViewUnderItsPanel()
	{
		Boot();
		WebViewObject web = GameObject.Find("WebView").GetComponent<WebViewObject>();
		Assert.Equal(DumScripts.httpurl + "Notice", web.url);
		Assert.True(web.visible);
		Assert.Equal("inWeb_Panel", web.transform.parent.name);
		Assert.True(GameObject.Find("inWeb_Panel").activeInHierarchy);
	}

	static int SavedVersion()
	{
		using (FileStream f = File.OpenRead(Application.persistentDataPath + "/ver.dat"))
			return (int)new BinaryFormatter().Deserialize(f);
	}
}
