/*
 * Makes sure eleven asset bundle files exist under persistentDataPath, downloads any that are
 * missing, then loads the first three into the shared DumScripts object. PathStart finds the first
 * missing file and starts DownLoadBundle, which saves it and chains through NextDownLoad until
 * fileNum passes the list. FileLoadStart then steps FileLoadNum through the list via
 * FileLoadBundle, and once it reports the end, PathEnd builds the lobby background, hides the
 * progress panel and writes the data version to ver.dat. Update shows progress from the shared www
 * and loadMode fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public class LoadExternal : MonoBehaviour {

	//AssetBundle에셋번들호출
	public string path;
	
	//Download path
	public string DownLoadPath;
	
	private string docPath;
	
	public string AssetName;
	
	WWW www;
	WWW wwwBundle;
	
	/// <summary>
	/// 1 while downloading, 2 once a local bundle is being loaded; Update picks what to draw from
	/// it.
	/// </summary>
	int loadMode=1;
	
	/// <summary>
	/// fileNum indexes the file being downloaded, FileLoadNum the file being loaded; both index
	/// PathFileList.
	/// </summary>
	int fileNum;
	int FileLoadNum;
	
	bool progressShown;
	
	private GameObject ProgrBar_Panel;
	
	/// <summary>
	/// Order matters: FileLoadBundle puts indexes 0, 1 and 2 into MonCharbundle, Imagebundle and
	/// Atlasbundle, and indexes 3 to 10 are only downloaded.
	/// </summary>
	private string[] PathFileList ={ "MonAll.unity3d","Image.unity3d","Atlas_bundle.unity3d","zone1.unity3d","zone2.unity3d","zone3.unity3d","zone4.unity3d","zone5.unity3d",
		"zone6.unity3d","zone7.unity3d","zone8.unity3d" };
	
	public GameObject zonelobi; 
	
	/// <summary>
	/// Static, so one mutex serves every instance; a Mutex can be reacquired by the thread that
	/// owns it, so a DownLoadBundle started from inside a running one does not block.
	/// </summary>
	private static System.Threading.Mutex mutLoad=new System.Threading.Mutex();
	
	// Update is called once per frame
	void Update () {
		
		if(progressShown == true) {
			
			if(loadMode == 1) {
				ProgrBar_Panel.transform.FindChild("LoadSprite").GetComponent<UISprite>().alpha = 0.0f;

				// Progress runs from 0 to 1; for example, fileNum 3 at 0.42 shows "4/11 42%".
				ProgrBar_Panel.transform.FindChild("Progress Bar").GetComponent<UISlider>().sliderValue = www.progress;
				ProgrBar_Panel.transform.FindChild("Msg_Label").GetComponent<UILabel>().text =  "    리소스 다운로드 " + (fileNum+1)+"/"+ PathFileList.Length+"  "+((int)(www.progress * 100)) + "% \n" + "최초 한번만 다운로드합니다.";
			}else if(loadMode ==2) {
				//이미지 분할로딩
				
				if(FileLoadNum == 0) {
					
				 	ProgrBar_Panel.transform.FindChild("LoadSprite").GetComponent<UISprite>().alpha = 0.0f;
					ProgrBar_Panel.transform.FindChild("Progress Bar").gameObject.SetActive (false);
					ProgrBar_Panel.transform.FindChild("Msg_Label").GetComponent<UILabel>().text = string.Empty;
					ProgrBar_Panel.transform.FindChild("Sprite").GetComponent<UISprite>().alpha = 0.0f;
					
					GameObject.Find("Login_Panel").transform.FindChild("sdlogo").gameObject.SetActive (false);
					GameObject.Find("Login_Panel").transform.FindChild("logo").gameObject.SetActive (true);
					
				}
			}
		}
	}
	
	/// <summary>
	/// Removing the files makes the next PathStart download all of them again.
	/// </summary>
	public void DelFile() {
		
		for(int i=0 ; PathFileList.Length>i; i++) {
	 		string FileName = Application.persistentDataPath + "/"+PathFileList[i] ;
			if (System.IO.File.Exists(FileName)) {
				System.IO.File.Delete(FileName);
				//파일이 있으면 지워주자.
			}
		}
		
	}
	
	
	public void PathStart()
	{
		FileLoadNum =0;
		fileNum = 0;
		
		
		// The first missing file starts the download chain and returns; if all eleven exist,
		// loading starts at once.
		for(int i=0 ; PathFileList.Length>i; i++) {
			
		 	string FileName = Application.persistentDataPath + "/"+PathFileList[i] ;
			
	 		if(System.IO.File.Exists(FileName)) {
			
				continue;
			}else {
				//파일이 없으면 다운로드 진행을 합니다.
				fileNum = i;
				
				Debug.Log("PathStart");
		 		NextDownLoad();
				progressShown = true;
				return ;	
			}
			
		}
		
		FileLoadStart();
	}
	
	public void PathEnd()
	{
		zonelobi = GameObject.Find("Dum").GetComponent<DumScripts>().BGNewSet(4);
		progressShown = false;		
		ProgrBar_Panel.SetActive (false);
		GameObject.Find("Dum").GetComponent<DumScripts>().Notice_Web_PopUp() ; 	
		GameObject.Find("Logo_LoadSprite").SetActive (false);
		
		// Both branches serialize Datacur_Ver_Temp, the same value used as the folder in every
		// download URL.
		if(File.Exists(Application.persistentDataPath+"/ver.dat")) {
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = new FileStream(Application.persistentDataPath+"/ver.dat",FileMode.Open);
			// 파일 열기
			
			bf.Serialize(file,GameObject.Find("Dum").GetComponent<DumScripts>().Datacur_Ver_Temp); // 파일에 데이터를 직렬화한다.
			file.Close(); // 파일 닫기
		}else {
			
			FileStream file = File.Create(Application.persistentDataPath+"/ver.dat");
			// 파일 열기
			BinaryFormatter bf = new BinaryFormatter();
			bf.Serialize(file,GameObject.Find("Dum").GetComponent<DumScripts>().Datacur_Ver_Temp); // 파일에 데이터를 직렬화한다.
			file.Close(); // 파일 닫기
		}
		
	}
	
	// Use this for initialization
	public void NonPathEnd() {
		GameObject.Find("Login_Panel").transform.FindChild("sdlogo").gameObject.SetActive (false);
		GameObject.Find("Login_Panel").transform.FindChild("logo").gameObject.SetActive (true);
		GameObject.Find("Dum").GetComponent<DumScripts>().Notice_Web_PopUp() ; 	
		
		if(File.Exists(Application.persistentDataPath+"/ver.dat")) {
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = new FileStream(Application.persistentDataPath+"/ver.dat",FileMode.Open);
			// 파일 열기
			
			bf.Serialize(file,GameObject.Find("Dum").GetComponent<DumScripts>().Datacur_Ver_Temp); // 파일에 데이터를 직렬화한다.
			file.Close(); // 파일 닫기
		}else {
			
			FileStream file = File.Create(Application.persistentDataPath+"/ver.dat");
			// 파일 열기
			BinaryFormatter bf = new BinaryFormatter();
			bf.Serialize(file,GameObject.Find("Dum").GetComponent<DumScripts>().Datacur_Ver_Temp); // 파일에 데이터를 직렬화한다.
			file.Close(); // 파일 닫기
		}
	}
	
	public bool NextDownLoad() {
		
		
		// False once fileNum is past the last index; callers then move on to FileLoadStart.
		if(PathFileList.Length <= fileNum) {
			return false;//다운로드 끝
		}
		
		// Patch base, then data version, then file name; for example, index 3 asks for
		// zone1.unity3d under that version folder.
		DownLoadPath = DumScripts.patchurl + GameObject.Find("Dum").GetComponent<DumScripts>().Datacur_Ver_Temp + "/" +PathFileList[fileNum];
		docPath = Application.persistentDataPath+"/"+PathFileList[fileNum];
		
		GameObject.Find("Anchor").transform.FindChild("ProgrBar_Panel").gameObject.SetActive(true);
		ProgrBar_Panel = GameObject.Find("ProgrBar_Panel");
		
		StartCoroutine(DownLoadBundle());//다운로드 가능상태
		
		return true;
	}
	
	
	public bool FileLoadStart() {
		
		
		// False past index 10, which makes the callers run PathEnd.
		if(PathFileList.Length <= FileLoadNum) {
			
			
			return false;//다운로드 끝
		}
		
		docPath = Application.persistentDataPath + "/"+PathFileList [FileLoadNum] ;
		
		// This sets progressShown so Update shows progress while files load.
		progressShown = true;
		
		GameObject.Find("Anchor").transform.FindChild("ProgrBar_Panel").gameObject.SetActive(true);
		ProgrBar_Panel = GameObject.Find("ProgrBar_Panel");
		StartCoroutine(FileLoadBundle());
			
		return true;
		
	}
	
	
	IEnumerator FileLoadBundle() {
		
		// An index whose bundle is already set, or any zone index, just advances and recurses
		// through FileLoadStart, which starts a fresh coroutine for the next index.
		if(FileLoadNum == 0 && GameObject.Find("Dum").GetComponent<DumScripts>().MonCharbundle != null)	{
			
			FileLoadNum++;
			
			if( !FileLoadStart() )
				PathEnd();
			
		}else if(FileLoadNum == 1 && GameObject.Find("Dum").GetComponent<DumScripts>().Imagebundle != null) {
			
			FileLoadNum++;
			
			if( !FileLoadStart() )
				PathEnd();
			
		}else if(FileLoadNum == 2 && GameObject.Find("Dum").GetComponent<DumScripts>().Atlasbundle != null) {
			
			FileLoadNum++;
			
			if( !FileLoadStart() )
				PathEnd();
			
		}else if(FileLoadNum == 3) {
			
			FileLoadNum++;

			if( !FileLoadStart() )
				PathEnd();
			
		}else if(FileLoadNum == 4) {
			
			FileLoadNum++;
			
			if( !FileLoadStart() )
				PathEnd();
			
		}else if(FileLoadNum == 5) {
			
			FileLoadNum++;
			
			if( !FileLoadStart() )
				PathEnd();
			
		}else if(FileLoadNum == 6) {
			
			FileLoadNum++;
			
			if( !FileLoadStart() )
				PathEnd();
			
		}else if(FileLoadNum == 7) {
			
			FileLoadNum++;
			
			if( !FileLoadStart() )
				PathEnd();
			
		}else if(FileLoadNum == 8) {
			
			FileLoadNum++;
			
			if( !FileLoadStart() )
				PathEnd();
			
		}else if(FileLoadNum == 9) {
			
			FileLoadNum++;
			
			if( !FileLoadStart() )
				PathEnd();
			
		}else if(FileLoadNum == 10) {
			
			FileLoadNum++;
			
			if( !FileLoadStart() )
				PathEnd();
			
		}else
		{	
			
			// Reads the saved file from local storage through a file URL.
			wwwBundle = new WWW("file:///" + docPath );
				
			// From here Update takes the loadMode 2 branch and hides the download widgets.
			loadMode = 2;
			
			ProgrBar_Panel.transform.FindChild("Progress Bar").FindChild("Foreground").GetComponent<UISprite>().spriteName ="ROE_hp_bar01";
			
			yield return wwwBundle;
			
			if(wwwBundle.isDone) {
				
				// Indexes 0 to 2 keep their assetBundle; the zones at the other indexes are not
				// stored.
				if(FileLoadNum==0){
					GameObject.Find("Dum").GetComponent<DumScripts>().MonCharbundle = wwwBundle.assetBundle;
				}else if(FileLoadNum==1){
					GameObject.Find("Dum").GetComponent<DumScripts>().Imagebundle = wwwBundle.assetBundle;
				}else if(FileLoadNum==2){
					GameObject.Find("Dum").GetComponent<DumScripts>().Atlasbundle = wwwBundle.assetBundle;
				}
				
				FileLoadNum++;
				
				if(!FileLoadStart())
					PathEnd();
				
			}
		} 
	}
			
	IEnumerator DownLoadBundle() {
		
		// The mutex is held across the yield and released only at the end of this coroutine.
		mutLoad.WaitOne();
		Debug.Log("docPath="+docPath);
		
		System.IO.FileInfo fInfo = new System.IO.FileInfo(docPath);
		
		// A file that already exists is skipped, and the chain advances without a request.
		if(!fInfo.Exists)
		{
			Debug.Log("DownLoadBundle:"+DownLoadPath);
			www = new WWW(DownLoadPath);
			
			Debug.Log(Application.dataPath);
			yield return www;
			
			if(www.isDone) {
				Debug.Log("DownLoadBundle??");
				// A failed download saves nothing, so the next PathStart asks for that file again.
				if(www.error == null) {
					System.IO.FileStream fs = new System.IO.FileStream(docPath, System.IO.FileMode.CreateNew);
	
					System.IO.BinaryWriter w = new System.IO.BinaryWriter(fs);
					w.Write(www.bytes);
					w.Flush();
					w.Close();
					fs.Close();
				}

				// fileNum advances even after an error, so one failed file does not stop the
				// remaining downloads.
				fileNum++;
				
				if(!NextDownLoad())
				{
					FileLoadStart();
				}
			}
		}
		else
		{
			fileNum++;
			
			if(!NextDownLoad())
			{
				FileLoadStart();
			}
		}
		mutLoad.ReleaseMutex();
	}
	
	/// <summary>
	/// Waits each frame until the cache is ready, then fetches Path from the cache or the network
	/// under the given version and stores the result in MonCharbundle; the using block disposes the
	/// request afterwards.
	/// </summary>
	IEnumerator LoadAsset(string Path, int version) {
		
		// Wait for the Caching system to be ready
		
		
		while (!Caching.ready) {
			
			yield return null;
		}
		
		// Load the AssetBundle file from Cache if it exists with the same version or download and store it in the cache
		using (WWW asset = WWW.LoadFromCacheOrDownload(Path, version)) {
			yield return asset;
			
			Debug.Log("OK1");
			if(asset.error != null) {
				
				Debug.Log("Error"+asset.error.ToString());
					
			}else {
					
				AssetName="Ant";
				
				Debug.Log("OK2");
				GameObject.Find("Dum").GetComponent<DumScripts>().MonCharbundle = asset.assetBundle;
				
				Debug.Log("OK3");
			}
		}
	}
	
	
	
	void OnGUI() {
		
	}
}
