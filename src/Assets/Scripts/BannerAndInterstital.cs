/*
 * Keeps one persistent ad and analytics bridge to the Android activity. On Awake it tests the
 * connection, waits until AssetsController is idle, has it check the ads JSON and reads the file.
 * If the file is missing, it resets the stored version and checks once more. The INTERSTITIALS and
 * VIDEOS lists from that JSON become rotating order arrays for ShowInterstitial and ShowVideo.
 * Every other public method forwards a call and its arguments through
 * AndroidNativeFunctions.currentActivity and only logs exceptions.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using AudienceNetwork;
using Facebook.Unity;
using System;
using Facebook.MiniJSON;
using System.Collections.Generic;
using System.Linq;

public class BannerAndInterstital : MonoBehaviour
{
    private static BannerAndInterstital _instance;
	public bool isVideoSkipped = false;
	public bool isVideoStarted = false;
	public bool exitButtonClickedYes = false;
	public bool isInterstitialStarted = false;
	private string[] bannerOrderArray;
	private string[] interstitialOrderArray;
	private string[] videoOrderArray;
	/// <summary>
	/// The interstitial and video counts index the order arrays and wrap to 0 after the last entry.
	/// </summary>
	private int numberOfBannerShown = 0, numberOfInterstitialShown = 0, numberOfVideosShown = 0;
	WWW www;
	private string json;
	private bool linkAndAdsOrderReady = false;

    public static BannerAndInterstital Instance { get; private set; }

	public NativeAd nativeAd;

    void Awake()
    {
        if (Instance ==  null)
        {
			DontDestroyOnLoad(this.gameObject);
            Instance = this;
			// Started only by the surviving instance, so the connection test and JSON fetch run
			// once per app run.
			StartCoroutine ("CheckInternetConnection");
        }
        else
        {
            DestroyImmediate(this.gameObject);
        }
    }

	void Start()
	{
		// Ads are preloaded only from the second app start on.
		if(GeneralSettings.numberOfAppStarts > 1)
		{
			LoadAds();
		}
	}
		
	IEnumerator CheckInternetConnection()
	{
		www = new WWW(GeneralSettings.testURL);
		// On a failed test, json stays null and no order arrays are built.
		yield return www;
		if(string.IsNullOrEmpty(www.error))
		{
			//idemo na checkovanje jsona
			while(!AssetsController.Instance.GetCheckingDone())
			{
				// Waits for any running AssetsController check, because all requests share its one
				// set of per-request fields.
				yield return null;
			}
				
			//idemo na checkovanje jsona
			StartCoroutine(AssetsController.Instance.CheckAsset(false, Enums.TypeOfFilesForDownload.ADS_JSON, 0));
			// Waits for this ADS_JSON check to finish, including any download it started.
			while(!AssetsController.Instance.GetCheckingDone())
			{
				yield return null;
			}

			//dohvatamo u string json fajl com sada ima ino
			json = AssetsController.Instance.GetJSONFileAsString(Enums.TypeOfFilesForDownload.ADS_JSON);
			if(json == "false") 
			{
				// Resetting the stored version makes the second check download the file whenever a
				// net version is known.
				PlayerPrefs.SetString("CurrentJsonVersion", "0");
				PlayerPrefs.Save();

				//idemo na checkovanje jsona// ili preko netina //ce se dogodi kopiranje u if-u / personalizovanje bannera se nece odraziti
				while(!AssetsController.Instance.GetCheckingDone())
				{
					yield return null;
				}

				StartCoroutine(AssetsController.Instance.CheckAsset(false, Enums.TypeOfFilesForDownload.ADS_JSON, 0));
				while(!AssetsController.Instance.GetCheckingDone())
				{
					yield return null;
				}

				//dohvatamo u string json fajl
				json = AssetsController.Instance.GetJSONFileAsString(Enums.TypeOfFilesForDownload.ADS_JSON);
			}
		}

		www.Dispose();
		www = null;

		//parsiranje json fajla, kad je test veze prosao i fajl postoji
		if(json != null && json != "false")
		{
			// Parsing happens only when the file text was actually read.
			ParseJSONElements();
		}
	}

	private void ParseJSONElements()
	{

		// MiniJSON turns JSON arrays into List<object>, so each entry is cast to string;
		// INTERSTITIALS ["a","b"] yields interstitialOrderArray {"a","b"}.
		Dictionary<string, object> dict = Json.Deserialize(json) as Dictionary<string, object>;

		//interstitial order
		object value;
		dict.TryGetValue("INTERSTITIALS", out value);
		List<object> interstitialOrder = (List<object>)value;
		interstitialOrderArray = new string[interstitialOrder.Count];
		for(int i = 0; i < interstitialOrder.Count; i++)
		{
			interstitialOrderArray[i] = (string)interstitialOrder.ElementAt(i);
		}

		//video order
		object value2;
		dict.TryGetValue("VIDEOS", out value2);
		List<object> videoOrder = (List<object>)value2;
		videoOrderArray = new string[videoOrder.Count];
		for(int i = 0; i < videoOrder.Count; i++)
		{
			videoOrderArray[i] = (string)videoOrder.ElementAt(i);
		}

		linkAndAdsOrderReady = true;
	}

	public void ShowInterstitial()
	{
		GeneralSettings.interstitialShown = true;
		try
		{
			// With three entries the calls use indices 0, 1, 2 and then 0 again; before parsing
			// the array is null, and the resulting exception is only logged.
			AndroidNativeFunctions.currentActivity.Call ("StartShowInterstitial", interstitialOrderArray[numberOfInterstitialShown]);
			if(numberOfInterstitialShown == interstitialOrderArray.Length - 1)
			{
				numberOfInterstitialShown = 0;
			}
			else
			{
				numberOfInterstitialShown++;
			}
		} 
		catch(Exception e)
		{
			Debug.Log("Error Contacting Android u ShowInterstitial!, e.Message: " + e.Message);
			Debug.Log("Error Contacting Android u ShowInterstitial!, e.StackTrace: " + e.StackTrace);
		}
	}

	//Chartboost, poruka salje type 1 - za interstitial
	public void ShowChartboost(int type)
	{
		GeneralSettings.interstitialShown = true;
		try
		{
			AndroidNativeFunctions.currentActivity.Call ("ShowChartboost", type);
		} 
		catch(Exception e)
		{
			Debug.Log("Error Contacting Android u ShowInterstitialChartboost!, e.Message: " + e.Message);
			Debug.Log("Error Contacting Android u ShowInterstitialChartboost!, e.StackTrace: " + e.StackTrace);
		}
	}
		
	public void ShowVideo()
	{
		GeneralSettings.isRewardVideoClicked = true;
		try
		{
			string video = videoOrderArray[numberOfVideosShown];    // here, in this try, when no video order came
			// The native call and the index advance run on the Android UI thread; the entry is
			// picked beforehand, so the runnable uses the value read here.
			AndroidNativeFunctions.currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() => 
			{
	            AndroidNativeFunctions.currentActivity.Call ("StartShowVideo", video);
				if(numberOfVideosShown == videoOrderArray.Length - 1)
				{
					numberOfVideosShown = 0;
				}
				else
				{
					numberOfVideosShown++;
				}
			}));

		} 
		catch(Exception e)
		{
			Debug.Log("Error Contacting Android u ShowVideo!, e.Message: " + e.Message);
			Debug.Log("Error Contacting Android u ShowVideo!, e.StackTrace: " + e.StackTrace);
			// A failed call reports the reward video as not completed.
			RewardVideoManager.Instance.RewardVideoCompleted("false");
		}
	}

	public void SendFlurryFBStats(int parameterFacebook)
	{
		try
		{
			AndroidNativeFunctions.currentActivity.Call ("SendFlurryFBStats", parameterFacebook);
			Debug.Log ("Poslata poruka iz unity: SendFlurryFBStats!");
		} 
		catch(Exception e)
		{
			Debug.Log("Error Contacting Android u SendFlurryFBStats!, e.Message: " + e.Message);
			Debug.Log("Error Contacting Android u SendFlurryFBStats!, e.StackTrace: " + e.StackTrace);
		}
	}

	public void SendFlurryRateStats(int parameterRate)
	{
		try
		{
			// The first slot holds the highest rate prompt shown (3, then 2, then 1, else 0) and
			// the second holds the answer; with only prompt two shown and answer 5, it sends [2,
			// 5].
			int[] pomNiz = new int[2];
			//prvo ocitovamo da selektujemo koji je prompt u pitanju
			if (GeneralSettings.rateUsThreeShown == 1)
			{
				pomNiz[0] = 3;
			}
			else if(GeneralSettings.rateUsTwoShown == 1)
			{
				pomNiz[0] = 2;
			}
			else if(GeneralSettings.rateUsOneShown == 1)
			{
				pomNiz[0] = 1;
			}
			pomNiz[1] = parameterRate; 
			AndroidNativeFunctions.currentActivity.Call ("SendFlurryRateStats", pomNiz);
		} 
		catch(Exception e)
		{
			Debug.Log("Error Contacting Android u SendFlurryRateStats!, e.Message: " + e.Message);
			Debug.Log("Error Contacting Android u SendFlurryRateStats!, e.StackTrace: " + e.StackTrace);
		}
	}

	public void SendFlurryStats(int world, int level)
	{
		int language = 0;
		// Each language suffix maps to 0 through 22, and missing or unknown values fall back to 0,
		// the same as "_en"; "_fr" with world 1 and level 4 sends [2, 1, 4].
		switch(PlayerPrefs.GetString("choosenLanguage"))
		{
		
		case "_en": 
			language = 0;
			break;
		case "_de": 
			language = 1;
			break;
		case "_fr":
			language = 2;
			break;
		case "_it":
			language = 3;
			break;
		case "_es": 
			language = 4;
			break;
		case "_pt": 
			language = 5;
			break;
		case "_tr":
			language = 6;
			break;
		case "_sr":
			language = 7;
			break;
		case "_ru":
			language = 8;
			break;
		case "_pl":
			language = 9;
			break;
		case "_zh":
			language = 10;
			break;
		case "_da":
			language = 11;
			break;
		case "_nl":
			language = 12;
			break;
		case "_fi":
			language = 13;
			break;
		case "_el":
			language = 14;
			break;
		case "_id":
			language = 15;
			break;
		case "_ja":
			language = 16;
			break;
		case "_ko":
			language = 17;
			break;
		case "_no":
			language = 18;
			break;
		case "_sv":
			language = 19;
			break;
		case "_th":
			language = 20;
			break;
		case "_vi":
			language = 21;
			break;
		case "_ms":
			language = 22;
			break;
		default: 
			language = 0;
			break;
		}

		int[] pomNiz = new int[3]{language, world,  level};
		try
		{
			AndroidNativeFunctions.currentActivity.Call("SendFlurryStats", pomNiz);
		} 
		catch(Exception e)
		{
			Debug.Log("Error Contacting Android u SendFlurryStats!, e.Message: " + e.Message);
			Debug.Log("Error Contacting Android u SendFlurryStats!, e.StackTrace: " + e.StackTrace);
		}
	}

	public void LoadAds()
	{
		try
		{
			AndroidNativeFunctions.currentActivity.Call ("LoadAds");
		} 
		catch(Exception e)
		{
			Debug.Log("Error Contacting Android u LoadAds! StackTrace: " + e.StackTrace);
			Debug.Log("Error Contacting Android u LoadAds! Message: " + e.Message);
		}
	}

	public void SendNotificationToUser(int numberOfStarts)
	{
		try
		{
			AndroidNativeFunctions.currentActivity.Call ("SendNotificationToUser", numberOfStarts);
			Debug.Log ("Poslata poruka iz unity: SendNotificationToUser!");
		} 
		catch(Exception e)
		{
			Debug.Log("Error Contacting Android u SendNotificationToUser!, e.Message: " + e.Message);
			Debug.Log("Error Contacting Android u SendNotificationToUser!, e.StackTrace: " + e.StackTrace);
		}

	}
}
