/*
 * Downloads, caches and loads four kinds of remote content under Application.temporaryCachePath:
 * the cross-promo bundle, the ads JSON, the cross-promo JSON and the per-level scene bundles. It
 * runs as a single instance kept across scenes. CheckAsset compares the version char from
 * GeneralSettings with the one stored in PlayerPrefs. It then either reuses the cached file or
 * hands off to DownloadAsset, which probes a test URL before fetching and then stores the new
 * version. LoadBundleFromDisk loads bundles; scene bundles are first LZMA-decompressed on a worker
 * thread while a coroutine waits on decompressDone. The checkingDone flag is the shared busy
 * signal that other scripts poll through GetCheckingDone before starting the next check.
 */
using System;
using UnityEngine;
using System.Collections;
using System.IO;
using SevenZip.Compression.LZMA;
using UnityEngine.SceneManagement;
using System.Threading;
using Facebook.MiniJSON;
using System.Collections.Generic;
using UnityEngine.UI;

public class AssetsController : MonoBehaviour
{
    /// <summary>
    /// Set once by the first Awake; any later copy of this object is destroyed there.
    /// </summary>
    public static AssetsController Instance { get; private set; }
    private static AssetsController _instance;
	/// <summary>
	/// Set by CheckAsset for the current request and read later by DownloadAsset,
	/// LoadBundleFromDisk and the decompress thread, so one request at a time uses them; the
	/// decompressed path is the compressed one with the folder name swapped.
	/// </summary>
	private string pathOnDisk, url, pathOnDiskDecompressed;
	private Enums.TypeOfFilesForDownload typeOfAsset;

    /// <summary>
    /// Static and set only for the cross-promo bundle; scene bundles are reached through
    /// sceneBundleLoadRequest instead.
    /// </summary>
    private static AssetBundle assetBundleVariable;
	private AssetBundleCreateRequest bundleLoadRequest = null;
	public AssetBundleCreateRequest sceneBundleLoadRequest = null;
    private Thread m_DecompressThread = null;

    /// <summary>
    /// False while a check, download or load is in flight; it starts true so the first caller
    /// polling GetCheckingDone does not wait.
    /// </summary>
    private bool checkingDone = true;
    bool crosspromo_AB_loaded = false;
	public float decompressionProgress = 0f;
	public float downloadingProgress = 0f;
	public float loadingProgress = 0f;
	/// <summary>
	/// Written by the decompress thread and read on the main thread by LoadBundleFromDiskCoroutine
	/// and Update.
	/// </summary>
	public bool decompressDone = false;
	public int decoderProgress = 0;

	private Decoder decoder = null;
	private static string loadingControllerString = "LoadingController";
	private LoadingController loadingController;

    void Awake()
    {
        if (Instance != null)
        { 
            DestroyImmediate(this.gameObject); //bez immediate error
        }
        else 
        {
            DontDestroyOnLoad(this.gameObject);
            Instance = this;
            // Only decompressed scenes are wiped at start; compressed downloads stay in
            // ScenesCompressed for CheckAsset to reuse.
            DeleteAllDecompressedScenesFromDisk();
        }
    }
		
    public IEnumerator CheckAsset(bool loadAfterDownload, Enums.TypeOfFilesForDownload type, int levelNumber)
    {
        // Marks the controller busy; each branch below either sets checkingDone back to true
        // itself or passes that job to DownloadAsset or LoadBundleFromDisk.
        checkingDone = false;

		// Stays '*' when the type matches none of the branches below, which sends it down the
		// no-version path.
		char versionNumberToCompare = '*';
		string stringForComparation = string.Empty;

		typeOfAsset = type;

		// Waits at most about 4 seconds of frame time for the versions file, then goes on with
		// whatever version chars GeneralSettings holds.
		float secondsToParse = 4f;
		while (!GeneralSettings.versionsFileDownloaded)
		{
			if(secondsToParse > 0)
			{
				secondsToParse -= Time.deltaTime;
				yield return null;
			}
			else if(secondsToParse <= 0)
			{
				break;
			}
		}
		//ove verzije ucitavamo u awake loaderu
		if(typeOfAsset == Enums.TypeOfFilesForDownload.CROSSPROMO_AB)
		{
			versionNumberToCompare = GeneralSettings.crossPromoVersionFromNet;
			stringForComparation = "CurrentCrossPromoVersion";
			url = GeneralSettings.assetBundleCrossPromo;
			pathOnDisk = Application.temporaryCachePath + "/cp.unity3d";
		}
		else if(typeOfAsset == Enums.TypeOfFilesForDownload.ADS_JSON)
		{
			versionNumberToCompare = GeneralSettings.jsonVersionFromNet;
			stringForComparation = "CurrentJsonVersion";
			url = GeneralSettings.linkAndAdsOrderJsonURL;
			pathOnDisk = Application.temporaryCachePath + "/link_and_ads_order2.json";
		}
		else if(typeOfAsset == Enums.TypeOfFilesForDownload.SCENE)
		{
			loadingProgress = 0f;
			versionNumberToCompare = GeneralSettings.scenesVersionFromNet;
			stringForComparation = "CurrentScenesVersion";
			// The level number is appended directly: level 7 gives the base URL followed by 7 and
			// the file ScenesCompressed/Level 7.unity3d.
			url = GeneralSettings.levelDownloadURL + levelNumber;
			// Both folders are created here because DownloadAsset writes into ScenesCompressed,
			// DeleteAllScenesFromDisk lists it, and decompression writes into ScenesDecompressed.
			if(!Directory.Exists(Application.temporaryCachePath + "/ScenesDecompressed"))
			{
				Directory.CreateDirectory(Application.temporaryCachePath + "/ScenesDecompressed");
			}
			if(!Directory.Exists(Application.temporaryCachePath + "/ScenesCompressed"))
			{
				Directory.CreateDirectory(Application.temporaryCachePath + "/ScenesCompressed");
			}
			pathOnDisk =  Application.temporaryCachePath + "/ScenesCompressed/Level " + levelNumber + ".unity3d";
		}
		else if(typeOfAsset == Enums.TypeOfFilesForDownload.CROSSPROMO_JSON)
		{
			versionNumberToCompare = GeneralSettings.crossPromoJSONVersionFromNet;
			stringForComparation = "CurrentCrossPromoJSONVersion";
			url = GeneralSettings.crossPromoJsonURL;
			pathOnDisk = Application.temporaryCachePath + "/cross_promotion_hidden_objects.json";
		}
		//nismo skinuli verziju sa neta //koristimo se postojecim podacima
		//cross promo checkanje
		if (versionNumberToCompare == '*')
		{
			// With no net version, a cached level file is reused and a missing one is downloaded.
			if(typeOfAsset == Enums.TypeOfFilesForDownload.SCENE)
			{
				if(File.Exists(Application.temporaryCachePath + "/ScenesCompressed/Level " + levelNumber + ".unity3d"))
				{
					if(loadAfterDownload)
					{
						LoadBundleFromDisk();
					}
					else
					{
						checkingDone = true;
					}
				}
				else
				{
					StartCoroutine (DownloadAsset(loadAfterDownload));
				}
			}
			else if(typeOfAsset == Enums.TypeOfFilesForDownload.CROSSPROMO_AB && CheckIfCrosspromoCached()) 
			{
				// A cached cross-promo bundle is loaded even without a version; the JSON types
				// simply finish with whatever file already exists.
				LoadBundleFromDisk();
			}
			else
			{
				checkingDone = true;
			}
		}
		//postoje lokalno
		else if (versionNumberToCompare == PlayerPrefs.GetString(stringForComparation, "0")[0])
		{
			// Only the first char of the stored string is compared, with "0" as its default, so
			// net '3' against stored "3" counts as current and the cached copy is used.
			if(typeOfAsset == Enums.TypeOfFilesForDownload.SCENE)
			{
				if(File.Exists(Application.temporaryCachePath + "/ScenesCompressed/Level " + levelNumber + ".unity3d"))
				{
					if(loadAfterDownload)
					{
						LoadBundleFromDisk();
					}
					else
					{
						checkingDone = true;
					}
				}
				else
				{
					StartCoroutine (DownloadAsset(loadAfterDownload));
				}
			}
			else if(typeOfAsset == Enums.TypeOfFilesForDownload.CROSSPROMO_AB)
			{
				// The cross-promo bundle is loaded at most once per run, since
				// crosspromo_AB_loaded stays true after the first load.
				if(!crosspromo_AB_loaded)
				{
					LoadBundleFromDisk();
				}
				else
				{
					checkingDone = true;
				}
			}
			else 
			{
				checkingDone = true;
			}
		}
		//nisu iste verzije kao na netu i sve je ok
		else
		{
			if(typeOfAsset == Enums.TypeOfFilesForDownload.SCENE)
			{
				// A version change invalidates every compressed level, not only the requested one,
				// so all are deleted before the new download.
				DeleteAllScenesFromDisk();
			}
			StartCoroutine (DownloadAsset(loadAfterDownload));
        }

    }

	public IEnumerator DownloadAsset(bool loadAfterDownload)
	{
		if(typeOfAsset == Enums.TypeOfFilesForDownload.SCENE)
		{
			long freeSpace = GetFreeSpace();

			// The sizes are integer MB: 15,728,640 free bytes gives 15 and triggers the cleanup of
			// levels 6 to 10, while a result of 0 MB skips it.
			if(freeSpace/1024/1024 < 20 && freeSpace/1024/1024 != 0)
			{
				//deletuj sve fajlove
				for(int i = 6; i <= 10; i++)
				{
					if(File.Exists(Application.temporaryCachePath + "/ScenesCompressed/Level " + i + ".unity3d"))
					{
						DeleteAssetBundleFromDisk(Application.temporaryCachePath + "/ScenesCompressed/Level " + i + ".unity3d");
					}
				}
					
				// A lack of space stops the download only on the loading scene; elsewhere the
				// download goes on after the cleanup.
				if(SceneManager.GetActiveScene().name.Equals(Variables.loadingSceneString))
				{
					loadingController = GameObject.FindGameObjectWithTag(loadingControllerString).GetComponent<LoadingController>();
					loadingController.TurnOnErrorWhileDownloadingText();
					yield return new WaitForSeconds(2f);
					checkingDone = true;
					loadingController.LoadBackToMenu();
					yield break;
				}
			}
		}

		// The small test request must finish within 3 seconds of real time and without error
		// before the real download starts.
		WWW testNetWWW = new WWW(GeneralSettings.testURL);
		WWW www = null;
		float startDownloadTime = Time.realtimeSinceStartup;
		while (!testNetWWW.isDone) 
		{
			if(Time.realtimeSinceStartup - startDownloadTime > 3)
			{
				if(SceneManager.GetActiveScene().name.Equals(Variables.loadingSceneString))
				{
					loadingController = GameObject.FindGameObjectWithTag(loadingControllerString).GetComponent<LoadingController>();
					loadingController.TurnOnNetText();
					testNetWWW.Dispose();
					testNetWWW = null;
					yield return new WaitForSeconds(2f);
					checkingDone = true;
					loadingController.LoadBackToMenu();
					yield break;
				}
				else
				{
					checkingDone = true;
					testNetWWW.Dispose();
					testNetWWW = null;
					yield break;
				}
			}
			yield return null;
		}

		if(!string.IsNullOrEmpty(testNetWWW.error))
		{
			if(SceneManager.GetActiveScene().name.Equals(Variables.loadingSceneString))
			{
				loadingController = GameObject.FindGameObjectWithTag(loadingControllerString).GetComponent<LoadingController>();
				loadingController.TurnOnNetText();
				testNetWWW.Dispose();
				testNetWWW = null;
				yield return new WaitForSeconds(2f);
				checkingDone = true;
				loadingController.LoadBackToMenu();
				yield break;
			}
			else
			{
				checkingDone = true;
				testNetWWW.Dispose();
				testNetWWW = null;
				yield break;
			}
		}
		else
		{
			testNetWWW.Dispose();
			testNetWWW = null;

			www = new WWW(url);

			downloadingProgress = 0;
			startDownloadTime = Time.realtimeSinceStartup;

			while (!www.isDone)
			{
				if(typeOfAsset == Enums.TypeOfFilesForDownload.SCENE)
				{
					downloadingProgress = www.progress;
				}
				// The download is abandoned only when nothing has arrived after 9 seconds; a slow
				// transfer whose progress is above 0 keeps running.
				if(Time.realtimeSinceStartup - startDownloadTime > 9 && www.progress == 0)
				{
					if(SceneManager.GetActiveScene().name.Equals(Variables.loadingSceneString))
					{
						loadingController = GameObject.FindGameObjectWithTag(loadingControllerString).GetComponent<LoadingController>();
						loadingController.TurnOnErrorWhileDownloadingText();
					}
					www.Dispose();
					www = null;
					yield return new WaitForSeconds(2f);
					checkingDone = true;
					if(SceneManager.GetActiveScene().name.Equals(Variables.loadingSceneString))
					{
						loadingController.LoadBackToMenu();
					}
					yield break;
				}
				else
				{
					yield return null;
				}
			}

			if(typeOfAsset == Enums.TypeOfFilesForDownload.SCENE)
			{
				downloadingProgress = www.progress;
			}

			if (www.error != null) 
			{
				www.Dispose();
				if(SceneManager.GetActiveScene().name.Equals(Variables.loadingSceneString))
				{
					loadingController = GameObject.FindGameObjectWithTag(loadingControllerString).GetComponent<LoadingController>();
					loadingController.TurnOnErrorWhileDownloadingText();
					yield return new WaitForSeconds(2f);
					checkingDone = true;
					loadingController.LoadBackToMenu();
					yield break;
				}
				else
				{
					checkingDone = true;
					yield break;
				}
			}
			else //da nema errora
			{
				// The version is saved to PlayerPrefs only after the file is written, so a failed
				// download keeps the old version and the next CheckAsset tries again.
				File.WriteAllBytes(pathOnDisk, www.bytes);

				if(typeOfAsset == Enums.TypeOfFilesForDownload.CROSSPROMO_AB)
				{
					PlayerPrefs.SetString("CurrentCrossPromoVersion", GeneralSettings.crossPromoVersionFromNet.ToString());
					if (loadAfterDownload)
					{
						LoadBundleFromDisk();
					}
					else
					{
						checkingDone = true;
					}
				} 
				else if(typeOfAsset == Enums.TypeOfFilesForDownload.ADS_JSON)
				{
					PlayerPrefs.SetString("CurrentJsonVersion", GeneralSettings.jsonVersionFromNet.ToString());
					checkingDone = true;
				}
				else if(typeOfAsset == Enums.TypeOfFilesForDownload.SCENE)
				{
					PlayerPrefs.SetString("CurrentScenesVersion", GeneralSettings.scenesVersionFromNet.ToString());
					if (loadAfterDownload)
					{
						LoadBundleFromDisk();
					}
					else
					{
						checkingDone = true;
					}
				}
				else if(typeOfAsset == Enums.TypeOfFilesForDownload.CROSSPROMO_JSON)
				{
					PlayerPrefs.SetString("CurrentCrossPromoJSONVersion", GeneralSettings.crossPromoJSONVersionFromNet.ToString());
					checkingDone = true;
				}
			}
		}
		PlayerPrefs.Save();
		if(www != null)
		{
			www.Dispose();
			www = null;
		}
		GC.Collect();
		yield break;
	}

	public void LoadBundleFromDisk()
	{
		// The coroutine runs up to its first yield before the next lines run; that yield lets
		// decompressDone be reset to false before the wait loop reads it.
		StartCoroutine (LoadBundleFromDiskCoroutine ());
		if(typeOfAsset == Enums.TypeOfFilesForDownload.SCENE)
		{
			decompressDone = false;
			pathOnDiskDecompressed = pathOnDisk.Replace("ScenesCompressed", "ScenesDecompressed");
			// Decompression runs on its own thread; DecompressCaller ends with decompressDone set,
			// on success or failure.
			m_DecompressThread = new Thread(new ThreadStart(DecompressCaller));
			m_DecompressThread.Start ();
		}
		else
		{
			decompressDone = true;
		}
	}

	public IEnumerator LoadBundleFromDiskCoroutine()
	{
		downloadingProgress = 1f;
		yield return null;

		while(!decompressDone)
		{
			yield return null;
		}
		// Decompress and its catch handler set decompressDone as their last step, so Join returns
		// promptly.
		if(m_DecompressThread != null)
		{
			m_DecompressThread.Join ();
			m_DecompressThread = null;
		}
		//raspakivanje nije uspelo (DecompressCaller je obrisao fajl): poruka pa nazad u meni
		if(typeOfAsset == Enums.TypeOfFilesForDownload.SCENE && !File.Exists(pathOnDisk))
		{
			loadingController = GameObject.FindGameObjectWithTag(loadingControllerString).GetComponent<LoadingController>();
			loadingController.TurnOnErrorWhileDownloadingText();
			yield return new WaitForSeconds(2f);
			checkingDone = true;
			loadingController.LoadBackToMenu();
			yield break;
		}
		//idemo na checkovanje da bi se bar redovna verzija ucitala
		//problem ako je checkuje na 0 //jer se nece nista sa neta ocistiti
		if(typeOfAsset == Enums.TypeOfFilesForDownload.CROSSPROMO_AB && !File.Exists(pathOnDisk))
		{
			// Storing "0" makes the following CheckAsset see a mismatch with any downloaded net
			// version, so the bundle is fetched again.
			PlayerPrefs.SetString("CurrentCrossPromoVersion", "0");
			PlayerPrefs.Save();
			while(GetCheckingDone())
			{
				yield return null;
			}
			StartCoroutine(CheckAsset(true, Enums.TypeOfFilesForDownload.CROSSPROMO_AB, 0));
			yield break;
		}

		if(typeOfAsset == Enums.TypeOfFilesForDownload.SCENE)
		{
			// Scene bundles load from the decompressed copy, while the cross-promo bundle is
			// loaded straight from the downloaded file.
			bundleLoadRequest = AssetBundle.LoadFromFileAsync(pathOnDiskDecompressed);
			// Kept public so scene-loading code can watch it; UnloadSceneAssetBundle clears it.
			sceneBundleLoadRequest = bundleLoadRequest;
		}
		else if(typeOfAsset == Enums.TypeOfFilesForDownload.CROSSPROMO_AB)
		{
			bundleLoadRequest = AssetBundle.LoadFromFileAsync(pathOnDisk);			
		}
		
		if(typeOfAsset == Enums.TypeOfFilesForDownload.CROSSPROMO_AB || typeOfAsset == Enums.TypeOfFilesForDownload.SCENE)
		{
			while(! bundleLoadRequest.isDone)
			{
				loadingProgress = bundleLoadRequest.progress;
				yield return null;
			}
			loadingProgress = bundleLoadRequest.progress;
			if(typeOfAsset == Enums.TypeOfFilesForDownload.CROSSPROMO_AB)
			{
				// For the cross-promo bundle both progress values go back to 0 once it is loaded;
				// scene loads leave them at their final values.
				loadingProgress = downloadingProgress = 0f;
			}
		}

		if(typeOfAsset == Enums.TypeOfFilesForDownload.CROSSPROMO_AB)
		{
			assetBundleVariable = bundleLoadRequest.assetBundle;
			crosspromo_AB_loaded = true;
		}
		checkingDone = true;

		GC.Collect();
	}

	public AssetBundle getAssetBundle()
    {
		// Returns null while any check is running, even if a bundle was loaded earlier.
		if(checkingDone)
		{ 
			return assetBundleVariable;
		}
		else
		{
			return null;
		}
    }
    
    public bool GetCheckingDone()
    {
        return checkingDone;
    }

	/// <summary>
	/// Returns the file text, "false" when the file for a JSON type is missing, and an empty string
	/// for any other type.
	/// </summary>
	public string GetJSONFileAsString(Enums.TypeOfFilesForDownload type)
	{
		if (type == Enums.TypeOfFilesForDownload.ADS_JSON) 
		{
			if(File.Exists(Application.temporaryCachePath + "/link_and_ads_order2.json"))
			{
				return File.ReadAllText(Application.temporaryCachePath + "/link_and_ads_order2.json");
			}
			else
			{
				return "false";
			}
		}
		else if (type == Enums.TypeOfFilesForDownload.CROSSPROMO_JSON) 
		{
			if(File.Exists(Application.temporaryCachePath + "/cross_promotion_hidden_objects.json"))
			{
				return File.ReadAllText(Application.temporaryCachePath + "/cross_promotion_hidden_objects.json");
			}
			else
			{
				return "false";
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Runs on the worker thread; without this catch an exception would end the thread before
	/// decompressDone is set, and LoadBundleFromDiskCoroutine would keep waiting.
	/// </summary>
	public void DecompressCaller()
	{
		try
		{
			Decompress (pathOnDisk, pathOnDiskDecompressed);
		}
		catch(Exception)
		{
			//neispravan ili nedovrsen fajl: brise se da bi se sledeci put skinuo ponovo
			DeleteAssetBundleFromDisk(pathOnDisk);
			decompressDone = true;
		}
	}

	/// <summary>
	/// Expects the LZMA layout of 5 property bytes, then an 8-byte uncompressed length read with
	/// BitConverter, then the compressed stream; the decoder is kept in a field so Update can read
	/// its progress.
	/// </summary>
	public void Decompress(string inpath, string outpath)
	{
		decoder = new Decoder();
		using FileStream input = new FileStream(inpath, FileMode.Open);
		using FileStream output = new FileStream(outpath, FileMode.Create);

		// Read the decoder properties
		byte[] properties = new byte[5];
		input.Read(properties, 0, 5);

		// Read in the decompress file size.
		byte[] fileLengthBytes = new byte[8];
		input.Read(fileLengthBytes, 0, 8);
		long fileLength = BitConverter.ToInt64(fileLengthBytes, 0);

		decoder.SetDecoderProperties(properties);
		// fileLength sets the output size; with a null progress callback, progress is read only by
		// polling in Update.
		decoder.Code(input, output, input.Length, fileLength, null);

		output.Flush();
		output.Close ();

		input.Close ();
		decompressionProgress = 100;
		decoder = null;
		GC.Collect ();
		// Set last, after both streams are closed, so waiting code finds a complete output file.
		decompressDone = true;
	}

	public void UnloadSceneAssetBundle()
	{
		if(sceneBundleLoadRequest != null)
		{
			// The decompressed file is removed before unloading, and Unload(true) also destroys
			// objects already loaded from the bundle.
			File.Delete(pathOnDiskDecompressed);
			sceneBundleLoadRequest.assetBundle.Unload(true);
			sceneBundleLoadRequest = null;
			Resources.UnloadUnusedAssets ();
			GC.Collect();
		}
	}

	public void DeleteAssetBundleFromDisk(string path)
	{
		if(File.Exists(path))
		{
			File.Delete(path);
		}
	}

	public void DeleteAllScenesFromDisk()
	{
		// Directory.GetFiles throws if ScenesCompressed does not exist; CheckAsset creates that
		// folder before calling this.
		string[] filesInPath = Directory.GetFiles(Application.temporaryCachePath + "/ScenesCompressed");
		foreach(string singleFile in filesInPath)
		{
			File.Delete(singleFile);
		}
	}

	public void DeleteAllDecompressedScenesFromDisk()
	{
		if(Directory.Exists(Application.temporaryCachePath + "/ScenesDecompressed"))
		{
			string[] filesInPath = Directory.GetFiles(Application.temporaryCachePath + "/ScenesDecompressed");
			foreach(string singleFile in filesInPath)
			{
				File.Delete(singleFile);
			}
		}
	}

	public void Update()
	{
		if(!decompressDone)
		{
			Decoder running = decoder;    // the unpack thread clears the field when it ends
			if(running != null)
			{
				decompressionProgress = running.GetCurrentProgress();
			}
		}
	}

	//vraca broj bajtova slobodnih na internoj memoriji, pri tom budi povezan sa internim storage folderom (ako je root foldera nece nac s aobzirom da je on na readonly)
	public long GetFreeSpace()
	{
		// Uses Android StatFs on the cache path. Below SDK 18 the int getters are used and widened
		// before multiplying: 4096 times 1,000,000 is 4,096,000,000, which is beyond int range.
		using (AndroidJavaObject statFs = new AndroidJavaObject("android.os.StatFs", Application.temporaryCachePath))
		{
			if (AndroidNativeFunctions.GetDeviceInfo ().SDK < 18)
			{
				int blockSize = statFs.Call<int>("getBlockSize");
				int availableBlocks = statFs.Call<int>("getAvailableBlocks");
				return Convert.ToInt64(blockSize) * availableBlocks;
			}
			else
			{
				long blockSize = statFs.Call<long>("getBlockSizeLong");
				long availableBlocks = statFs.Call<long>("getAvailableBlocksLong");
				return blockSize * availableBlocks;
			}
		}
	}
		
	public bool CheckIfCrosspromoCached()
	{
		if(File.Exists(Application.temporaryCachePath + "/cp.unity3d"))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
}
