// The menu and the app's start (DESIGN.md J9-J16) from "Menu" through the host's commands, then the rules they rest on:
// lock texts and unlock at 3 stars, world 2 at 35 stars, character menu phases, rate-us once, saved progress read back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Each test starts the Menu scene with saved progress, drives it through the host's text commands
/// (click, wait, key, tap, show, prefs) and checks the command output, the scene's objects and the
/// static state of the game's classes.
/// </summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// Level-name suffixes of world 1 in level-index order, with the time-attack levels between the
    /// others; Progress indexes this array by level, so more than nine star values would run past
    /// its end.
    /// </summary>
    static readonly string[] names = { "One", "Two", "TwoTA", "Three", "ThreeTA", "Four", "FourTA", "Five", "FiveTA" };
    /// <summary>
    /// The activity whose recorded Calls J9 and Called search by method name and arguments.
    /// </summary>
    static AndroidNativeFunctions.GameActivity Activity => AndroidNativeFunctions.currentActivity;

    // Saved progress (ints, floats), then the app's start at Menu; online: the content server's files (file://).
    void StartMenu(bool online, (string, object)[] progress, params (string, object)[] more) { StartMenu(online, progress.Concat(more).ToArray()); }
    /// <summary>
    /// Offline points at a file URL of a folder nothing creates, so downloads from it cannot
    /// succeed; online builds the server folder first.
    /// </summary>
    void StartMenu(bool online, params (string key, object value)[] saved) { StartMenu(online ? Server() : "file:///no-game-server/", saved); }

    static string Server()
    {
        // Path.Combine throws if GAME_DATA_DIR is unset, so every online test needs that variable;
        // CreateDirectory also returns an existing folder.
        string dir = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("GAME_DATA_DIR"), "server")).FullName;
        // A flat list of file name then file content, read two entries at a time below.
        string[] files = { "versions.txt", "json=1\ncrossPromo=1\ncrossPromoJSON=1\nscenes=1\n", "test.txt", "ok", "cp.unity3d", "bundle",
            "link_and_ads_order2.json", "{\"INTERSTITIALS\":[\"AdMob\"],\"VIDEOS\":[\"UnityAds\"]}", "cross_promotion_hidden_objects.json", "{}" };
        // WriteAllText overwrites, so each online start sees the same content even when the folder
        // is left over from an earlier test.
        for (int i = 0; i < files.Length; i += 2) File.WriteAllText(Path.Combine(dir, files[i]), files[i + 1]);
        return new Uri(dir + "/").AbsoluteUri;
    }

    // The app's end (Unity writes PlayerPrefs when it quits) and its next start; clean: a new install.
    void Restart(bool online, bool clean, params (string key, object value)[] saved)
    {
        // Without this, prefs set since the last save would not reach the next start.
        PlayerPrefs.Save();
        Restart();
        // Deletion comes after the restart and before StartMenu, so the pairs passed here are the
        // only progress the new install has.
        if (clean) PlayerPrefs.DeleteAll();
        StartMenu(online, saved);
    }

    // World 1 progress: levels 1..unlocked open, stars by level index.
    static (string, object)[] Progress(int unlocked, params int[] stars)
    {
        // Example: Progress(2, 5) gives starsWonLevelOne = 5, levelTwoUnlocked = 1 and
        // numberOfUnlockedLevelInWorldOne = 2; unlocked = 1 adds no level keys, and unlocked = 0
        // makes Range throw on a negative count.
        return stars.Select((s, i) => ("starsWonLevel" + names[i], (object)s))
            .Concat(Enumerable.Range(1, unlocked - 1).Select(i => ("level" + names[i] + "Unlocked", (object)1)))
            .Append(("numberOfUnlockedLevelInWorldOne", unlocked)).ToArray();
    }

    /// <summary>
    /// Runs the commands in order and drops their output.
    /// </summary>
    void Commands(params string[] commands) { foreach (string c in commands) Run(c); }
    /// <summary>
    /// From the title screen: Start, a 1.5 s wait for the world menu, then world 1's level menu,
    /// then the given commands.
    /// </summary>
    void ToLevelMenu(params string[] then) { Commands(new[] { "click Start", "wait 1.5", "click PlayWorld1" }.Concat(then).ToArray()); }
    /// <summary>
    /// Each line only has to occur somewhere in the output, in any order.
    /// </summary>
    void Has(string command, params string[] lines) { string output = Run(command); foreach (string l in lines) Assert.Contains(l, output); }
    /// <summary>
    /// Throws if the object has no Text component.
    /// </summary>
    static string TextOf(string name) { return Find(name).GetComponent<Text>().text; }
    /// <summary>
    /// Hash of the full state path, compared with an Animator's currentStateHash in J10 and J11.
    /// </summary>
    static readonly int unlocking = Animator.StringToHash("Base Layer.UnlockLevels");
    static bool Called(string method, params int[] args)
    {
        // With no args any call of that method matches; with args the first argument is cast to
        // int[], which throws if it is something else, and must equal them element by element.
        return Activity.Calls.Any(c => c.method == method && (args.Length == 0 || ((int[])c.args[0]).SequenceEqual(args)));
    }

    [Fact]
    public void J9_FirstStartIsSavedVersionsAndCrossPromoCheckedSingletonsKept()
    {
        // Set before the start so the first-start language choice reads it.
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");   // the system's language
        StartMenu(true);
        // The wait command's output is empty.
        Assert.Equal(string.Empty, Run("wait 1"));
        Has("prefs", "numberOfAppStarts = 1", "choosenLanguage = _en", "CurrentCrossPromoVersion = 1");
        Assert.True(GeneralSettings.versionsFileDownloaded);
        Assert.True(AssetsController.Instance.getAssetBundle() != null);
        // The notification call's first argument must be 1.
        Assert.Contains(Activity.Calls, c => c.method == "SendNotificationToUser" && (int)c.args[0] == 1);
        Has("show", "Start: START");

        // Kept across the scene change so the asserts below can compare it with the instance that
        // exists in Loading.
        SoundManager sound = SoundManager.Instance;
        ToLevelMenu("wait 1.5", "click PlayLevel1");
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        Assert.True(sound != null && sound == SoundManager.Instance);
        // A second SoundManager from the new scene would make this fail even if Instance still
        // points at the first.
        Assert.Single(Object.FindObjectsOfType<SoundManager>());
    }

    [Fact]
    public void J10_World2OpensAt35StarsWithAnimationAndMessage()
    {
        // 35 stars is the smallest total that opens world 2 (34 keeps it locked, see the test
        // further down).
        StartMenu(true, Progress(2, 5), ("starsInWorldOne", 35));
        Commands("click Start", "wait 0.5");
        // 45 is five stars for each of world 1's nine levels.
        Has("show", "World1Stars: 35/45");
        Assert.True(MenuOpen("World2Lock"));
        // Total 1.1 s after Start: the lock animation and the image's unlock state are both
        // running.
        Run("wait 0.6");
        Assert.True(Find("World2Lock").GetComponent<Animation>().isPlaying);
        Assert.Equal(unlocking, Find("World2Image").GetComponent<Animator>().currentStateHash);
        // After 2.5 s in all the unlock has ended and world 2 shows its play button.
        Run("wait 1.4");
        Has("show", "World2Stars: 0/50", "PlayWorld2: PLAY");
        Has("prefs", "worldTwoUnlocked = 1");

        // Skip shows the character's whole text at once rather than waiting for it.
        Commands("click PlayWorld1", "wait 1.2", "click Skip");
        Assert.Equal("Hi! You collected 35 stars and unlocked the new world! Congratulations!", TextOf("CharacterText"));
        Commands("click Continue", "wait 1.2", "click PlayWorld2", "wait 1.2");
        // currentWorld is zero-based, so 1 means world 2.
        Assert.Equal(1, GeneralSettings.currentWorld);
        Has("show", "W2Level2LockText: You need 3 stars to unlock this level");
    }

    [Fact]
    public void J11_LevelUnlocksAt3StarsShowsPointsToNextStarOpensThroughLoading()
    {
        // Level 1 has 3 stars, exactly the amount that opens level 2, and 320,000 points.
        StartMenu(true, Progress(1, 3), ("pointsInLevelOne", 320000));
        ToLevelMenu("wait 0.1");
        // The first argument must be exactly the array 0, 1, 2.
        Assert.True(Called("SendFlurryStats", 0, 1, 2));
        Assert.True(MenuOpen("Level2Lock"));
        Run("wait 0.6");
        Assert.True(Find("Level2LockImage").GetComponent<Animation>().isPlaying);
        Assert.Equal(unlocking, Find("Level2Image").GetComponent<Animator>().currentStateHash);
        Run("wait 1.4");
        // 320,000 + 180,000 = 500,000 is level 1's next threshold; level 2 with no points shows
        // 60,000.
        Has("show", "Level1Stars: 3/5", "Level1NextStar: Points to next star:180,000", "PlayLevel2: PLAY",
            "Level2Stars: 0/5", "Level2NextStar: Points to next star:60,000", "Level3LockText: You need 3 stars to unlock this level");
        Has("prefs", "levelTwoUnlocked = 1");
        Run("click PlayLevel2");
        // Zero-based: level 2 is index 1.
        Assert.Equal(1, GeneralSettings.currentLevel);
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void J12_CharacterMenuStarsLeftSkipCloseAndQuitOnBackKey()
    {
        // Stars 5+5+5+5+4+3+3 = 30, so 35 − 30 = 5 are left for world 2; offline, so no server
        // file is read.
        StartMenu(false, Progress(7, 5, 5, 5, 5, 4, 3, 3), ("starsInWorldOne", 30));
        ToLevelMenu("wait 2.2");
        Assert.DoesNotContain(PlayerLoop.Log, l => l.StartsWith("exception"));   // no ads order parsed without the server
        // Only the start of the text is there yet, and Continue stays off until the text is
        // complete.
        Assert.StartsWith("Hel", TextOf("CharacterText"));
        Assert.Contains("Continue is not interactable", Run("click Continue"));
        Run("click Skip");
        Assert.Equal("Hello! You have 5 stars left to unlock the new world! You're very close!", TextOf("CharacterText"));
        Run("click Continue");
        Assert.False(MenuOpen("CharacterMenu"));
        Assert.True(MenuOpen("SettingsBar"));

        // The first Escape goes back to the world menu; the second, on the world menu, opens the
        // character menu with the quit question.
        Commands("key escape", "wait 1.2", "key escape", "click Skip");
        // show lists the open menus in order, ending with the line break.
        Has("show", "menus: WorldMenu CharacterMenu\n");
        Assert.Equal("Do you want to leave this game?", TextOf("CharacterText"));
        Run("click Yes");
        Assert.True(PlayerLoop.QuitRequested);
    }

    [Fact]
    public void J13_RateUsAtFirstUnlockOpensTheStore()
    {
        // Level 2 opens on this start, the first unlock, which is when the rate menu appears.
        StartMenu(true, Progress(1, 3));
        ToLevelMenu("wait 2.2");
        Has("show", "RateThisApp: Rate Hidden Object Messy Kitchen");
        Run("click Rate");
        // Single fails if the click opened no URL or more than one.
        Assert.Equal("https://play.google.com/store/apps/details?id=com.lanredor.hiddenobject", Application.openedUrls.Single());
        // The arguments must be exactly 1, 0.
        Assert.True(Called("SendFlurryRateStats", 1, 0));
        Run("wait 2.2");
        Assert.False(MenuOpen("RateUsMenu"));
        Assert.True(MenuOpen("LevelMenu1"));
        // Rating saves remindMeLater as 0.
        Has("prefs", "remindMeLater = 0");
    }

    [Fact]
    public void J14_MusicAndSoundAreToggledAndKept()
    {
        StartMenu(true);
        Run("wait 0.1");
        // Menu music starts with the scene.
        Assert.True(SoundManager.Instance.soundBackgroundMenu.isPlaying);
        // One click each turns music and sound off.
        Commands("click Start", "wait 1.5", "click Settings", "click Music", "click Sound");
        AssertMusicAndSoundOff();
        Has("prefs", "musicOnOff = 0", "soundOnOff = 0");
        // Music toggles on and then off again, so repeated clicks keep alternating.
        Run("click Music");
        Assert.True(SoundManager.Instance.soundBackgroundMenu.isPlaying);
        Run("click Music");
        Assert.False(SoundManager.Instance.soundBackgroundMenu.isPlaying);

        // Not a clean start: the off settings must come back from prefs.
        Restart(true, false);
        Run("wait 0.1");
        AssertMusicAndSoundOff();
        Assert.False(SoundManager.Instance.soundBackgroundMenu.isPlaying);
    }

    static void AssertMusicAndSoundOff()
    {
        // Throws if the scene has no GameControllerMenu; sprites are compared by reference.
        GameControllerMenu menu = Object.FindObjectOfType<GameControllerMenu>();
        Assert.Same(menu.musicOff.sprite, menu.musicImage.sprite);
        Assert.Same(menu.soundOff.sprite, menu.soundImage.sprite);
    }

    [Fact]
    public void J15_EnglishReloadsTextsAndRetextsMenus()
    {
        StartMenu(true);
        Commands("click Start", "wait 1.5", "click Settings", "click Language", "wait 1.2");
        Assert.Contains("exception", Run("click German"));   // the first commit holds Language_en.json only
        Has("prefs", "choosenLanguage = _de");
        // Both the static text and the button's text are set, so the English click has to replace
        // each.
        LanguageManager.playBtn = "SPIELEN";                  // as if German texts had loaded
        Find("PlayWorld1").GetComponent<Text>().text = "SPIELEN";
        // Empty output: no exception this time.
        Assert.Equal(string.Empty, Run("click English"));
        Assert.Equal("PLAY", LanguageManager.playBtn);
        Has("show", "PlayWorld1: PLAY");
        Has("prefs", "choosenLanguage = _en");
    }

    [Fact]
    public void J16_NativeAdShowsCrossPromoGameAndStoreLinkFromSecondStart()
    {
        StartMenu(true);
        Commands("click Start", "wait 1.5");
        NativeAdClass ad = Find("NativeAd").GetComponent<NativeAdClass>();
        // On the first start no cover picture is set.
        Assert.True(ad.coverImage.sprite == null);

        Restart(true, false);
        Commands("click Start", "wait 1.5");
        ad = Find("NativeAd").GetComponent<NativeAdClass>();
        // IndexOf gives −1 if the cover is none of the cross-promo pictures, which the range check
        // then rejects.
        int game = Array.IndexOf(ad.crossPromoImages, ad.coverImage.sprite);
        Assert.InRange(game, 0, 3);
        // In the same order as crossPromoImages, so the cover's index picks the title.
        string[] titles = { "Hidden Object Garden", "Hidden Object Food", "Hidden Object Castle", "Hidden Object Travel" };
        Has("show", "NativeAdTitle: " + titles[game], "NativeAdPlay: Play Now");
        Assert.False(Find("AdChoices").activeSelf);
        Run("click NativeAdPlay");
        // The store id ends with the game's index plus one, e.g. index 0 gives crosspromo1.
        Assert.Equal("market://details?id=com.lanredor.hiddenobject.crosspromo" + (game + 1) + "&referrer=utm_source%3Dhiddenobject%26utm_campaign%3DNativeCP", Application.openedUrls.Single());
    }

    [Fact]
    public void LockText_StarsMissingOfLevelBefore_3Unlock_BothWorlds()
    {
        // Each pass is a clean install where the first level of each world (One, Six) has the same
        // stars and world 2 is already open.
        for (int stars = 0; stars <= 3; stars++)
        {
            Restart(true, true, ("starsWonLevelOne", stars), ("starsWonLevelSix", stars), ("worldTwoUnlocked", 1));
            ToLevelMenu("wait 0.1");
            string world1 = TextOf("Level2LockText");
            // Choosing English again retexts the open menus, which the asserts below read.
            Commands("click Back", "wait 1.2", "click PlayWorld2", "wait 0.1", "click Settings", "click Language", "click English");
            // Level 2 of each world opens only at 3 stars.
            Assert.Equal(stars == 3, Variables.isLevelUnlocked[1] == 1);
            Assert.Equal(stars == 3, Variables.isWorld2LevelUnlocked[1] == 1);
            if (stars == 3) continue;
            // Worked: 0 stars gives "3 stars", 1 gives "2 stars", 2 gives the singular "1 star".
            string text = "You need " + (stars == 2 ? "1 star" : 3 - stars + " stars") + " to unlock this level";
            Assert.Equal(text, world1);
            Assert.Equal(text, TextOf("Level2LockText"));   // retexted by the language chosen
            Assert.Equal(text, TextOf("W2Level2LockText"));
        }
    }

    [Fact]
    public void At34Stars_World2StaysLocked_CharacterMenuSaysStarsLeftTwiceThenWorldUnlocked()
    {
        // One star short of the 35 that opens world 2.
        StartMenu(true, ("starsInWorldOne", 34));
        // Three seconds covers the time J10's unlock takes, so no unlock is still pending.
        Commands("click Start", "wait 3");
        Assert.True(MenuOpen("World2Lock"));
        Assert.False(MenuOpen("PlayWorld2"));
        CharacterMenu character = Find("CharacterMenu").GetComponent<CharacterMenu>();
        MenuManager menus = Object.FindObjectOfType<MenuManager>();
        // Sets the phase by hand so the loop starts from the same phase each run.
        character.CharacterMenuPhases = Enums.CharacterMenuPhases.SHOW_1;
        string[] said = new string[3];
        for (int i = 0; i < 3; i++)
        {
            // Opens the character menu on top of the world menu without closing it.
            menus.ShowMenuWithoutClosePreviousMenu(Find("CharacterMenu"));
            Commands("wait 0.1", "click Skip");
            said[i] = TextOf("CharacterText");
            Run("click Continue");
            // Expected phases are the enum values 1, 2, 2: the phase stops rising at 2.
            Assert.Equal((Enums.CharacterMenuPhases)Math.Min(i + 1, 2), character.CharacterMenuPhases);
        }
        string left = "Hi! You have 1 star left to unlock the new world! Keep playing!";
        // Both early phases tell of the star still missing; at phase 2 the world 2 text is shown
        // although only 34 stars are held.
        Assert.Equal(new[] { left, left, "Hi! You collected 35 stars and unlocked the new world! Congratulations!" }, said);
        Assert.True(MenuOpen("WorldMenu"));
    }

    [Fact]
    public void RateUs_IsShownOnceAfterLater()
    {
        StartMenu(true, Progress(1, 3));
        // Later closes the rate menu instead of opening the store.
        ToLevelMenu("wait 2.2", "click Later", "wait 1.2");
        Assert.False(MenuOpen("RateUsMenu"));
        Has("prefs", "rateUsOneShown = 1");

        // A second unlock, level 3, on the next start, after the rate menu was shown once.
        Restart(true, false, ("starsWonLevelTwo", 3));
        ToLevelMenu("wait 2.5");
        // Index 2 is level 3.
        Assert.Equal(1, Variables.isLevelUnlocked[2]);
        Assert.False(MenuOpen("RateUsMenu"));
    }

    [Fact]
    public void SavedProgress_ReadBackOnceAtAppStart()
    {
        // The app-start count is 6 before this start.
        StartMenu(true, ("coins", 250), ("starsWonLevelOne", 4), ("pointsInLevelOne", 400000), ("fillAmountForStarsInLevelOne", 0.8f),
            ("levelTwoUnlocked", 1), ("numberOfUnlockedLevelInWorldOne", 2), ("numberOfAppStarts", 6));
        ToLevelMenu("wait 0.1");
        // Next-star text: 500,000 − 400,000 = 100,000, the same threshold J11 reaches from
        // 320,000.
        Has("show", "Coins: 250", "Level1Stars: 4/5", "Level1NextStar: Points to next star:100,000", "PlayLevel2: PLAY");
        Assert.Equal(0.8f, Find("Level1StarsFill").GetComponent<Image>().fillAmount);
        // GetComponentsInChildren includes the parent's own Transform, hence the minus one.
        Assert.Equal(4, Find("Level1BigStars").GetComponentsInChildren<Transform>().Length - 1);
        // No level opened on this start, so no stats call is made.
        Assert.False(Called("SendFlurryStats"));

        Variables.isLoadingFromGame = true;                  // back from a level: the menu again, not a new start
        SceneManager.LoadScene("Menu");
        Run("wait 0.2");
        // The reload from a level does not count as an app start: 6 saved plus this start gives 7.
        Assert.Equal(7, GeneralSettings.numberOfAppStarts);
        Assert.True(MenuOpen("LevelMenu1"));
    }

    [Fact]
    public void SavedProgress_UnlocksTheMenusSaveAreReadBack()
    {
        // World 2's ten level suffixes in index order.
        string[] worldTwo = { "Six", "SixTA", "Seven", "SevenTA", "Eight", "EightTA", "Nine", "NineTA", "Ten", "TenTA" };
        // Offline; every level of both worlds at 3 stars plus the 35 stars that open world 2.
        StartMenu(false, names.Concat(worldTwo).Select(n => ("starsWonLevel" + n, (object)3)).Append(("starsInWorldOne", 35)).ToArray());
        // Each level menu is opened once so its unlocks run and are saved before the restart.
        Commands("click Start", "wait 3", "click PlayWorld1", "wait 0.1", "click Back", "wait 1.2", "click PlayWorld2", "wait 0.1");

        Restart(false, false);
        Assert.Equal(new[] { 1, 1 }, Variables.isWorldUnlocked);
        Assert.All(Variables.isLevelUnlocked, unlocked => Assert.Equal(1, unlocked));
        Assert.All(Variables.isWorld2LevelUnlocked, unlocked => Assert.Equal(1, unlocked));
        // Nine and ten unlocked levels, each world's full count.
        Assert.Equal(new[] { 9, 10 }, new[] { GeneralSettings.numberOfUnlockedLevelInWorldOne, GeneralSettings.numberOfUnlockedLevelInWorldTwo });
    }
}
