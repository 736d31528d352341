/*
 * Runs the menu scene. On the app's first start it loads settings, counts starts in PlayerPrefs
 * and begins fetching the versions file, then the cross promo JSON and bundle. On each start it
 * fills every text in the current language, sets the music and sound icons, plays menu music and
 * waits for the bundle to show one promoted game on the logo. Menu changes go through MenuManager:
 * ShowMenu replaces the open menus, and ShowMenuWithoutClosePreviousMenu stacks a dialog over the
 * current one. Escape walks back from a level menu to the worlds menu, and from there opens the
 * quit dialog. The button handlers switch menus, change language and toggle music and sound.
 */
using System.Collections;
using System.Collections.Generic;
using Facebook.MiniJSON;
using UnityEngine;
using UnityEngine.UI;

//kontroler scene "Menu": pokretanje aplikacije, prelazi izmedju menija, jezik, muzika i zvuk
public class GameControllerMenu : MonoBehaviour
{
    public MenuManager menuManager;
    public MenusInMenuScene menus;

    // Text holders
    public Logo logo;
    public MenuSettingsTexts menuSettingsTexts;
    public WorldsTexts worldsTexts;
    public LevelsTexts levelsTexts;
    public VideoForCoinsElements videoForCoinsElements;

    // Cross promo: one game on the logo, every game in the menu at quitting (from the cross promo JSON and bundle)
    public StartCrossPromo startCrossPromo;
    public ExitCrossPromo exitCrossPromo;
    /// <summary>
    /// Store ids are kept by position in the JSON's list, so exit slot i and OpenCrossPromoGame(i)
    /// refer to the same game; the array is null until ShowCrossPromo has read the list.
    /// </summary>
    private string[] crossPromoGameIds;
    private int startCrossPromoGame;
    /// <summary>
    /// Hashed once for the full state path that Play takes.
    /// </summary>
    static readonly int showCrossPromoStateHash = Animator.StringToHash("Base Layer.ShowCrossPromo");

    // Level menus of both worlds
    public GameControllerMainMenu mainMenuScript;
    public GameControllerMainMenu2 mainMenu2Script;

    // Settings images
    public Image musicImage;
    public Image soundImage;
    /// <summary>
    /// Only their sprites are used, as the on and off pictures for the two images.
    /// </summary>
    public SpriteRenderer musicOn, musicOff, soundOn, soundOff;

    void Awake()
    {
        // First start of the app (not back from a game)
        if (!GeneralSettings.settingsLoaded)
        {
            GeneralSettings.Load();

            GeneralSettings.numberOfAppStarts++;
            GeneralSettings.numberOfStarts++;
            PlayerPrefs.SetInt("numberOfAppStarts", GeneralSettings.numberOfAppStarts);
            PlayerPrefs.SetInt("numberOfStarts", GeneralSettings.numberOfStarts);
            // Saved at once, so the counts persist even if the app is killed rather than quit.
            PlayerPrefs.Save();

            // Started on AssetsController's object rather than this one, so the download chain is
            // tied to that object's life and not to this menu controller's.
            AssetsController.Instance.StartCoroutine(CheckVersionsAndCrossPromo());
            BannerAndInterstital.Instance.SendNotificationToUser(GeneralSettings.numberOfStarts);
        }
    }

    void Start()
    {
        SetTexts();
        musicImage.sprite = SoundManager.Instance.musicOnOff == 1 ? musicOn.sprite : musicOff.sprite;
        soundImage.sprite = SoundManager.Instance.soundOnOff == 1 ? soundOn.sprite : soundOff.sprite;
        SoundManager.Instance.BackgroundMenuMusicPlay();
        StartCoroutine(ShowCrossPromo());

        // Cleared before the level menu is shown, so only this one load of the scene opens it.
        if (Variables.isLoadingFromGame)
        {
            Variables.isLoadingFromGame = false;
            ShowMainMenu();
        }
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape does nothing when any other menu is current, for example while a dialog is
            // stacked on top.
            if (menuManager.CurrentMenu.gameObject == menus.levelMenu_1 || menuManager.CurrentMenu.gameObject == menus.levelMenu_2)
            {
                ShowWorldMenu();
            }
            else if (menuManager.CurrentMenu.gameObject == menus.worldMenu)
            {
                // Quit dialog
                BannerAndInterstital.Instance.exitButtonClickedYes = true;
                // The phase is set before the menu is shown, and the dialog is stacked over the
                // worlds menu, so MenuManager.CloseMenu makes the worlds menu current again.
                menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases = Enums.CharacterMenuPhases.SHOW_4;
                menuManager.DisableObject(menus.settingsSubMenu);
                menuManager.ShowMenuWithoutClosePreviousMenu(menus.characterMenu);
            }
        }
    }

    // Versions file, then the cross promo JSON and bundle
    IEnumerator CheckVersionsAndCrossPromo()
    {
        WWW www = new WWW(GeneralSettings.versionsURL);
        // Yields until the download finishes, with or without an error; on an error nothing else
        // below runs.
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            ReadVersions(www.text);
            GeneralSettings.versionsFileDownloaded = true;

            // Each CheckAsset starts only after GetCheckingDone reports that the previous check
            // has finished, so the JSON comes before the bundle.
            while (!AssetsController.Instance.GetCheckingDone())
            {
                yield return null;
            }
            AssetsController.Instance.StartCoroutine(AssetsController.Instance.CheckAsset(false, Enums.TypeOfFilesForDownload.CROSSPROMO_JSON, 0));

            while (!AssetsController.Instance.GetCheckingDone())
            {
                yield return null;
            }
            AssetsController.Instance.StartCoroutine(AssetsController.Instance.CheckAsset(true, Enums.TypeOfFilesForDownload.CROSSPROMO_AB, 0));
        }
        // Reached on both paths, so the request is released either way.
        www.Dispose();
    }

    // Once the bundle is loaded: the games of the cross promo JSON ("GAMES": name, store id, picture in the bundle)
    IEnumerator ShowCrossPromo()
    {
        // Polled every frame with no limit; while no bundle loads, the logo's promo objects stay
        // as the scene left them.
        while (AssetsController.Instance.getAssetBundle() == null)
        {
            yield return null;
        }
        AssetBundle bundle = AssetsController.Instance.getAssetBundle();
        // The as cast yields null for a JSON that is not an object, and that case, like a missing
        // GAMES key, ends the coroutine with nothing shown.
        Dictionary<string, object> json = Json.Deserialize(AssetsController.Instance.GetJSONFileAsString(Enums.TypeOfFilesForDownload.CROSSPROMO_JSON)) as Dictionary<string, object>;
        object value;
        if (json == null || !json.TryGetValue("GAMES", out value))
            yield break;

        // Each entry must be an object with string image, id and name values; otherwise a cast or
        // key lookup throws and the coroutine stops.
        List<object> games = (List<object>)value;
        crossPromoGameIds = new string[games.Count];
        // The integer Range excludes its top value: with 4 games the pick is 0 to 3.
        startCrossPromoGame = Random.Range(0, games.Count);
        for (int i = 0; i < games.Count; i++)
        {
            Dictionary<string, object> game = (Dictionary<string, object>)games[i];
            Texture2D picture = bundle.LoadAsset<Texture2D>((string)game["image"]);
            crossPromoGameIds[i] = (string)game["id"];
            if (i == startCrossPromoGame)
            {
                startCrossPromo.appImage.texture = picture;
                startCrossPromo.appNameText.text = (string)game["name"];
            }
            // Games past the exit menu's slots keep only their ids.
            if (i < exitCrossPromo.appImage.Length)
            {
                exitCrossPromo.appImage[i].texture = picture;
                exitCrossPromo.appNameText[i].text = (string)game["name"];
            }
        }
        // The promo objects are shown only after the pictures and names are in place, and the
        // animator then plays the show state from normalized time 0.
        foreach (GameObject crossPromoObject in startCrossPromo.crossPromoObjects)
            crossPromoObject.SetActive(true);
        startCrossPromo.crossPromoAnimator.Play(showCrossPromoStateHash, -1, 0f);
    }

    // Store page of a cross promo game
    public void OpenCrossPromoGame(int game)
    {
        // The index points into crossPromoGameIds; the id and the call's source tag build the
        // store link.
        Application.OpenURL(NativeAdClass.StoreURL(crossPromoGameIds[game], "MenuCP"));
    }

    // The logo's cross promo button
    public void OpenStartCrossPromoGame()
    {
        OpenCrossPromoGame(startCrossPromoGame);
    }

    // The new games at quitting (the character menu's Yes, with the cross promo bundle)
    public void ShowCrossPromoMenu()
    {
        menuManager.ShowMenu(menus.crosPromoMenu);
    }

    // Lines "name=version" of the versions file
    void ReadVersions(string versions)
    {
        foreach (string line in versions.Split('\n'))
        {
            string[] pair = line.Trim().Split('=');
            // Splitting on '=' keeps only lines with exactly one '=' and a non-empty value; Trim
            // also drops a '\r' left by CRLF line ends.
            if (pair.Length != 2 || pair[1].Length == 0)
                continue;

            // Names not listed here are ignored.
            switch (pair[0])
            {
                case "json":
                    // Only the first character of the value is kept: json=12 keeps the 1.
                    GeneralSettings.jsonVersionFromNet = pair[1][0];
                    break;
                case "crossPromo":
                    GeneralSettings.crossPromoVersionFromNet = pair[1][0];
                    break;
                case "crossPromoJSON":
                    GeneralSettings.crossPromoJSONVersionFromNet = pair[1][0];
                    break;
                case "scenes":
                    GeneralSettings.scenesVersionFromNet = pair[1][0];
                    break;
            }
        }
    }

    void SetTexts()
    {
        logo.hiddenObjectText.text = LanguageManager.hiddenObject;
        logo.gameText.text = LanguageManager.messyKitchen;
        logo.startButton.text = LanguageManager.startButton;
        logo.freeSimilarGames.text = LanguageManager.freeSimilarGames;
        logo.logInFacebookText.text = LanguageManager.loginWithFacebook;

        menuSettingsTexts.lngEnglish.text = LanguageManager.lngEnglish;
        menuSettingsTexts.lngFrench.text = LanguageManager.lngFrench;
        menuSettingsTexts.lngGerman.text = LanguageManager.lngGerman;
        menuSettingsTexts.lngRussian.text = LanguageManager.lngRussian;
        menuSettingsTexts.lngItalian.text = LanguageManager.lngItalian;
        menuSettingsTexts.lngSpanish.text = LanguageManager.lngSpanish;
        menuSettingsTexts.lngPortuguese.text = LanguageManager.lngPortuguese;
        menuSettingsTexts.lngTurkish.text = LanguageManager.lngTurkish;
        menuSettingsTexts.lngPolish.text = LanguageManager.lngPolish;
        menuSettingsTexts.lngSerbian.text = LanguageManager.lngSerbian;
        menuSettingsTexts.lngChinese.text = LanguageManager.lngChinese;
        menuSettingsTexts.lngDanish.text = LanguageManager.lngDanish;
        menuSettingsTexts.lngDutch.text = LanguageManager.lngDutch;
        menuSettingsTexts.lngFinnish.text = LanguageManager.lngFinnish;
        menuSettingsTexts.lngGreek.text = LanguageManager.lngGreek;
        menuSettingsTexts.lngIndonesian.text = LanguageManager.lngIndonesian;
        menuSettingsTexts.lngJapanese.text = LanguageManager.lngJapanese;
        menuSettingsTexts.lngKorean.text = LanguageManager.lngKorean;
        menuSettingsTexts.lngNorwegian.text = LanguageManager.lngNorwegian;
        menuSettingsTexts.lngSwedish.text = LanguageManager.lngSwedish;
        menuSettingsTexts.lngThai.text = LanguageManager.lngThai;
        menuSettingsTexts.lngVietnamese.text = LanguageManager.lngVietnamese;
        menuSettingsTexts.lngMalay.text = LanguageManager.lngMalay;
        menuSettingsTexts.selectYourLanguage.text = LanguageManager.selectYourLanguage;
        menuSettingsTexts.settings.text = LanguageManager.settings;
        menuSettingsTexts.languageBtn.text = LanguageManager.languageBtn;
        menuSettingsTexts.quitYes.text = LanguageManager.quitYes;
        menuSettingsTexts.quitNo.text = LanguageManager.quitNo;
        menuSettingsTexts.rateThisApp.text = LanguageManager.rateThisApp;
        menuSettingsTexts.rateBtn.text = LanguageManager.rateBtn;
        menuSettingsTexts.remindLater.text = LanguageManager.remindLater;
        menuSettingsTexts.thanksForRating.text = LanguageManager.thanksForRating;
        menuSettingsTexts.settingsFacebookLogInOut.text = LanguageManager.settingsFacebookLogIn;
        menuSettingsTexts.wiFiNetworkText.text = LanguageManager.wiFiNetworkText;
        menuSettingsTexts.wifiNetworkBtn.text = LanguageManager.wifiNetworkBtn;
        menuSettingsTexts.facebookShare.text = LanguageManager.share;
        menuSettingsTexts.facebookLike.text = LanguageManager.like;
        menuSettingsTexts.facebookLoggedInText.text = LanguageManager.successLogInText;
        menuSettingsTexts.moreSimilarGamesText.text = LanguageManager.freeSimilarGames;

        // These loops fill however many slots the holders have, so adding a lock or play text
        // needs no change here.
        for (int i = 0; i < worldsTexts.lockTexts.Length; i++)
            worldsTexts.lockTexts[i].text = LanguageManager.unlockNextWorld;
        for (int i = 0; i < worldsTexts.playButtons.Length; i++)
            worldsTexts.playButtons[i].text = LanguageManager.playBtn;
        for (int i = 0; i < levelsTexts.lockTexts.Length; i++)
            levelsTexts.lockTexts[i].text = LanguageManager.locked;
        for (int i = 0; i < levelsTexts.playButtons.Length; i++)
            levelsTexts.playButtons[i].text = LanguageManager.playBtn;

        videoForCoinsElements.videoTitle.text = LanguageManager.videoTitle;
        // The video dialog reuses the quit dialog's yes and no words.
        videoForCoinsElements.videoYes.text = LanguageManager.quitYes;
        videoForCoinsElements.videoNo.text = LanguageManager.quitNo;

        // Called last, so it covers every text set above.
        HelperClass.AdjustThaiLanguageForAllTextComponents();
    }

    // The current world's level menu with the settings bar
    public void ShowMainMenu()
    {
        Variables.settingsLevels = true;
        Variables.settingsWorlds = false;
        // World 0 picks the first level menu and any other value picks the second; ShowMenu also
        // closes any dialogs stacked under the current menu.
        menuManager.ShowMenu(GeneralSettings.currentWorld == 0 ? menus.levelMenu_1 : menus.levelMenu_2);
        // The settings bar is enabled separately because Escape's quit dialog disables it.
        menuManager.EnableObject(menus.settingsSubMenu);
        menus.settingsSubMenu.GetComponent<SettingsCoinsSubMenu>().backButton.SetActive(true);
    }

    // The worlds menu with the settings bar (start button, back button)
    public void ShowWorldMenu()
    {
        Variables.settingsWorlds = true;
        Variables.settingsLevels = false;
        menuManager.ShowMenu(menus.worldMenu);
        menuManager.EnableObject(menus.settingsSubMenu);
        // Here the back button is removed through SettingsCoinsSubMenu, whereas ShowMainMenu only
        // activates it.
        menus.settingsSubMenu.GetComponent<SettingsCoinsSubMenu>().RemoveBackButton();
        SoundManager.Instance.SoundClickPlay();
    }

    // The rate us dialog over the current menu
    public void ShowRateUsMenu()
    {
        menuManager.ShowMenuWithoutClosePreviousMenu(menus.rateUsMenu);
    }

    // World play buttons
    public void PlayWorld(int world)
    {
        // Set before ShowMainMenu, which picks the level menu by currentWorld.
        GeneralSettings.currentWorld = world;
        SoundManager.Instance.SoundClickPlay();
        ShowMainMenu();
    }

    // Language buttons ("_en", "_de", ...)
    public void ChangeLanguage(string languageCode)
    {
        LanguageManager.choosenLanguage = languageCode;
        // Saved at once, so the choice survives a restart.
        PlayerPrefs.SetString("choosenLanguage", languageCode);
        PlayerPrefs.Save();

        // RefreshJSON comes before SetTexts and the level menus' text methods, so that they read
        // the new language's strings.
        LanguageManager.RefreshJSON();
        SetTexts();
        mainMenuScript.SetUnlockNextLevelText();
        mainMenuScript.SetPointsToNextStars();
        mainMenu2Script.SetUnlockNextLevelText();
        mainMenu2Script.SetPointsToNextStars();
        FontManager.Instance.ChangeFontForThai();

        SoundManager.Instance.SoundClickPlay();
    }

    public void ToggleMusic()
    {
        SoundManager.Instance.ToggleMusic(musicImage, musicOn, musicOff);
        // Called after the toggle, so it sees the new music setting.
        SoundManager.Instance.BackgroundMenuMusicPlay();
        PlayerPrefs.Save();
    }

    public void ToggleSound()
    {
        SoundManager.Instance.ToggleSound(soundImage, soundOn, soundOff);
        PlayerPrefs.Save();
    }
}
