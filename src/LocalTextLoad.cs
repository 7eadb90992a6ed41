/*
 * Loads a comma-separated text table from the Resources asset Data/LocalData and keeps each line
 * as a string array in LocalArr. It then answers lookups either by row index or by matching text
 * in a chosen column. Start sets Current_localCode to localCode_EN before loading, and every
 * lookup returns the column whose index equals Current_localCode.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Text;


public class LocalTextLoad : MonoBehaviour {
	
	int TokenInt;
	
	public int Current_localCode = 1;
	
	public const int localCode_KR = 1;
	public const int localCode_EN = 2;
	public const int localCode_CN = 3;
	public const int localCode_TW = 4;
	public const int localCode_JP = 5;
	public const int localCode_DC = 6;
	public const int LOCALCOUNTRY_CNT = 6;
	
	
	
	
	
	
	void Start() 
	{	
		
		Current_localCode = localCode_EN;
		LocalFileSet();		
		
	}
	
	public ArrayList LocalArr = new ArrayList();
	String StringTokenSTR = string.Empty;
	string[] strresult = null;
	
	
	
	
	public void TokenSet(string Msg){
		
		TokenInt=0;
		strresult	=	Msg.Split('\n');
	}
	
	public string nextToken() {
		string st = strresult[TokenInt].Trim();
		TokenInt++;
		
		
		return st;//스트링 토큰 스트링
		
	}
	
	//File Load
	public void LocalFileSet(){
		
		TextAsset MyText = (TextAsset)Resources.Load ("Data/LocalData");
		
		string TextStr = Encoding.UTF8.GetString(MyText.bytes);
		
		
		// Trimming drops a trailing newline, so the split yields no empty last row; nextToken then
		// trims each line, which also strips any carriage return.
		TextStr = TextStr.Trim();
		Debug.Log("fileFullPath="+TextStr);
		TokenSet(TextStr);
		
		
		for(int i = 0;i<strresult.Length;i++) {
			
			string[] LocalString = nextToken().Split(',');
			
			// Every row needs at least seven comma-separated fields for this logging loop to run.
			for(int j = 0;j<7;j++){
				Debug.Log("LocalString["+j+"]="+LocalString[j]);
			}
			
			LocalArr.Add(LocalString);
		}
	}
	
	
	
	
	//localidx에 해당하는 string 리턴
	public string getLocalStringIdx(int localidx){
		
		if(localidx >= LocalArr.Count){
			return string.Empty;
		}
		
		
		string[] LocalStr = LocalArr[localidx] as string[];
		
		return LocalStr[Current_localCode];
		
	}
	
	//string 비교해서 리턴
	public string getLocalStringStr(string localstridx,int crrentcode){
		
		for(int i = 0;i < LocalArr.Count;i++){
			string[] LocalStr = LocalArr[i] as string[];
			
			// The first row whose crrentcode column matches wins; no match returns string.Empty.
			if(LocalStr[crrentcode] == localstridx){
				
				return LocalStr[Current_localCode];
				
			}
		}
		return string.Empty;
		
	}
	
	
	// Update is called once per frame
	void Update () {

	}
	
}
