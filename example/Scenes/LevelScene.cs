// The level scenes "Level 1" ... "Level 10": one builder fed with each level's data (LevelData).
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

/// <summary>
/// Build runs in an order the wiring needs. The hidden objects and the controller come first, so
/// buttons can bind to controller methods. The MenuManager comes before the finish screen that
/// keeps it. The controller's inspector fields are set last, once every object they point at
/// exists.
/// </summary>
public static class LevelScene
{
    /// <summary>
    /// Each finish card's clip lasts CardTime and fires its hand-over event at CardTime, its last
    /// instant. With 1 s, each card starts 1 s after the one before. The last card's particles and
    /// sound fire at CardTime / 2, 0.5 s in.
    /// </summary>
    const float CardTime = 1f;   // length of each finish screen card's clip

    public static void Build(int level)
    {
        Singletons.Add();

        // Main camera with the zoom, and the picture: PictureHolder/Game/{Background, HiddenObjects, LevelNGameX}
        CameraZoom zoom = MainCamera().gameObject.AddComponent<CameraZoom>();

        GameObject picture = Obj("PictureHolder");
        GameObject game = Obj("Game", picture);
        // Background sits at z = 1, behind the hidden objects at z = 0. Its 18.2 x 10.2 collider
        // covers the whole grid: the outer boxes reach x = ±(8.1 + 0.6) = ±8.7 and y = ±(4 + 0.6)
        // = ±4.6, inside ±9.1 and ±5.1.
        GameObject background = Obj("Background", game, new Vector3(0f, 0f, 1f));
        background.AddComponent<BoxCollider2D>().size = new Vector2(18.2f, 10.2f);
        zoom.background = background;
        Particles("Particle SystemLVL_1 1", picture, p => p.isParticleOnBackground = true);
        GameObject[] hidden = HiddenObjects(game, LevelData.Keys[level]);

        // The controller and the game script
        GameObject gc = Obj("GameController", null, "GameController");
        // The cast throws InvalidCastException if the level's type is not a
        // GameControllerBaseClass. The controller must exist at this point, because the Pause,
        // Hint, Resume and video buttons below bind to its methods.
        GameControllerBaseClass controller = (GameControllerBaseClass)gc.AddComponent(LevelData.Controllers[level]);
        Audio(gc, "LevelAmbience", 30f, true);
        // For level 3, for example, this creates "Level3GameX" under Game, beside Background and
        // HiddenObjects.
        LevelXGameXBaseClass gameX = (LevelXGameXBaseClass)Obj("Level" + level + "GameX", game).AddComponent(LevelData.Games[level]);

        // Canvas menus
        GameObject canvas = Obj("Canvas");
        canvas.AddComponent<Canvas>();

        // This start menu is the only menu here built with true, and it becomes the MenuManager's
        // CurrentMenu below.
        GameObject start = Menu("StartMenu", canvas, true);
        start.AddComponent<StartMenuAnimEvent>();
        Anim(start, "ReadyGo", 1.2f, ("StartAnimationSound", 0f));

        GameObject play = Menu("GamePlayMenu", canvas);
        Items items = new Items();
        // Each Item call fills the matching AnimHolder and Text fields through out parameters. By
        // the time items reaches the controller, it holds three complete listed-word slots.
        items.item1 = Item(play, 1, out items.item1AnimHolder, out items.item1text);
        items.item2 = Item(play, 2, out items.item2AnimHolder, out items.item2text);
        items.item3 = Item(play, 3, out items.item3AnimHolder, out items.item3text);
        Image combo = Image("ComboFull", play, 0f);
        Text timer = Text("Timer", play, "00:00");
        Button("Pause", play, controller.PauseGame);
        Button hintButton = Button("ButtonHint", play, controller.Hint);
        GameObject hintAnimHolder = Obj("ButtonHintAnimHolder", hintButton.gameObject);
        // The blink clip is built with playAutomatically cleared, so it waits to be played.
        Anim(hintAnimHolder, "HintBlink", 0.5f).playAutomatically = false;
        Animator lostCoins = Obj("LostCoins", play).AddComponent<Animator>();

        GameObject pause = Menu("PauseMenu", canvas);
        Button("Resume", pause, controller.ResumeGame);

        GameObject penalty = Menu("PenaltyPauseMenu", canvas);
        PenaltyPauseMenu penaltyScript = penalty.AddComponent<PenaltyPauseMenu>();
        penaltyScript.gameController = controller;
        penaltyScript.countdownText = Text("PenaltyCountdown", penalty);

        GameObject video = Menu("VideoForCoinsMenu", canvas);
        Button("Yes", video, controller.VideoForCoinsYesWrapper);
        Button("No", video, controller.VideoForCoinsNoWrapper);
        // This Coins Win / AnimationHolder shape, an Animator plus a Text, is also built in the
        // menu scene.
        GameObject coinsWinHolder = Obj("AnimationHolder", Obj("Coins Win", canvas));   // RewardVideoManager's result
        coinsWinHolder.AddComponent<Animator>();
        Text("Text", coinsWinHolder);

        GameObject menuManagerObject = Obj("MenuManager");
        MenuManager menuManager = menuManagerObject.AddComponent<MenuManager>();
        menuManager.CurrentMenu = start.GetComponent<Menu>();
        // This comes after the MenuManager because the finish screen stores it in
        // menuManagerScript.
        HighScoreMenu highScore = FinishScreen(canvas, menuManager);

        // World objects: bingo, hint and wrong answer pools, freeze particles
        GameObject bingo = Obj("Bingo", picture);
        Animator bingoAnimator = bingo.AddComponent<Animator>();
        Text bingoText = Text("BingoText", bingo);
        // Three inactive Hint objects with no clip. Ten inactive WrongAnswer objects, each with a
        // 0.5 s clip that leaves it inactive when it ends.
        Pool<HintObjectPooler>("HintPool", "Hint", 3);
        Pool<WrongAnswerObjectPooler>("WrongAnswerPool", "WrongAnswer", 10, 0.5f);
        // Set by field name, so each string must match the controller's field name exactly as
        // spelled.
        SetField(controller, "freezScreen10Seconds", Particles("FreezeScreen10Seconds", canvas, p => p.isParticleOnUI = true));
        SetField(controller, "freezScreen5Seconds", Particles("FreezeScreen5Seconds", canvas, p => p.isParticleOnUI = true));

        // The controller's inspector fields
        controller.menuManager = menuManager;
        controller.timeText = timer;
        controller.game = game;
        // The zoom, penalty and finish-screen scripts built above are gathered in one Scripts
        // value. The same HighScoreMenu also goes to gameX at the end.
        controller.scripts = new Scripts { highScoreScript = highScore, penaltyPauseMenuScript = penaltyScript, cameraZoomScript = zoom };
        controller.items = items;
        controller.combos = new Combos { comboFull = combo };
        controller.menus = new Menus
        {
            gamePlayMenu = play, highScoreMenu = highScore.gameObject, pauseMenu = pause,
            penaltyPauseMenu = penalty, startMenu = start, videoForCoinsMenu = video
        };
        controller.hints = new Hint { hint = hintButton.gameObject, btnHint = hintButton, buttonHintAnimHolder = hintAnimHolder, lostCoinsAnimator = lostCoins };
        controller.bingos = new Bingo { bingo = bingo, bingoMultiplierText = bingoText, bingoAnimator = bingoAnimator };
        controller.hiddenObjectsInThisGame = hidden;
        gameX.gameController = controller;
        gameX.highScoreScript = highScore;
    }

    // One object per key, on a 10 x 5 grid inside the camera's view (x -8.1..8.1, y -4..4; none at the centre).
    internal static GameObject[] HiddenObjects(GameObject game, string[] keys)
    {
        GameObject holder = Obj("HiddenObjects", game, "HiddenObjects");
        GameObject[] hidden = new GameObject[keys.Length];
        for (int i = 0; i < keys.Length; i++)
        {
            // Objects are 1.8 apart across and 2 apart down. For i = 13: column 3, row 1, so x =
            // -8.1 + 5.4 = -2.7 and y = 4 - 2 = 2. Columns run -8.1, -6.3 … 8.1, so none is at x =
            // 0. A 51st key would start a sixth row at y = -6.
            GameObject go = Obj(keys[i], holder, new Vector3(-8.1f + 1.8f * (i % 10), 4f - 2f * (i / 10), 0f));
            go.AddComponent<HiddenObject>().hiddenObjectName = keys[i];
            BoxCollider2D box = go.AddComponent<BoxCollider2D>();
            box.size = new Vector2(1.2f, 1.2f);
            // Colliders start disabled, and nothing in this builder enables them.
            box.enabled = false;
            GameObject animHolder = Obj("AnimationHolder", go);
            Anim(animHolder, "Found", 0.5f).playAutomatically = false;
            Obj("Pivot", animHolder);
            hidden[i] = go;
        }
        return hidden;
    }

    // A listed word: Image / anim holder (appear and disappear clips) / Text.
    internal static Image Item(GameObject play, int n, out GameObject animHolder, out Text text)
    {
        // Item n yields ItemN, ItemNAnimHolder and ItemNText, each a child of the one before. Both
        // the appear and the disappear clips sit on the holder.
        Image item = Image("Item" + n, play);
        animHolder = Obj("Item" + n + "AnimHolder", item.gameObject);
        Anim(animHolder, "ItemsAnimation", 0.5f);
        Anim(animHolder, "ItemsDisapearAnimation", 0.5f);
        text = Text("Item" + n + "Text", animHolder);
        return item;
    }

    // A pool of inactive objects; with a clip length, each plays its clip when shown and goes at its end.
    static void Pool<T>(string name, string tag, int size, float clip = 0f) where T : HintObjectPooler
    {
        // The constraint admits HintObjectPooler and its subclasses, which is how
        // WrongAnswerObjectPooler is used too. Each pool item is created inactive, with the tag as
        // both name and tag.
        GameObject pool = Obj(name);
        pool.AddComponent<T>();
        for (int i = 0; i < size; i++)
        {
            GameObject item = Obj(tag, pool, tag, false);
            // Only a positive clip length adds a clip. endsInactive then hides the item when that
            // clip ends.
            if (clip > 0f) Anim(item, tag, clip).clip.endsInactive = true;
        }
    }

    // The finish screen: cards that follow each other through their clips' end events.
    internal static HighScoreMenu FinishScreen(GameObject canvas, MenuManager menuManager)
    {
        // Every card starts inactive. Each clip's last event hands over to the next card:
        // HighScoreCard fires PlayPointsWon, PointsWonCard fires ShowCoinsRewardCard,
        // CoinsRewardCard fires PlayStarsInfo, and StarsInfoCard fires FillStarsInStarsInfoCard.
        GameObject menu = Menu("HighScoreMenu", canvas);
        HighScoreMenu hs = menu.AddComponent<HighScoreMenu>();
        hs.menuManagerScript = menuManager;

        hs.highScoreAnimHolder = Obj("HighScoreCard", menu, null, false);
        hs.highScoreAnimHolder.AddComponent<ShowPointsWonCardAnimEvent>().highScoreScript = hs;
        Anim(hs.highScoreAnimHolder, "HighScoreCard", CardTime, ("PlayPointsWon", CardTime));

        hs.pointsWonAnimHolder = Obj("PointsWonCard", menu, null, false);
        hs.pointsWonText = Text("PointsWon", hs.pointsWonAnimHolder);
        hs.pointsToNextStarFinish = Text("PointsToNextStar", hs.pointsWonAnimHolder);
        Anim(hs.pointsWonAnimHolder, "PointsWonCard", CardTime, ("ShowCoinsRewardCard", CardTime));

        hs.coinsRewardAnimHolder = Obj("CoinsRewardCard", menu, null, false);
        hs.coinsRewardAnimHolder.AddComponent<ShowStarsInfoAnimEvent>().highScoreScript = hs;
        // Two events: ShowFinishMenuCardSound at 0.1 s, then PlayStarsInfo at the clip's end.
        Anim(hs.coinsRewardAnimHolder, "CoinsRewardCard", CardTime, ("ShowFinishMenuCardSound", 0.1f), ("PlayStarsInfo", CardTime));

        hs.starsInfoAnimHolder = Obj("StarsInfoCard", menu, null, false);
        hs.finishStars = Image("FinishStars", hs.starsInfoAnimHolder, 0f);
        hs.bigStars = new BigStars();
        hs.bigStarsAnims = new BigStarsAnimations();
        GameObject[] stars = new GameObject[5];
        Animation[] starAnims = new Animation[5];
        // Five inactive big stars, each with its own 0.5 s BigStar clip, are copied into the
        // numbered fields by index. stars[0] goes to finishBigStar1 and starAnims[0] to
        // bigStar1AnimationHolder, and so on up to index 4.
        for (int i = 0; i < 5; i++)
        {
            stars[i] = Obj("BigStar" + (i + 1), hs.starsInfoAnimHolder, null, false);
            starAnims[i] = Anim(stars[i], "BigStar", 0.5f);
        }
        hs.bigStars.finishBigStar1 = stars[0]; hs.bigStars.finishBigStar2 = stars[1]; hs.bigStars.finishBigStar3 = stars[2];
        hs.bigStars.finishBigStar4 = stars[3]; hs.bigStars.finishBigStar5 = stars[4];
        hs.bigStarsAnims.bigStar1AnimationHolder = starAnims[0]; hs.bigStarsAnims.bigStar2AnimationHolder = starAnims[1];
        hs.bigStarsAnims.bigStar3AnimationHolder = starAnims[2]; hs.bigStarsAnims.bigStar4AnimationHolder = starAnims[3];
        hs.bigStarsAnims.bigStar5AnimationHolder = starAnims[4];
        Anim(hs.starsInfoAnimHolder, "StarsInfoCard", CardTime, ("FillStarsInStarsInfoCard", CardTime));

        hs.nextStarsAnimHolder = Obj("NextStarCard", menu, null, false);
        // Continue is a child of the inactive last card, so it shows only when that card shows.
        hs.btnContinue = Button("Continue", hs.nextStarsAnimHolder, hs.ContinueBtn).gameObject;   // shown with the last card
        ShowNextStarInfoAnimEvent next = hs.nextStarsAnimHolder.AddComponent<ShowNextStarInfoAnimEvent>();
        next.highScoreScript = hs;
        next.numberOfStars = Text("NumberOfStars", hs.nextStarsAnimHolder);
        // Fifteen particle systems, rows 1 to 3 by stars 1 to 5, are set by field name. Row 2,
        // star 4 goes to particleSystem2_4.
        for (int row = 1; row <= 3; row++)
            for (int star = 1; star <= 5; star++)
                SetField(next, "particleSystem" + row + "_" + star, Particles("StarParticles" + row + "_" + star, hs.nextStarsAnimHolder));
        Anim(hs.nextStarsAnimHolder, "NextStarCard", CardTime, ("PlayStarParticles", CardTime / 2), ("WinStarSound", CardTime / 2));
        return hs;
    }
}
