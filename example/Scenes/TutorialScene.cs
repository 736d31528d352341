// The scene "Tutorial": world 1's first level on a first run, a guided game of six objects (GameControllerTutorial,
// TutorialGame, TutorialMenu and its cutout circle, CameraZoomTutorial), then the finish screen.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

public static class TutorialScene
{
    // hiddenObjectsInThisGame[0..5]: GameControllerTutorial.EnableCollider's case labels, in order.
    public static readonly string[] Keys = { "Locomotive", "Lamp", "Buddha", "Pitcher", "Apple", "Sausage" };

    /// <summary>
    /// Every object is created first and the cross references are assigned at the end, so each
    /// field set in the last sections points at an object built earlier in this method.
    /// </summary>
    public static void Build()
    {
        // The shared managers (sound, language, fonts, assets, ads) are added before any of this
        // scene's own objects.
        Singletons.Add();

        // Main camera: the level's zoom (off until the tutorial ends) and the tutorial's pinch/drag steps (off until asked)
        GameObject cam = MainCamera().gameObject;
        // Each zoom script is disabled right after it is added. Both scripts are handed to the
        // controller and the tutorial menu further down.
        CameraZoom zoom = cam.AddComponent<CameraZoom>();
        zoom.enabled = false;
        CameraZoomTutorial zoomTutorial = cam.AddComponent<CameraZoomTutorial>();
        zoomTutorial.enabled = false;

        // The picture: PictureHolder/Game/{Background, HiddenObjects, TutorialGame}
        GameObject picture = Obj("PictureHolder");
        GameObject game = Obj("Game", picture);
        // The background sits at z 1. Its collider is 18.2 by 10.2 world units, and 10.2 is the
        // full view height that the camera's orthographic size of 5.1 gives.
        GameObject background = Obj("Background", game, new Vector3(0f, 0f, 1f));
        background.AddComponent<BoxCollider2D>().size = new Vector2(18.2f, 10.2f);
        // Both zoom scripts get the same background object.
        zoom.background = zoomTutorial.background = background;
        // The returned array becomes hiddenObjectsInThisGame further down, so its order has to
        // stay the order of Keys.
        GameObject[] hidden = LevelScene.HiddenObjects(game, Keys);

        GameObject gc = Obj("GameController", null, "GameController");
        GameControllerTutorial controller = gc.AddComponent<GameControllerTutorial>();
        // A looping 30-second ambience source on the GameController object.
        Audio(gc, "LevelAmbience", 30f, true);
        TutorialGame tutorialGame = Obj("TutorialGame", game).AddComponent<TutorialGame>();

        // Canvas: the game play menu (always shown during the tutorial)
        GameObject canvas = Obj("Canvas");
        canvas.AddComponent<Canvas>();
        // The play menu and the tutorial menu are created open (active), and the pause menu is
        // created closed.
        GameObject play = Menu("GamePlayMenu", canvas, true);
        ItemsTutorial items = new ItemsTutorial();
        // Each Item call returns the item object and fills that slot's animation holder and text
        // straight into the same ItemsTutorial instance through its out parameters.
        items.item1 = LevelScene.Item(play, 1, out items.item1AnimHolder, out items.item1text);
        items.item2 = LevelScene.Item(play, 2, out items.item2AnimHolder, out items.item2text);
        items.item3 = LevelScene.Item(play, 3, out items.item3AnimHolder, out items.item3text);
        // The combo bar starts empty, with a fill of 0.
        Image combo = Image("ComboFull", play, 0f);
        // These buttons can be wired to the controller's methods here because the controller was
        // added above.
        Button("Pause", play, controller.PauseGame);
        Button hintButton = Button("ButtonHint", play, controller.Hint);
        // The hint cost text is a child of the hint button.
        Text coinsForHint = Text("CoinsForHintText", hintButton.gameObject);
        Animator lostCoins = Obj("LostCoins", play).AddComponent<Animator>();

        // The tutorial's overlay: black background, cutout circle, hands (outside the menu: they live on while it is closed)
        GameObject black = Obj("BlackBackground", canvas);
        // The CanvasGroup added here is the one handed to the focus script at the end.
        black.AddComponent<Image>();
        black.AddComponent<CanvasGroup>();
        GameObject circle = Obj("CutoutCircle", canvas);
        circle.AddComponent<RectTransform>();
        Animator circleAnimator = circle.AddComponent<Animator>();
        TutorialFocusScript focus = circle.AddComponent<TutorialFocusScript>();
        circle.AddComponent<CircleCollider2D>();
        TutorialFocusElementMover mover = circle.AddComponent<TutorialFocusElementMover>();
        // Both hands start inactive. Only the Animators later added to them are passed on, to the
        // tutorial menu and, for the tap hand, to the focus and mover scripts.
        GameObject zoomHand = Obj("ZoomHand", canvas, null, false);
        GameObject tapHand = Obj("TapHand", canvas, null, false);
        tapHand.AddComponent<RectTransform>();
        // Obj sets these positions after parenting, so they are world positions under the canvas.
        Transform tapHandPlace = Obj("PositionForTapHand", canvas, new Vector3(-6f, 2f, 0f)).transform;
        Transform panHandPlace = Obj("PositionForPanHand", canvas, new Vector3(0f, -1f, 0f)).transform;
        Transform centre = Obj("CenterTransform", canvas, Vector3.zero).transform;
        // The callback marks the particle's sort script as a UI particle before Particles returns.
        ParticleSystem magic = Particles("MagicParticle", canvas, p => p.isParticleOnUI = true);

        // The tutorial menu: Alice's frame text, skip, tap to continue, next step
        GameObject tutorialMenu = Menu("TutorialMenu", canvas, true);
        // The TutorialMenu component has to exist before the buttons below, because their
        // listeners are its own methods, SkipText and PlayFocusBtn.
        TutorialMenu tutorial = tutorialMenu.AddComponent<TutorialMenu>();
        tutorial.frameText = Text("FrameText", tutorialMenu);
        tutorial.skipText = Button("SkipText", tutorialMenu, tutorial.SkipText).gameObject;
        // The skip button's GameObject also carries the localized skip text.
        tutorial.skipText.AddComponent<Text>().text = LanguageManager.skipText;
        tutorial.TapToContinueText = Text("TapToContinueText", tutorialMenu, LanguageManager.tapToContinueText).gameObject;
        tutorial.nextStepInTutorialButton = Button("NextStepButton", tutorialMenu, tutorial.PlayFocusBtn);

        GameObject pause = Menu("PauseMenu", canvas);
        Button("Resume", pause, controller.ResumeGame);

        MenuManager menuManager = Obj("MenuManager").AddComponent<MenuManager>();
        // The tutorial menu, not the open play menu, is what MenuManager starts with as its
        // current menu.
        menuManager.CurrentMenu = tutorialMenu.GetComponent<Menu>();
        // The finish screen is built only after the MenuManager exists, because it is passed in.
        HighScoreMenu highScore = LevelScene.FinishScreen(canvas, menuManager);

        // World objects: bingo and the hint pool
        GameObject bingo = Obj("Bingo");
        Animator bingoAnimator = bingo.AddComponent<Animator>();
        Text bingoText = Text("BingoText", bingo);
        GameObject pool = Obj("HintPool");
        pool.AddComponent<HintObjectPooler>();
        // Three inactive hint objects tagged "Hint" are placed under the pool.
        for (int i = 0; i < 3; i++) Obj("Hint", pool, "Hint", false);

        // The inspector fields
        controller.menuManager = menuManager;
        controller.cameraZoomScript = zoom;
        controller.game = game;
        controller.items = items;
        // Each inspector group is a fresh instance. Only the combo's full image is set; the
        // tutorial menus list holds just the one tutorial menu.
        controller.combos = new CombosTutorial { comboFull = combo };
        controller.menus = new MenusTutorial { gamePlayMenu = play, highScoreMenu = highScore.gameObject, pauseMenu = pause };
        controller.hints = new HintTutorial { coinsForHintText = coinsForHint, btnHint = hintButton, lostCoinsAnimator = lostCoins };
        controller.bingos = new BingoTutorial { bingo = bingo, bingoMultiplierText = bingoText, bingoAnimator = bingoAnimator };
        controller.firstOtherRunElements = new FirstOtherRunElements { tutorialMenu = tutorialMenu, blackBackground = black, tutorialMenus = new[] { tutorialMenu } };
        controller.hiddenObjectsInThisGame = hidden;
        tutorialGame.gameController = controller;
        tutorialGame.highScoreScript = highScore;
        zoomTutorial.gameController = controller;

        tutorial.gameController = controller;
        tutorial.cutoutCircleAnimator = circleAnimator;
        tutorial.focusedHint = hintButton.transform;
        tutorial.centerTransform = centre;
        // The word the tutorial focuses on is the first item slot's text.
        tutorial.objectWordToFocus = items.item1text.transform;
        tutorial.blackBackground = black;
        tutorial.cameraZoomTutorialScript = zoomTutorial;
        tutorial.cameraZoomScript = zoom;
        tutorial.zoomHandAnimator = zoomHand.AddComponent<Animator>();
        tutorial.tapHandAnimator = tapHand.AddComponent<Animator>();
        tutorial.positionForTapHand = tapHandPlace;
        tutorial.positionForPanHand = panHandPlace;
        tutorial.tutorialFocusElementScript = mover;
        tutorial.magicParticle = magic;

        // The chained assignments give the focus script and the mover the same tap-hand animator,
        // controller and tap-hand position that the tutorial menu holds.
        focus.tapHandAnimator = mover.tapHandAnimator = tutorial.tapHandAnimator;
        focus.gameController = mover.gameController = controller;
        focus.positionForTapHand = mover.positionForTapHand = tapHandPlace;
        focus.blackBackgroundCanvasGroup = black.GetComponent<CanvasGroup>();
        // The mover drives the cutout circle's own Animator, the same one given to the tutorial
        // menu as cutoutCircleAnimator.
        mover.tutorialFocusAnimator = circleAnimator;
    }
}
