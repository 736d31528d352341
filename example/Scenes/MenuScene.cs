// The scene "Menu" (the host's first scene): the singletons, GameControllerMenu with its text holders, the
// MenuManager, the logo (with the cross promo button), the worlds menu (with the native ad panel), both worlds' level
// menus, the settings bar, settings, language, character, rate-us, video-for-coins and cross promo menus, wired as
// the inspector wires them.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using static SceneKit;

/// <summary>
/// Build creates GameControllerMenu and the MenuManager first. It then builds each menu and writes
/// its parts straight into gc, gc.menus, gc.menuSettingsTexts and the menu scripts. Every field
/// therefore points at an object that already exists, and each button binds to a method of an
/// object built earlier in the same pass.
/// </summary>
public static class MenuScene
{
    // The language buttons, in MenuSettingsTexts' order, with the codes LanguageManager.Awake sets.
    public static readonly string[] Languages = { "English", "French", "German", "Russian", "Italian", "Spanish",
        "Portuguese", "Turkish", "Polish", "Serbian", "Chinese", "Danish", "Dutch", "Finnish", "Greek", "Indonesian",
        "Japanese", "Korean", "Norwegian", "Swedish", "Thai", "Vietnamese", "Malay" };
    /// <summary>
    /// This array runs parallel to Languages, 23 entries each. Button i calls
    /// ChangeLanguage(LanguageCodes[i]), so "Chinese" at index 10 sends "_zh". The lngX fields
    /// below are also filled by index, so both arrays and those assignments must keep one order.
    /// </summary>
    public static readonly string[] LanguageCodes = { "_en", "_fr", "_de", "_ru", "_it", "_es", "_pt", "_tr", "_pl",
        "_sr", "_zh", "_da", "_nl", "_fi", "_el", "_id", "_ja", "_ko", "_no", "_sv", "_th", "_vi", "_ms" };

    public static void Build()
    {
        Singletons.Add();
        MainCamera();

        // First: its Awake reads the saved progress on the app's first start.
        GameControllerMenu gc = Obj("GameControllerMenu").AddComponent<GameControllerMenu>();
        // This one MenuManager is shared by gc, the world and level menu scripts, the bar and menu
        // buttons, the character menu and rate-us.
        MenuManager mm = Obj("MenuManager").AddComponent<MenuManager>();
        gc.menuManager = mm;
        // menus is filled field by field as each menu below is built. The worlds script gets its
        // own MenusInWorlds, which is linked to settings later.
        MenusInMenuScene menus = gc.menus = new MenusInMenuScene();
        GameObject canvas = Obj("Canvas");
        canvas.AddComponent<Canvas>();

        // Logo with its animation (sound events) and the start button
        GameObject logo = menus.logo = Menu("Logo", canvas, true);
        // The logo is the only menu built with true, and it starts as CurrentMenu.
        mm.CurrentMenu = logo.GetComponent<Menu>();
        GameObject logoAnim = Obj("LogoAnimation", logo);
        logoAnim.AddComponent<LogoAnimationAnimEvent>();
        // A 2 s clip with sound events at 0.2 s, 1 s and 1.8 s.
        Anim(logoAnim, "LogoAnimation", 2f, ("LogoSound", 0.2f), ("EyeBlinkSound", 1f), ("ShowStartButtonSound", 1.8f));
        // The logo's cross promo button (a downloaded game), its animation with the sound event
        GameObject crossPromoButton = Button("CrossPromoButton", logo, gc.OpenStartCrossPromoGame).gameObject;
        // The cross promo button starts inactive. Its Animator's one event, ShowMenuAnimationSound
        // at 0.3 s, is added to the events list by hand.
        crossPromoButton.SetActive(false);
        crossPromoButton.AddComponent<CrossPromotionAnimEvent>();
        Animator crossPromoAnimator = crossPromoButton.AddComponent<Animator>();
        crossPromoAnimator.events.Add(new AnimationEvent { functionName = "ShowMenuAnimationSound", time = 0.3f });
        gc.startCrossPromo = new StartCrossPromo
        {
            appImage = Obj("CrossPromoImage", crossPromoButton).AddComponent<RawImage>(),
            appNameText = Text("CrossPromoName", crossPromoButton),
            crossPromoObjects = new[] { crossPromoButton },
            crossPromoAnimator = crossPromoAnimator
        };
        // The logo texts come from several objects: HiddenObject and GameName from the logo
        // animation, the Start button's own Text, and FreeSimilarGames from the cross promo
        // button. LogInFacebook sits on an inactive FacebookButton.
        gc.logo = new Logo
        {
            hiddenObjectText = Text("HiddenObject", logoAnim),
            gameText = Text("GameName", logoAnim),
            startButton = Label(Button("Start", logo, gc.ShowWorldMenu)),
            freeSimilarGames = Text("FreeSimilarGames", crossPromoButton),
            logInFacebookText = Text("LogInFacebook", Obj("FacebookButton", logo, null, false))   // Facebook not rebuilt
        };

        // The worlds script is returned so that the settings menu and bar, built further down, can
        // be set on worlds.menus.
        GameControllerWorlds worlds = BuildWorldMenu(gc, mm, canvas);
        gc.levelsTexts = new LevelsTexts();
        // Both level menus append to these three lists, world 1 first. plays and points get 9 + 10
        // = 19 Texts each; lockTexts gets 8 + 9 = 17, because only levels 2 onward have a lock.
        // Swapping the two calls would reorder every array made from the lists.
        var lockTexts = new List<Text>(); var points = new List<Text>(); var plays = new List<Text>();
        gc.mainMenuScript = BuildLevelMenu1(gc, mm, canvas, lockTexts, points, plays);
        gc.mainMenu2Script = BuildLevelMenu2(mm, canvas, menus, lockTexts, points, plays);
        gc.levelsTexts.lockTexts = lockTexts.ToArray();
        gc.levelsTexts.pointsToNextStars = points.ToArray();
        gc.levelsTexts.playButtons = plays.ToArray();

        // Settings bar over the worlds and level menus: coins, back (level menus only), settings, coins by video
        GameObject bar = menus.settingsSubMenu = Obj("SettingsBar", canvas, null, false);
        SettingsCoinsSubMenu barScript = bar.AddComponent<SettingsCoinsSubMenu>();
        barScript.coinsText = Text("Coins", bar);
        barScript.backButton = Button("Back", bar, gc.ShowWorldMenu).gameObject;

        // Settings: music, sound, language
        GameObject settings = menus.settings = Menu("SettingsMenu", canvas);
        MenuSettingsTexts st = gc.menuSettingsTexts = new MenuSettingsTexts();
        st.settings = Text("SettingsTitle", settings);
        // The Image is added to the button's own object, so the icon and the click share one
        // GameObject.
        gc.musicImage = Button("Music", settings, gc.ToggleMusic).gameObject.AddComponent<Image>();
        gc.soundImage = Button("Sound", settings, gc.ToggleSound).gameObject.AddComponent<Image>();
        // The four on/off SpriteRenderers hang under an inactive holder. gc receives them as
        // musicOn, musicOff, soundOn and soundOff.
        GameObject sprites = Obj("MusicSoundSprites", settings, null, false);
        gc.musicOn = SpriteHolder("MusicOn", sprites); gc.musicOff = SpriteHolder("MusicOff", sprites);
        gc.soundOn = SpriteHolder("SoundOn", sprites); gc.soundOff = SpriteHolder("SoundOff", sprites);
        GameObject facebook = Obj("Facebook", settings, null, false);                          // Facebook not rebuilt
        st.settingsFacebookLogInOut = Text("FacebookLogInOut", facebook);
        st.facebookShare = Text("FacebookShare", facebook);
        st.facebookLike = Text("FacebookLike", facebook);
        worlds.menus.settings = settings;
        worlds.menus.settingsSubMenu = bar;
        // Closing uses CloseMenu. Opening from the bar goes through
        // ShowMenuWithoutClosePreviousMenu, the same call used below for the language and video
        // menus.
        Button("CloseSettings", settings, () => mm.CloseMenu(settings));
        Button("Settings", bar, () => mm.ShowMenuWithoutClosePreviousMenu(settings));

        // Language: a button a language
        GameObject language = menus.language = Menu("LanguageMenu", canvas);
        // The Language button sits on the settings menu but opens the language menu, so language
        // is created just before it.
        st.languageBtn = Label(Button("Language", settings, () => mm.ShowMenuWithoutClosePreviousMenu(language)));
        st.selectYourLanguage = Text("SelectYourLanguage", language);
        Text[] lng = new Text[Languages.Length];
        for (int i = 0; i < Languages.Length; i++)
        {
            // Each lambda captures its own code. Capturing the for variable i would make every
            // button read LanguageCodes[23], past the end.
            string code = LanguageCodes[i];
            lng[i] = Label(Button(Languages[i], language, () => gc.ChangeLanguage(code)));
        }
        // Same index order as Languages: lng[0] is English and lng[22] is Malay.
        st.lngEnglish = lng[0]; st.lngFrench = lng[1]; st.lngGerman = lng[2]; st.lngRussian = lng[3]; st.lngItalian = lng[4];
        st.lngSpanish = lng[5]; st.lngPortuguese = lng[6]; st.lngTurkish = lng[7]; st.lngPolish = lng[8]; st.lngSerbian = lng[9];
        st.lngChinese = lng[10]; st.lngDanish = lng[11]; st.lngDutch = lng[12]; st.lngFinnish = lng[13]; st.lngGreek = lng[14];
        st.lngIndonesian = lng[15]; st.lngJapanese = lng[16]; st.lngKorean = lng[17]; st.lngNorwegian = lng[18];
        st.lngSwedish = lng[19]; st.lngThai = lng[20]; st.lngVietnamese = lng[21]; st.lngMalay = lng[22];
        Button("CloseLanguage", language, () => mm.CloseMenu(language));

        // Character menu: stars-left and world-unlocked messages, the quit dialog
        GameObject black = Obj("BlackBackground", canvas, null, false);
        GameObject character = menus.characterMenu = Menu("CharacterMenu", canvas);
        CharacterMenu cm = character.AddComponent<CharacterMenu>();
        cm.menuManager = mm;
        cm.gameControllerMenu = gc;
        cm.blackBackground = black;
        cm.frameText = Text("CharacterText", character);
        cm.nextStepInTutorialButton = Button("Continue", character, cm.CloseCharacterMenu);
        cm.skipText = Button("Skip", character, cm.SkipText).gameObject;
        // Label adds a Text to the Skip button's object, and its text comes from
        // LanguageManager.skipText.
        Label(cm.skipText.GetComponent<Button>()).text = LanguageManager.skipText;
        cm.TapToContinueText = Text("TapToContinue", character, LanguageManager.tapToContinueText).gameObject;
        cm.yesNoButtons = Obj("YesNo", character, null, false);
        // QuitGameButton gets 1 for Yes and 0 for No. Both labels also go into the settings texts.
        st.quitYes = Label(Button("Yes", cm.yesNoButtons, () => cm.QuitGameButton(1)));
        st.quitNo = Label(Button("No", cm.yesNoButtons, () => cm.QuitGameButton(0)));
        cm.magicParticle = Obj("MagicParticle", character).AddComponent<ParticleSystem>();

        // Rate us: rate (store page, thank-you animation), later, exit
        GameObject rate = menus.rateUsMenu = Menu("RateUsMenu", canvas);
        RateUs rateUs = rate.AddComponent<RateUs>();
        rateUs.gameControllerMenu = gc;
        rateUs.menuManagerScript = mm;
        st.rateThisApp = Text("RateThisApp", rate);
        st.rateBtn = Label(Button("Rate", rate, rateUs.RateUsButton));
        st.remindLater = Label(Button("Later", rate, rateUs.RemindMeLater));
        Button("ExitRateUs", rate, rateUs.ClickOnExitRateUs);
        GameObject thanks = Obj("ThankYou", rate);
        rateUs.thankYouAnimation = thanks.AddComponent<Animator>();
        st.thanksForRating = Text("ThanksForRating", thanks);

        // Video for coins (from the settings bar's coins button); the reward's "Coins Win" animation
        GameObject video = menus.videoForCoinsMenu = Menu("VideoForCoinsMenu", canvas);
        // Yes gets two actions, closing the video menu and asking BannerAndInterstital.Instance to
        // show a video. No gets only the close.
        gc.videoForCoinsElements = new VideoForCoinsElements
        {
            videoTitle = Text("VideoTitle", video),
            videoYes = Label(Button("VideoYes", video, () => mm.CloseMenu(video), () => BannerAndInterstital.Instance.ShowVideo())),
            videoNo = Label(Button("VideoNo", video, () => mm.CloseMenu(video)))
        };
        Button("GetCoins", bar, () => mm.ShowMenuWithoutClosePreviousMenu(video));
        // The same Coins Win / AnimationHolder shape, an Animator plus a Text, as in the level
        // scenes.
        GameObject coinsWin = Obj("AnimationHolder", Obj("Coins Win", canvas));
        coinsWin.AddComponent<Animator>();
        Text("Text", coinsWin);

        // The new games at quitting: a button a game (picture, name), and the close back to the worlds menu
        GameObject crossPromo = menus.crosPromoMenu = Menu("CrossPromoMenu", canvas);
        st.moreSimilarGamesText = Text("MoreSimilarGames", crossPromo);
        // Four slots, filled by the loop below. Button CrossPromoGame1 fills slot 0 and calls
        // OpenCrossPromoGame(0), and so on through 4.
        gc.exitCrossPromo = new ExitCrossPromo { appImage = new RawImage[4], appNameText = new Text[4] };
        for (int i = 0; i < 4; i++)
        {
            // A local copy, so each button's lambda keeps its own index rather than the final
            // value of i.
            int game = i;
            GameObject button = Button("CrossPromoGame" + (i + 1), crossPromo, () => gc.OpenCrossPromoGame(game)).gameObject;
            gc.exitCrossPromo.appImage[i] = button.AddComponent<RawImage>();
            gc.exitCrossPromo.appNameText[i] = Text("CrossPromoGame" + (i + 1) + "Name", button);
        }
        Button("CloseCrossPromo", crossPromo, gc.ShowWorldMenu);

        // Menus of services not rebuilt here (Wi-Fi prompt, Facebook log-in): texts only
        GameObject wifi = menus.turnWiFiOnMenu = Menu("WiFiMenu", canvas);
        st.wiFiNetworkText = Text("WiFiText", wifi);
        st.wifiNetworkBtn = Text("WiFiButton", wifi);
        // One line builds LogInMenu, stores it in menus.successLogInMenu and puts its LoggedInText
        // into the settings texts.
        st.facebookLoggedInText = Text("LoggedInText", menus.successLogInMenu = Menu("LogInMenu", canvas));
    }

    // Worlds menu: both worlds (world 2 locked below 35 stars), stars per world, the native ad panel
    static GameControllerWorlds BuildWorldMenu(GameControllerMenu gc, MenuManager mm, GameObject canvas)
    {
        // The world menu is stored in gc.menus and gets its script. Both worlds sit under one
        // Worlds object whose RectTransform the script receives as scrollTransform.
        GameObject worldMenu = gc.menus.worldMenu = Menu("WorldMenu", canvas);
        GameControllerWorlds worlds = worldMenu.AddComponent<GameControllerWorlds>();
        worlds.menuManagerScript = mm;
        GameObject scroll = Obj("Worlds", worldMenu);
        worlds.scrollTransform = scroll.AddComponent<RectTransform>();
        worlds.menus = new MenusInWorlds { worldMenu = worldMenu };
        worlds.worlds = new GameObject[2];
        for (int w = 0; w < 2; w++)
        {
            worlds.worlds[w] = Obj("World" + (w + 1), scroll);
            // Worlds are 800 apart: World1 at x = 0, World2 at x = 800.
            worlds.worlds[w].AddComponent<RectTransform>().anchoredPosition = new Vector2(w * 800f, 0f);
        }
        // plays keeps world order. Slot 1 stays null until PlayWorld2's label is made below.
        Text[] plays = { Label(Button("PlayWorld1", worlds.worlds[0], () => gc.PlayWorld(0))), null };
        GameObject w2 = worlds.worlds[1];
        // Only world 2 gets an image animator, stars card, play button, lock and lock animation.
        // Each of those arrays has one entry, and its index 0 means world 2.
        worlds.imageAnimator = new[] { Obj("World2Image", w2).AddComponent<Animator>() };
        GameObject card = Obj("World2StarsCard", w2, null, false);
        worlds.starsCard = new[] { card };
        // World 1's stars text sits on the world itself; world 2's sits on its inactive stars
        // card.
        worlds.starsInWorlds = new StarsInWorlds { worldOneStars = Text("World1Stars", worlds.worlds[0]), worldTwoStars = Text("World2Stars", card) };
        Button play2 = Button("PlayWorld2", w2, () => gc.PlayWorld(1));
        // PlayWorld2 starts hidden, though its label still goes into the worlds texts.
        play2.gameObject.SetActive(false);
        plays[1] = Label(play2);
        worlds.playButtons = new[] { play2.gameObject };
        GameObject lockInfo = Obj("World2Lock", w2);
        worlds.lockInfo = new[] { lockInfo };
        // The 1.3 s UnlockWorld clip is on the lock object, and the next line keeps it from
        // playing on its own.
        worlds.lockAnimation = new[] { Anim(lockInfo, "UnlockWorld", 1.3f) };
        lockInfo.GetComponent<Animation>().playAutomatically = false;
        gc.worldsTexts = new WorldsTexts { lockTexts = new[] { Text("World2LockText", lockInfo) }, playButtons = plays };

        // Native ad panel: the ad when one has loaded, else a cross-promo game with its store link
        GameObject panel = Obj("NativeAd", worldMenu);
        NativeAdClass ad = panel.AddComponent<NativeAdClass>();
        // AdChoices must stay the panel's child(0).child(0). NativeAdFrame is created before the
        // image, title and button, so it is child 0.
        Obj("AdChoices", Obj("NativeAdFrame", panel), null, false);   // child(0).child(0): the ad's own mark
        ad.coverImage = Image("NativeAdImage", panel);
        ad.title = Text("NativeAdTitle", panel);
        ad.callToActionButton = Button("NativeAdPlay", panel);
        ad.callToAction = Label(ad.callToActionButton);
        ad.crossPromoImages = new Sprite[4];
        // Four sprites named CrossPromoGame1 to CrossPromoGame4, the same names as the exit cross
        // promo buttons.
        for (int i = 0; i < 4; i++) ad.crossPromoImages[i] = new Sprite("CrossPromoGame" + (i + 1));
        return worlds;
    }

    // The parts of one world's level menu (GameControllerMainMenu / GameControllerMainMenu2 fields)
    class LevelMenu
    {
        public GameObject menu;
        public HorizontalScrollSnap snap;
        public RectTransform scroll;
        public Text[] points, lockTexts, stars;
        public Image[] fills;
        /// <summary>
        /// Arrays for every level have count entries. Those for locked levels only (lockTexts,
        /// starsCards, nextStarCards, playButtons, locks) have count - 1, with level n at index n -
        /// 2.
        /// </summary>
        public GameObject[] bigStars, levels, starsCards, nextStarCards, playButtons, locks;
    }

    static GameControllerMainMenu BuildLevelMenu1(GameControllerMenu gc, MenuManager mm, GameObject canvas, List<Text> lockTexts, List<Text> points, List<Text> plays)
    {
        // World 1 has 9 pages with the prefix Level, from Level1 to Level9.
        LevelMenu m = BuildLevels(gc.menus.levelMenu_1 = Menu("LevelMenu1", canvas), "Level", 9, lockTexts, points, plays);
        GameControllerMainMenu s = m.menu.AddComponent<GameControllerMainMenu>();
        s.levelMenu = m.menu; s.menuManagerScript = mm; s.gameControllerMenu = gc;
        s.scrollTransform = m.scroll; s._horizontalScrollSnap = m.snap;
        s.pointsToNextStarText = m.points; s.unlockNextLevelText = m.lockTexts; s.numberOfStars = m.stars;
        s.mainMenuStarsInLevel = m.fills; s.mainMenuLevelOneBigStars = m.bigStars; s.levels = m.levels;
        s.starsInfoCards = m.starsCards; s.nextStarInfoCards = m.nextStarCards; s.playButtons = m.playButtons; s.locks = m.locks;
        // BuildLevels names each play button "Play" + prefix + number, so index 2 finds PlayLevel3
        // and calls LoadLevel(2). index is copied so each listener keeps its own value.
        for (int i = 0; i < 9; i++) { int index = i; m.levels[i].transform.Find("PlayLevel" + (i + 1)).GetComponent<Button>().onClick.AddListener(() => s.LoadLevel(index)); }
        return s;
    }

    static GameControllerMainMenu2 BuildLevelMenu2(MenuManager mm, GameObject canvas, MenusInMenuScene menus, List<Text> lockTexts, List<Text> points, List<Text> plays)
    {
        // World 2 has 10 pages with the prefix W2Level. It fills the same fields as world 1 under
        // world-2 names, with no GameControllerMenu link.
        LevelMenu m = BuildLevels(menus.levelMenu_2 = Menu("LevelMenu2", canvas), "W2Level", 10, lockTexts, points, plays);
        GameControllerMainMenu2 s = m.menu.AddComponent<GameControllerMainMenu2>();
        s.levelMenu_2 = m.menu; s.menuManagerScript = mm;
        s.scrollTransform = m.scroll; s._horizontalScrollSnap = m.snap;
        s.pointsToNextStarText = m.points; s.unlockNextLevelText = m.lockTexts; s.numberOfStars = m.stars;
        s.mainMenu2StarsInLevel = m.fills; s.mainMenuLevelOneBigStars = m.bigStars; s.levels = m.levels;
        s.starsInfoCards = m.starsCards; s.nextStarInfoCards = m.nextStarCards; s.playButtons = m.playButtons; s.locks = m.locks;
        // PlayW2Level1 to PlayW2Level10 call LoadLevelWorldTwo with 0 to 9.
        for (int i = 0; i < 10; i++) { int index = i; m.levels[i].transform.Find("PlayW2Level" + (i + 1)).GetComponent<Button>().onClick.AddListener(() => s.LoadLevelWorldTwo(index)); }
        return s;
    }

    // Pages of levels side by side in a scroll-snapped container. Level n (from 1): its image (Animator), stars
    // card (stars text, fill, 5 big stars), next-star card, play button; from level 2 on, the cards and the play
    // button start hidden behind a lock (Animation; "Locked" and the stars needed).
    static LevelMenu BuildLevels(GameObject menu, string prefix, int count, List<Text> lockTitles, List<Text> allPoints, List<Text> plays)
    {
        LevelMenu m = new LevelMenu { menu = menu };
        GameObject container = Obj(prefix + "s", menu);
        m.scroll = container.AddComponent<RectTransform>();
        // The snap script goes on the menu and points at the container holding the pages.
        m.snap = menu.AddComponent<HorizontalScrollSnap>();
        m.snap.ScreensContainer = container.transform;
        m.points = new Text[count]; m.stars = new Text[count]; m.fills = new Image[count]; m.bigStars = new GameObject[count];
        // Locked-only arrays are one shorter: with 9 levels they hold 8.
        m.levels = new GameObject[count]; m.lockTexts = new Text[count - 1]; m.starsCards = new GameObject[count - 1];
        m.nextStarCards = new GameObject[count - 1]; m.playButtons = new GameObject[count - 1]; m.locks = new GameObject[count - 1];
        for (int i = 0; i < count; i++)
        {
            string name = prefix + (i + 1);
            GameObject level = m.levels[i] = Obj(name, container);
            // Pages are 1280 apart, so page i sits at x = i * 1280; the third page is at 2560.
            level.AddComponent<RectTransform>().anchoredPosition = new Vector2(i * 1280f, 0f);
            Obj(name + "Image", level).AddComponent<Animator>();                      // child 0
            // Only the first page (i = 0) is unlocked: its cards are active and its play button
            // visible.
            bool locked = i > 0;
            GameObject card = Obj(name + "StarsCard", level, null, !locked);
            m.stars[i] = Text(name + "Stars", card);
            m.fills[i] = Image(name + "StarsFill", card, 0f);
            m.bigStars[i] = Obj(name + "BigStars", card);
            for (int s = 1; s <= 5; s++) Obj(name + "BigStar" + s, m.bigStars[i], null, false);
            GameObject next = Obj(name + "NextStarCard", level, null, !locked);
            // Each page's NextStar text goes both to the menu's points array and to the shared
            // points list. Each play label goes to the shared plays list.
            allPoints.Add(m.points[i] = Text(name + "NextStar", next));
            Button play = Button("Play" + name, level);
            plays.Add(Label(play));
            if (!locked) continue;
            play.gameObject.SetActive(false);
            // Locked page i is stored at i - 1, so level 2 (i = 1) fills index 0.
            m.starsCards[i - 1] = card; m.nextStarCards[i - 1] = next; m.playButtons[i - 1] = play.gameObject;
            GameObject lockObj = m.locks[i - 1] = Obj(name + "Lock", level);
            Anim(Obj(name + "LockImage", lockObj), "UnlockLevel", 1.3f).playAutomatically = false;
            // The "Locked" title goes to the shared list, and the LockText goes to the menu's own
            // unlock array.
            lockTitles.Add(Text(name + "Locked", lockObj));
            m.lockTexts[i - 1] = Text(name + "LockText", lockObj);
        }
        return m;
    }

    // The button's label: a Text on the button's own object (printed by `show` under the button's name).
    static Text Label(Button button)
    {
        // Reuses a Text already on the button's object, else adds one, so repeated calls for one
        // button return the same Text.
        return button.GetComponent<Text>() ?? button.gameObject.AddComponent<Text>();
    }

    static SpriteRenderer SpriteHolder(string name, GameObject parent)
    {
        // Each renderer's Sprite carries the holder's own name, for example MusicOn.
        SpriteRenderer r = Obj(name, parent).AddComponent<SpriteRenderer>();
        r.sprite = new Sprite(name);
        return r;
    }
}
