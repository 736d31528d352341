// The loading scene, downloads, ads and reward video (DESIGN.md J17-J20), against a ContentServer of the test's own.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// xUnit makes a new instance for every test, so each test gets its own copy of the server files
/// and its own port. A test may delete or rewrite server files without touching the others.
/// </summary>
public class LoadingTests : GameTest, IDisposable
{
    readonly string serverFiles = Directory.CreateTempSubdirectory("content-server-").FullName;
    readonly int port;
    ContentServer server;

    public LoadingTests()
    {
        foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "files")))
            File.Copy(file, Path.Combine(serverFiles, Path.GetFileName(file)));
        // Port 0 lets the system pick a free loopback port. The listener is stopped at once so
        // that ContentServer can bind the same port when Serve runs. A test that never calls Serve
        // leaves nothing listening there, which is its no-network case.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
    }

    /// <summary>
    /// The server is disposed before the folder it serves from is deleted. Serve is optional, hence
    /// the null check.
    /// </summary>
    void IDisposable.Dispose()
    {
        if (server != null) server.Dispose();
        base.Dispose();
        Directory.Delete(serverFiles, true);
    }

    // The server on the test's port: the copied files folder plus "Level 6" ... "Level 10".
    void Serve() { server = new ContentServer(serverFiles, port); }
    string ServerFile(string name) { return Path.Combine(serverFiles, name); }
    static string Cached(string name) { return Path.Combine(Application.temporaryCachePath, name); }
    static string Scene { get { return SceneManager.GetActiveScene().name; } }

    // An app start at the menu (settings, versions, ads order and cross promo read), with these prefs saved before.
    void StartMenu(params (string key, object value)[] prefs)
    {
        // Without Serve nothing answers on this address, so every download fails.
        StartMenu("http://127.0.0.1:" + port + "/", prefs);
        Run("wait 1");
    }

    // The app closed and started again: objects, prefs in memory and the game's statics go; files stay.
    void RestartApp()
    {
        Restart();
        StartMenu();
    }

    // World 2's first level from the menu: Start, world 2's Play, the level's Play; one frame into Loading.
    void OpenWorldTwoLevel()
    {
        Run("click Start");
        Run("wait 1.5");
        Run("click PlayWorld2");
        Run("wait 1.5");
        // Run answers with an empty string when the click went through, and with a message
        // otherwise.
        Assert.Equal(string.Empty, Run("click PlayW2Level1"));
        // One frame lets the scene change take effect before the scene name is read.
        PlayerLoop.RunFrame();
        Assert.Equal("Loading", Scene);
    }

    // Frames 1/30 s apart, as on a device, until the condition holds (unpacking runs on a thread of its own).
    static void RunUntil(Func<bool> condition)
    {
        // At most 150 frames of about 33 ms each, so roughly 5 s before the final assertion fails.
        for (int i = 0; i < 150 && !condition(); i++)
        {
            PlayerLoop.RunFrame();
            Thread.Sleep(33);
        }
        // Checked again so that running out of frames fails the test instead of passing it.
        Assert.True(condition());
    }

    static readonly (string key, int value) WorldTwo = ("worldTwoUnlocked", 1);

    // The activity's calls of one method, each with its arguments ("[a,b]" for an int array).
    static string[] Calls(string method)
    {
        // Other arguments go through Convert.ToString, so an int 1 reads as "1".
        return AndroidNativeFunctions.currentActivity.Calls.Where(c => c.method == method)
            .Select(c => string.Join(" ", c.args.Select(a => a is int[] ? "[" + string.Join(",", (int[])a) + "]" : Convert.ToString(a)))).ToArray();
    }

    [Fact]
    public void J17_MenuToADownloadedWorldTwoLevelAndBackToTheLevelMenu()
    {
        Serve();
        StartMenu(WorldTwo);
        OpenWorldTwoLevel();
        string shown = Run("show");
        Assert.Contains("LoadingText: " + LanguageManager.downloading + " 100%", shown);
        Assert.Contains("InfoText1: " + LanguageManager.regularText1, shown);
        Assert.Contains("InfoText2: " + LanguageManager.regularText2, shown);

        RunUntil(() => Scene == "Level 6");
        Run("wait 1.5");
        for (int i = 0; i < 4; i++) FindListed();
        // Two games already played in this session make this one the third, whose interstitial is
        // asserted below.
        GeneralSettings.gamesInSession = 2;
        Run("wait 12");
        Run("click Continue");
        Run("wait 0.1");

        Assert.Equal("Menu", Scene);
        Assert.True(MenuOpen("LevelMenu2"));
        Assert.False(File.Exists(Cached("ScenesDecompressed/Level 6.unity3d")));   // the bundle unloaded
        Assert.Equal(new[] { "AdMob" }, Calls("StartShowInterstitial"));           // the third game's interstitial
        Assert.DoesNotContain(PlayerLoop.Log, l => l.StartsWith("exception") || l.StartsWith("error"));
    }

    [Theory]
    [InlineData(false)]   // no server: the "turn on the internet" message
    [InlineData(true)]    // the level file missing on the server (404): the download error message
    public void NoNetworkOrAFailedDownloadShowsTheMessageThenTheLevelMenu(bool serverUp)
    {
        if (serverUp) Serve();
        StartMenu(WorldTwo);
        // Deleted only after the start, so the versions and ads files were already fetched and
        // only the level request gets the 404.
        if (serverUp) File.Delete(ServerFile("Level 6"));
        OpenWorldTwoLevel();
        Run("wait " + (serverUp ? 0.2 : 4.2));   // without the versions file the check waits 4 s for it first

        string shown = Run("show");
        Assert.Contains("InfoText1: " + (serverUp ? LanguageManager.errorText1 : LanguageManager.turnOnNetText1), shown);
        Assert.Contains("InfoText2: " + (serverUp ? LanguageManager.errorText2 : LanguageManager.turnOnNetText2), shown);
        Run("wait 2.1");
        Assert.Equal("Menu", Scene);
        Assert.True(MenuOpen("LevelMenu2"));
        // A failed download leaves no cached copy, so the next try downloads again.
        Assert.False(File.Exists(Cached("ScenesCompressed/Level 6.unity3d")));
    }

    [Fact]
    public void ATruncatedLevelFileShowsTheErrorThenTheLevelMenuAndIsDownloadedAgain()
    {
        Serve();
        StartMenu(WorldTwo);
        byte[] level = File.ReadAllBytes(ServerFile("Level 6"));
        // Only the first half of the bytes is kept. The server sends it in full, but it is not a
        // complete packed level.
        File.WriteAllBytes(ServerFile("Level 6"), level.Take(level.Length / 2).ToArray());
        OpenWorldTwoLevel();
        RunUntil(() => Run("show").Contains("InfoText1: " + LanguageManager.errorText1));
        Run("wait 2.1");
        Assert.Equal("Menu", Scene);
        Assert.True(MenuOpen("LevelMenu2"));
        Assert.False(File.Exists(Cached("ScenesCompressed/Level 6.unity3d")));

        File.WriteAllBytes(ServerFile("Level 6"), level);
        // The same click again, with the whole file back on the server, shows that the failure
        // left nothing behind that blocks a second download.
        Run("click PlayW2Level1");
        RunUntil(() => Scene == "Level 6");
    }

    [Fact]
    public void TheCrossPromoBundleCheckEndsWithNoVersionFromTheNetAndNoCachedBundle()
    {
        // Serve is not called here, so there is neither a versions file from the net nor a cached
        // bundle.
        StartMenu();
        AssetsController.Instance.StartCoroutine(AssetsController.Instance.CheckAsset(true, Enums.TypeOfFilesForDownload.CROSSPROMO_AB, 0));
        // Covers the 4 s wait for the versions file plus a margin.
        Run("wait 4.5");
        Assert.True(AssetsController.Instance.GetCheckingDone());
        Assert.Null(AssetsController.Instance.getAssetBundle());
    }

    [Fact]
    public void J18_ContentIsDownloadedByVersionAndLevelsComeFromTheCache()
    {
        Serve();
        StartMenu(WorldTwo);
        foreach (string file in new[] { "link_and_ads_order2.json", "cross_promotion_hidden_objects.json", "cp.unity3d" })
            Assert.Equal(File.ReadAllBytes(ServerFile(file)), File.ReadAllBytes(Cached(file)));
        string prefs = Run("prefs");
        foreach (string key in new[] { "CurrentJsonVersion", "CurrentCrossPromoJSONVersion", "CurrentCrossPromoVersion" })
            Assert.Contains(key + " = 1", prefs);

        // Downloaded, unpacked, loaded; the next level is fetched ahead
        OpenWorldTwoLevel();
        RunUntil(() => Scene == "Level 6");
        Assert.Equal(File.ReadAllBytes(ServerFile("Level 6")), File.ReadAllBytes(Cached("ScenesCompressed/Level 6.unity3d")));
        // The server's level file is packed, while the unpacked cache file holds the plain level
        // text.
        Assert.Equal("scene: Level 6\n", File.ReadAllText(Cached("ScenesDecompressed/Level 6.unity3d")));
        Assert.True(File.Exists(Cached("ScenesCompressed/Level 7.unity3d")));
        Assert.Contains("CurrentScenesVersion = 1", Run("prefs"));

        // Second time: from the cache (the server has lost the file)
        File.Delete(ServerFile("Level 6"));
        RestartApp();
        OpenWorldTwoLevel();
        RunUntil(() => Scene == "Level 6");

        // A new scenes version: the level comes again
        File.WriteAllText(ServerFile("versions.txt"), "json=1\ncrossPromo=1\ncrossPromoJSON=1\nscenes=2\n");
        // Packed with the same ContentServer.Compress as the served files, so the loader unpacks
        // it like them.
        byte[] newLevel = ContentServer.Compress(Encoding.UTF8.GetBytes("scene: Level 6\nversion: 2\n"));
        File.WriteAllBytes(ServerFile("Level 6"), newLevel);
        RestartApp();
        OpenWorldTwoLevel();
        RunUntil(() => Scene == "Level 6");
        Assert.Equal(newLevel, File.ReadAllBytes(Cached("ScenesCompressed/Level 6.unity3d")));
        Assert.Contains("CurrentScenesVersion = 2", Run("prefs"));
    }

    // Version rule of a level file (here the next level's, fetched ahead as a level scene does): downloaded
    // when the versions file names another version than the saved one, else (or with no versions file) the cached copy.
    [Theory]
    [InlineData('1', false)]
    [InlineData('2', true)]
    [InlineData('*', false)]
    public void ALevelFileIsDownloadedOnlyForANewVersion(char versionFromNet, bool downloaded)
    {
        Serve();
        StartMenu();
        // Different content from the server's Level 7, so the bytes on disk tell which copy won.
        byte[] cached = ContentServer.Compress(Encoding.UTF8.GetBytes("scene: Level 7\ncached\n"));
        Directory.CreateDirectory(Cached("ScenesCompressed"));
        File.WriteAllBytes(Cached("ScenesCompressed/Level 7.unity3d"), cached);
        PlayerPrefs.SetString("CurrentScenesVersion", "1");
        // Set after the start, so it overrides whatever the start read from the versions file.
        GeneralSettings.scenesVersionFromNet = versionFromNet;

        AssetsController.Instance.StartCoroutine(AssetsController.Instance.CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 7));
        Run("wait 0.2");
        Assert.True(AssetsController.Instance.GetCheckingDone());
        Assert.Equal(downloaded ? File.ReadAllBytes(ServerFile("Level 7")) : cached, File.ReadAllBytes(Cached("ScenesCompressed/Level 7.unity3d")));
        // The saved version follows the file: it becomes "2" only when the file was downloaded.
        Assert.Equal(downloaded ? "2" : "1", PlayerPrefs.GetString("CurrentScenesVersion"));
    }

    [Fact]
    public void ALevelFileSurvivesTheLzmaRoundTrip()
    {
        StringBuilder text = new StringBuilder("scene: Level 8\n");
        // A fixed seed makes the text the same on every run. It has 20,000 words drawn from level
        // 8's keys, with a line break after every seventh word.
        System.Random random = new System.Random(8);
        for (int i = 0; i < 20000; i++) text.Append(LevelData.Keys[8][random.Next(LevelData.Keys[8].Length)]).Append(i % 7 == 0 ? '\n' : ' ');
        byte[] level = Encoding.UTF8.GetBytes(text.ToString());
        string packed = Path.Combine(serverFiles, "packed"), unpacked = Path.Combine(serverFiles, "unpacked");
        File.WriteAllBytes(packed, ContentServer.Compress(level));
        // The repeated words must pack to less than a third of the size, so a plain copy cannot
        // pass.
        Assert.True(new FileInfo(packed).Length < level.Length / 3);

        AssetsController assets = new GameObject("AssetsController").AddComponent<AssetsController>();
        assets.Decompress(packed, unpacked);
        Assert.Equal(level, File.ReadAllBytes(unpacked));
        Assert.True(assets.decompressDone);
    }

    [Fact]
    public void J19_AppStartAndMenusReportToTheAndroidActivity()
    {
        Serve();
        StartMenu(("numberOfAppStarts", 1), ("starsWonLevelOne", 3));
        Assert.Equal(new[] { "1" }, Calls("SendNotificationToUser"));   // the first start since the notification count began
        Assert.Single(Calls("LoadAds"));   // from the second start on

        // Level 2 unlocked at 3 stars of level 1 (stats: language, world, level), then the rate dialog
        Run("click Start");
        Run("wait 1.5");
        Run("click PlayWorld1");
        Run("wait 3");
        Assert.Equal(new[] { "[0,1,2]" }, Calls("SendFlurryStats"));
        Assert.True(MenuOpen("RateUsMenu"));
        Run("click ExitRateUs");
        Assert.Equal(new[] { "[1,1]" }, Calls("SendFlurryRateStats"));   // first prompt, exit
    }

    [Fact]
    public void J22_CrossPromoGamesOnTheLogoAndAtQuittingOpenTheirStorePages()
    {
        Serve();
        StartMenu();
        string[] games = { "Hidden Object Garden", "Hidden Object Food", "Hidden Object Castle", "Hidden Object Travel" };
        // Games are numbered from 1. A name outside the list gives -1 + 1 = 0, and the texture
        // check against "crosspromo0" then fails.
        int shown = Array.IndexOf(games, Find("CrossPromoName").GetComponent<UnityEngine.UI.Text>().text) + 1;
        Assert.True(MenuOpen("FreeSimilarGames"));
        Assert.True(SoundManager.Instance.soundShowMenuAnim.isPlaying);   // the logo's cross promo animation event
        Assert.Equal("crosspromo" + shown, Find("CrossPromoImage").GetComponent<UnityEngine.UI.RawImage>().texture.name);
        Run("click CrossPromoButton");
        // The referrer is percent-encoded: %3D stands for '=' and %26 for '&'. The campaign is
        // MenuCP here and NativeCP for the native ad.
        Assert.EndsWith("?id=com.lanredor.hiddenobject.crosspromo" + shown + "&referrer=utm_source%3Dhiddenobject%26utm_campaign%3DMenuCP", Application.openedUrls.Last());

        // The quit dialog asks for the new games; Yes shows them all, the close goes back to the worlds menu
        foreach (string command in new[] { "click Start", "wait 1.5", "key escape", "wait 1.5", "click Yes" }) Run(command);
        Assert.True(MenuOpen("CrossPromoMenu"));
        Assert.Equal(games, Enumerable.Range(1, 4).Select(i => Find("CrossPromoGame" + i + "Name").GetComponent<UnityEngine.UI.Text>().text));
        Run("click CrossPromoGame3");
        Assert.Contains("?id=com.lanredor.hiddenobject.crosspromo3&", Application.openedUrls.Last());
        Run("click CloseCrossPromo");
        Run("wait 1.2");
        Assert.True(MenuOpen("WorldMenu") && MenuOpen("SettingsBar") && !MenuOpen("CrossPromoMenu"));
        // From the worlds menu the back key opens the character menu rather than quitting.
        Run("key escape");
        Assert.True(MenuOpen("CharacterMenu"));
        Assert.False(PlayerLoop.QuitRequested);
    }

    // The ads networks of the server's order, each shown in turn, the first again after the last.
    [Fact]
    public void AdsGoToTheNetworksInTheParsedOrderAndWrapAround()
    {
        Serve();
        StartMenu();
        // The order asserted below has three interstitial and two video networks, so the fourth
        // interstitial and the third video go back to the first network.
        for (int i = 0; i < 4; i++) BannerAndInterstital.Instance.ShowInterstitial();
        for (int i = 0; i < 3; i++) BannerAndInterstital.Instance.ShowVideo();
        BannerAndInterstital.Instance.ShowChartboost(2);
        Assert.Equal(new[] { "AdMob", "FacebookAudienceNetwork", "Chartboost", "AdMob" }, Calls("StartShowInterstitial"));
        Assert.Equal(new[] { "AdColony", "UnityAds", "AdColony" }, Calls("StartShowVideo"));
        Assert.Equal(new[] { "2" }, Calls("ShowChartboost"));
        Assert.True(GeneralSettings.interstitialShown);
    }

    [Fact]
    public void J20_NoVideoSaysNotAvailableAndAWatchedVideoGivesAHundredCoins()
    {
        Serve();
        StartMenu();
        Run("click Start");
        Run("wait 1.5");
        Run("click GetCoins");
        Run("wait 1");
        Run("click VideoYes");
        // The video request is posted to the UI thread before the network is called.
        Assert.Equal(new[] { "runOnUiThread", "StartShowVideo" }, AndroidNativeFunctions.currentActivity.Calls.TakeLast(2).Select(c => c.method));
        Assert.Equal(new[] { "AdColony" }, Calls("StartShowVideo"));   // the first video network of the ads order
        // With no video shown, the not-available text appears and the balance stays at 100.
        Assert.Contains("Text: " + LanguageManager.VideoNotAvailable, Run("show"));
        Animator coinsWin = Find("Coins Win").transform.Find("AnimationHolder").GetComponent<Animator>();
        Assert.Equal(Animator.StringToHash("Base Layer.CoinsWinAnimation"), coinsWin.currentStateHash);
        Assert.Equal(100, GeneralSettings.coins);

        // The completion callback adds 100, so 100 becomes 200, and the new balance is saved to
        // prefs at once.
        RewardVideoManager.Instance.RewardVideoCompleted("true");
        Assert.Contains("Text: +100", Run("show"));
        Assert.Equal(200, GeneralSettings.coins);
        Assert.Contains("coins = 200", Run("prefs"));
    }
}
