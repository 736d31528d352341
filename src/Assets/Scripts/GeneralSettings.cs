/*
 * Keeps the game's global state in static fields: fixed design values, download addresses built on
 * one server root, and the player's progress, which Load reads back from PlayerPrefs. Progress for
 * world one lives in 9-entry arrays and world two in 10-entry arrays, both indexed by level index.
 * The two level-name arrays pair each index with the name used in its save keys. Load sets
 * settingsLoaded last, which lets a caller such as Scenes.Start read the saved data only when it
 * has not been read yet.
 */
using System.Collections.Generic;
using UnityEngine;

//opsta podesavanja: vrednosti dizajna, adrese za preuzimanje i napredak igraca (cita se iz PlayerPrefs pri pokretanju)
public static class GeneralSettings
{
	#region Design values

	public static int coinsForHint = 50; // 1 hint = 50 coins
	/// <summary>
	/// This value is also the coin count on a first run, since Load uses it as the default when no
	/// "coins" key is saved.
	/// </summary>
	public static int startCoins = 100;
	public static int coinsAddedOnEndOfLevel = 20;

	// Points needed for each star, by level index (world one: 9, world two: 10)
	public static int[] pointsForFirstStarInLevel = { 50000, 60000, 30000, 60000, 30000, 70000, 35000, 70000, 35000 };
	/// <summary>
	/// Rows line up by level index with the first-star row. For example, world one index 0 needs
	/// 50000, 150000, 300000, 500000 and 750000 points for stars one to five.
	/// </summary>
	public static int[] pointsForSecondStarInLevel = { 150000, 180000, 90000, 180000, 90000, 200000, 100000, 200000, 100000 };
	public static int[] pointsForThirdStarInLevel = { 300000, 360000, 180000, 360000, 180000, 400000, 200000, 400000, 200000 };
	public static int[] pointsForFourthStarInLevel = { 500000, 600000, 300000, 600000, 300000, 650000, 330000, 650000, 330000 };
	public static int[] pointsForFifthStarInLevel = { 750000, 900000, 450000, 900000, 450000, 1000000, 500000, 1000000, 500000 };

	/// <summary>
	/// World two rows have 10 entries, to match worldTwoLevelNames. A time-attack index needs half
	/// of the level before it: index 0 needs 70000 and index 1 needs 35000, just as world one's
	/// index 1 needs 60000 and index 2 needs 30000.
	/// </summary>
	public static int[] world2PointsForFirstStarInLevel = { 70000, 35000, 70000, 35000, 80000, 40000, 80000, 40000, 90000, 45000 };
	public static int[] world2PointsForSecondStarInLevel = { 200000, 100000, 200000, 100000, 220000, 110000, 220000, 110000, 250000, 125000 };
	public static int[] world2PointsForThirdStarInLevel = { 400000, 200000, 400000, 200000, 450000, 225000, 450000, 225000, 500000, 250000 };
	public static int[] world2PointsForFourthStarInLevel = { 650000, 330000, 650000, 330000, 700000, 350000, 700000, 350000, 800000, 400000 };
	public static int[] world2PointsForFifthStarInLevel = { 1000000, 500000, 1000000, 500000, 1100000, 550000, 1100000, 550000, 1200000, 600000 };

	// Cross promo games (store ids)
	public static string gameOneNativeInfo = "com.lanredor.hiddenobject.crosspromo1";
	public static string gameTwoNativeInfo = "com.lanredor.hiddenobject.crosspromo2";
	public static string gameThreeNativeInfo = "com.lanredor.hiddenobject.crosspromo3";
	public static string gameFourNativeInfo = "com.lanredor.hiddenobject.crosspromo4";

	#endregion

	#region Download addresses (a server on this machine unless set otherwise)

	/// <summary>
	/// Every address property reads serverURL each time it is called, so changing it redirects all
	/// of them. It needs a trailing slash, because the file names are appended directly.
	/// </summary>
	public static string serverURL = "http://127.0.0.1:8765/";
	public static string testURL { get { return serverURL + "test.txt"; } }
	public static string versionsURL { get { return serverURL + "versions.txt"; } }
	public static string linkAndAdsOrderJsonURL { get { return serverURL + "link_and_ads_order2.json"; } }
	public static string crossPromoJsonURL { get { return serverURL + "cross_promotion_hidden_objects.json"; } }
	public static string assetBundleCrossPromo { get { return serverURL + "cp.unity3d"; } }
	/// <summary>
	/// The encoded space goes before the level number, so level 7 is requested as "Level%207",
	/// matching the scene name "Level 7".
	/// </summary>
	public static string levelDownloadURL { get { return serverURL + "Level%20"; } } // + level number

	// Versions from the versions file, '*' while it has not come
	public static char jsonVersionFromNet = '*';
	public static char crossPromoVersionFromNet = '*';
	public static char crossPromoJSONVersionFromNet = '*';
	public static char scenesVersionFromNet = '*';
	public static bool versionsFileDownloaded;

	#endregion

	#region Player progress

	/// <summary>
	/// This stays false until Load has filled every field below.
	/// </summary>
	public static bool settingsLoaded;
	public static int coins;
	public static int currentWorld;
	public static int currentLevel;
	public static int world2CurrentLevel;
	/// <summary>
	/// A value of 0 means the tutorial is not done. Scenes.Start raises it to 1 when it starts
	/// straight at a level.
	/// </summary>
	public static int isTutorial;
	public static int numberOfAppStarts;
	public static int numberOfStarts;
	public static int remindMeLater;
	public static int rateUsOneShown, rateUsTwoShown, rateUsThreeShown;

	public static int[] starsInWorld = new int[2];
	/// <summary>
	/// Both unlocked counts start at 1, the same default Load uses.
	/// </summary>
	public static int numberOfUnlockedLevelInWorldOne = 1;
	public static int numberOfUnlockedLevelInWorldTwo = 1;

	/// <summary>
	/// Every level starts at game number 1, the same default LoadLevels uses.
	/// </summary>
	public static int[] gameNumberInLevel = { 1, 1, 1, 1, 1, 1, 1, 1, 1 };
	public static int[] points = new int[9];
	public static int[] starsWonInLevel = new int[9];
	public static float[] fillAmountForStarsByLevel = new float[9];
	public static int[] highScoreInLevel = new int[9];

	public static int[] world2GameNumberInLevel = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
	public static int[] world2Points = new int[10];
	public static int[] world2StarsWonInLevel = new int[10];
	public static float[] world2FillAmountForStarsByLevel = new float[10];
	public static int[] world2HighScoreInLevel = new int[10];

	#endregion

	#region Session

	public static int pointsSum, world2PointsSum;
	public static int gamesInSession;
	/// <summary>
	/// Scenes.Start clears a world's repeat list when the level index it sets differs from the
	/// stored one.
	/// </summary>
	public static List<string> keysToRepeat = new List<string>();
	public static List<string> keysToNotRepeat = new List<string>();
	public static List<string> keysToRepeatWorldTwo = new List<string>();
	public static List<string> keysToNotRepeatWorldTwo = new List<string>();
	public static bool interstitialShown;
	public static bool isRewardVideoClicked;
	public static bool rewardVideoShown;

	#endregion

	// Level names in the keys the scripts write, by level index
	static readonly string[] worldOneLevelNames = { "One", "Two", "TwoTA", "Three", "ThreeTA", "Four", "FourTA", "Five", "FiveTA" };
	/// <summary>
	/// Index i in these name arrays is level index i. Index 0 of world one has no time attack, so
	/// indices 1 and 2 ("Two", "TwoTA") both play scene "Level 2", and world two's indices 0 and 1
	/// both play "Level 6".
	/// </summary>
	static readonly string[] worldTwoLevelNames = { "Six", "SixTA", "Seven", "SevenTA", "Eight", "EightTA", "Nine", "NineTA", "Ten", "TenTA" };

	// Reads back everything the scripts save (run once when the app starts)
	public static void Load()
	{
		// Each default applies when a key has never been saved, so a first run starts with
		// startCoins coins, level index 0, the tutorial not done and remindMeLater at 1.
		coins = PlayerPrefs.GetInt("coins", startCoins);
		currentLevel = PlayerPrefs.GetInt("level", 0);
		world2CurrentLevel = PlayerPrefs.GetInt("world2Level", 0);
		isTutorial = PlayerPrefs.GetInt("isTutorial", 0);
		numberOfAppStarts = PlayerPrefs.GetInt("numberOfAppStarts", 0);
		numberOfStarts = PlayerPrefs.GetInt("numberOfStarts", 0);
		remindMeLater = PlayerPrefs.GetInt("remindMeLater", 1);
		rateUsOneShown = PlayerPrefs.GetInt("rateUsOneShown", 0);
		rateUsTwoShown = PlayerPrefs.GetInt("rateUsTwoShown", 0);
		rateUsThreeShown = PlayerPrefs.GetInt("rateUsThreeShown", 0);

		starsInWorld[0] = PlayerPrefs.GetInt("starsInWorldOne", 0);
		starsInWorld[1] = PlayerPrefs.GetInt("starsInWorldTwo", 0);
		numberOfUnlockedLevelInWorldOne = PlayerPrefs.GetInt("numberOfUnlockedLevelInWorldOne", 1);
		numberOfUnlockedLevelInWorldTwo = PlayerPrefs.GetInt("numberOfUnlockedLevelInWorldTwo", 1);

		// LoadLevels writes into these arrays in place, one entry per level name.
		LoadLevels(worldOneLevelNames, gameNumberInLevel, points, starsWonInLevel, fillAmountForStarsByLevel, highScoreInLevel, Variables.isLevelUnlocked);
		LoadLevels(worldTwoLevelNames, world2GameNumberInLevel, world2Points, world2StarsWonInLevel, world2FillAmountForStarsByLevel, world2HighScoreInLevel, Variables.isWorld2LevelUnlocked);

		// World one is always unlocked, whatever is saved; world two comes from its key and
		// defaults to locked.
		Variables.isWorldUnlocked[0] = 1;
		Variables.isWorldUnlocked[1] = PlayerPrefs.GetInt("worldTwoUnlocked", 0);
		Variables.isCharacterMenuShown1x = PlayerPrefs.GetInt("isCharacterMenuShown1x", 0);
		Variables.isCharacterMenuShown2x = PlayerPrefs.GetInt("isCharacterMenuShown2x", 0);
		Variables.isCharacterMenuShown3x = PlayerPrefs.GetInt("isCharacterMenuShown3x", 0);
		// The float cast avoids integer division: 1024x768 gives 1.33 and counts as a tablet,
		// while 1920x1080 gives 1.78 and does not.
		Variables.isTablet = (float)Screen.width / Screen.height < 1.5f;

		settingsLoaded = true;
	}

	static void LoadLevels(string[] names, int[] gameNumbers, int[] levelPoints, int[] stars, float[] fillAmounts, int[] highScores, int[] unlocked)
	{
		for (int i = 0; i < names.Length; i++)
		{
			// Keys are built from a prefix, the level name and a suffix; for example, world one
			// index 2 reads "levelTwoTAGameNumber" and "pointsInLevelTwoTA".
			gameNumbers[i] = PlayerPrefs.GetInt("level" + names[i] + "GameNumber", 1);
			levelPoints[i] = PlayerPrefs.GetInt("pointsInLevel" + names[i], 0);
			stars[i] = PlayerPrefs.GetInt("starsWonLevel" + names[i], 0);
			fillAmounts[i] = PlayerPrefs.GetFloat("fillAmountForStarsInLevel" + names[i], 0f);
			highScores[i] = PlayerPrefs.GetInt("highScoreInLevel" + names[i], 0);
			// Index 0 of each world is always unlocked and its saved key is ignored; every other
			// index defaults to locked.
			unlocked[i] = i == 0 ? 1 : PlayerPrefs.GetInt("level" + names[i] + "Unlocked", 0);
		}
	}
}
