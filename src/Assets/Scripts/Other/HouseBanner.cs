/*
 * Picks a random house ad for another game and loads its banner image. Start runs the GetHouseAdd
 * coroutine only when the device reports network reachability. The coroutine downloads a
 * newline-separated list and picks a line whose first comma field differs from Config.GameID. It
 * builds a market link from that line's second field, then fetches a PNG for the chosen language
 * and orientation. Callers should check IsReady before reading AdTexture or HouseAdLink.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;
using UnityEngine;

public class HouseBanner : MonoBehaviour 
{
	public Texture AdTexture;
	public string HouseAdLink;
	public bool IsReady;
	
	public void Awake()
	{
		// Keeps this object alive across scene loads, so the ad is fetched once.
		DontDestroyOnLoad(this);
	}
	
	// Use this for initialization
	public void Start () 
	{	
		IsReady = false;
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			StartCoroutine(GetHouseAdd());
		}
	}	
	
	IEnumerator GetHouseAdd()
	{
		// Start a download of the given URL
		WWW www = new WWW("http://ads.example/HouseAdBannersAndroid/info.txt");

		// wait until the download is done
		yield return www;
		// A failed list download ends the coroutine with IsReady still false.
		if(www.error != null)
			yield break;
		
		// Instance all games on array
		string[] arraysGames = www.text.Split(new char[]{'\n'}, StringSplitOptions.RemoveEmptyEntries);
		int iRand;
		
		string[] arraysAdParam;	
		//Randomize banner
		do{
			// With int bounds the maximum is excluded, so any line can be drawn. The draw repeats
			// until the first field is not this game's ID.
			iRand = UnityEngine.Random.Range(0,arraysGames.Length);
			arraysAdParam = arraysGames[iRand].Split(',');
		}while(arraysAdParam[0] == Config.GameID);

		HouseAdLink = "market://details?id=" + arraysAdParam[1];	

		// Any language other than English uses the pt-br folder.
		if(PlayerPrefs.GetInt("Language", (int) Config.eLANGUAGE.ENGLISH) == (int) Config.eLANGUAGE.ENGLISH)
		{
			www = new WWW ("http://ads.example/HouseAdBannersAndroid/en/"+ arraysAdParam[0] +"_"+ Config.Orientation +".png");
		}
		else
		{
			www = new WWW ("http://ads.example/HouseAdBannersAndroid/pt-br/"+ arraysAdParam[0] +"_"+ Config.Orientation +".png");
		}
			
		yield return www;
		AdTexture = www.texture;
		IsReady = true;
	}	   
}
