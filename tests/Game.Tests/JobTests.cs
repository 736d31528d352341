// One test per job of the level scenes (DESIGN.md J1-J7, J21), through the host's commands.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts from GameTest's fresh data folder, engine and statics, so every coin, point and
/// pref checked here comes from that test's own steps.
/// </summary>
public class JobTests : GameTest
{
    [Fact]
    public void J1_ListedObjectsAreFoundAndTheWinIsSaved()
    {
        StartLevel("Level 1", 0, 0);
        // Only objects with an enabled collider can still be found, and the list must hold exactly
        // their words; sorting both sides ignores the listing order.
        string[] enabled = Controller.hiddenObjectsInThisGame.Where(h => h.GetComponent<Collider2D>().enabled)
            .Select(h => h.GetComponent<HiddenObject>().translatedWord).ToArray();
        Assert.Equal(enabled.OrderBy(w => w), Listed().OrderBy(w => w));
        Assert.Contains("Item1Text: " + Listed()[0], Run("show"));

        // FindListed always takes the first listed word, so four calls find four objects in a row,
        // the multiplier climbing X1 to X4.
        Assert.Equal(new[] { "X1", "X2", "X3", "X4" }, Enumerable.Range(0, 4).Select(i => FindListed()).ToArray());
        Run("wait 0.1");

        Assert.Equal(100000, GeneralSettings.pointsSum);
        // The prefs command prints saved keys as "key = value", so these checks see stored values
        // and not only the statics.
        string prefs = Run("prefs");
        Assert.Contains("pointsInLevelOne = 100000", prefs);
        Assert.Contains("levelOneGameNumber = 2", prefs);
        Assert.Contains("coins = 120", prefs);
    }

    [Fact]
    public void J2_TimeAttackCountsDownWithFreezeParticlesAndClock()
    {
        StartLevel("Level 2", 0, 2);
        Assert.Contains("Timer: 00:30", Run("show"));
        ParticleSystem freeze10 = Find("FreezeScreen10Seconds").GetComponent<ParticleSystem>();
        ParticleSystem freeze5 = Find("FreezeScreen5Seconds").GetComponent<ParticleSystem>();

        // The waits bracket each effect: at 20.5 s the timer reads 00:10 but freeze10 has not
        // played; half a second later it has played once; 5 s after that freeze5 has played once
        // with the clock sound running.
        Run("wait 20.5");
        Assert.Contains("Timer: 00:10", Run("show"));
        Assert.Equal(0, freeze10.timesPlayed);
        Run("wait 0.5");
        Assert.Equal(1, freeze10.timesPlayed);
        Assert.Equal(0, freeze5.timesPlayed);
        Run("wait 5");
        Assert.Equal(1, freeze5.timesPlayed);
        Assert.True(SoundManager.Instance.soundClock.isPlaying);
    }

    [Fact]
    public void J3_WrongTapsMarkResetComboAndFiveMeanAPenaltyPause()
    {
        StartLevel("Level 1", 0, 0);
        FindListed();
        Assert.True(Controller.combos.combo2x);

        // Pixel 640,300 lies 60 px below the centre of a 1280x720 screen; at orthographicSize 5.1
        // the view is 10.2 units tall, so the mark lands at x 0, y -60*10.2/720 = -0.85.
        Run("tap 640 300");
        GameObject mark = GameObject.FindGameObjectsWithTag("WrongAnswer").Single();
        Assert.Equal(0f, mark.transform.position.x, 3);
        Assert.Equal(-60 * 10.2f / 720, mark.transform.position.y, 3);
        Assert.False(Controller.combos.combo2x);
        Assert.Equal(0f, Controller.combos.comboFull.fillAmount);

        // Four more wrong taps make five in all, opening the penalty pause with a 5-second
        // countdown; the 7 s wait outlasts it and play resumes.
        for (int i = 0; i < 4; i++) Run("tap Background");
        Run("wait 0.1");
        Assert.True(MenuOpen("PenaltyPauseMenu"));
        Assert.Contains("PenaltyCountdown: 5", Run("show"));
        Run("wait 7");
        Assert.False(MenuOpen("PenaltyPauseMenu"));
        Assert.True(MenuOpen("GamePlayMenu"));
        Assert.True(Variables.startGame);
    }

    [Fact]
    public void J4_PauseAndResumeByButtonAndBackKey()
    {
        StartLevel("Level 1", 0, 0);
        // The pause path is checked by the on-screen buttons and then by Escape, which both opens
        // and closes the pause menu.
        foreach (string[] pauseResume in new[] { new[] { "click Pause", "click Resume" }, new[] { "key escape", "key escape" } })
        {
            Run(pauseResume[0]);
            Run("wait 1.5");
            Assert.True(Variables.pauseOn);
            // The second show line names the open menus, here the pause menu alone.
            Assert.Equal("menus: PauseMenu", Run("show").Split('\n')[1].Trim());
            Assert.False(Controller.game.activeSelf);

            Run(pauseResume[1]);
            Run("wait 1.5");
            Assert.True(Variables.startGame);
            Assert.Equal("menus: GamePlayMenu", Run("show").Split('\n')[1].Trim());
            Assert.True(Controller.game.activeSelf);
        }
    }

    [Fact]
    public void J5_HintBlinksWhenIdleZoomsOutAndMarksAListedObject()
    {
        StartLevel("Level 1", 0, 0);
        Run("wait 10");
        Assert.True(Controller.hints.buttonHintAnimHolder.GetComponent<Animation>().isPlaying);
        Assert.True(SoundManager.Instance.soundHintInactivity.isPlaying);

        // The hint is bought while zoomed in, leaving 50 coins; its marker does not appear at
        // once.
        Run("pinch out");
        Run("wait 1");
        Assert.True(Variables.isZoomedIn);
        Run("click ButtonHint");
        Assert.Equal(50, GeneralSettings.coins);
        Assert.Contains("coins = 50", Run("prefs"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("Hint"));

        // After 0.6 s the camera is back at size 5.1 and one marker sits on the first tappable
        // hidden object, with the hint button disabled.
        Run("wait 0.6");
        Assert.Equal(5.1f, Camera.main.orthographicSize, 3);
        GameObject hint = GameObject.FindGameObjectsWithTag("Hint").Single();
        GameObject marked = Controller.hiddenObjectsInThisGame.First(h => h.GetComponent<Collider2D>().enabled);
        Assert.Equal(marked.transform.position.x, hint.transform.position.x, 3);
        Assert.Equal(marked.transform.position.y, hint.transform.position.y, 3);
        Assert.False(Controller.hints.btnHint.interactable);
    }

    [Fact]
    public void J6_PinchZoomsAndDragPansWhileZoomed()
    {
        StartLevel("Level 1", 0, 0);
        Camera camera = Camera.main;
        Run("pinch out");
        Run("wait 1");
        Assert.Equal(2.5f, camera.orthographicSize, 3);

        Run("drag 200 100");
        // At size 2.5 the view is 5 units over 720 px, about 0.00694 units a pixel, so a 200,100
        // px drag moves the camera the opposite way by about 1.389 and 0.694, with no wrong tap
        // counted.
        float unitsPerPixel = 2 * 2.5f / 720;
        Assert.Equal(-200 * unitsPerPixel, camera.transform.position.x, 3);
        Assert.Equal(-100 * unitsPerPixel, camera.transform.position.y, 3);
        Assert.Equal(0, Controller.numberOfWrongAnswers);

        Run("pinch in");
        Run("wait 1");
        Assert.Equal(5.1f, camera.orthographicSize, 3);
        Assert.False(Variables.isZoomedIn);
    }

    [Fact]
    public void J7_FinishScreenShowsTheCardsAndContinueSaves()
    {
        StartLevel("Level 1", 0, 0);
        for (int i = 0; i < 4; i++) FindListed();
        // Two games already in the session make Continue show an interstitial, checked last; the
        // 12 s wait lets the finish screen open.
        GeneralSettings.gamesInSession = 2;
        Run("wait 12");

        string shown = Run("show");
        Assert.Contains("menus: HighScoreMenu", shown);
        // 100000 points give one star of five with 50000 to the next, both formatted with "##,#"
        // as on the card.
        Assert.Contains("PointsWon: " + LanguageManager.pointsWon + 100000.ToString("##,#"), shown);
        Assert.Contains("PointsToNextStar: " + LanguageManager.pointsToNextStar + 50000.ToString("##,#"), shown);
        Assert.Contains("NumberOfStars: 1/5", shown);
        Assert.True(Find("HighScoreCard").activeSelf);
        Assert.True(Find("BigStar1").activeSelf);
        Assert.False(Find("BigStar2").activeSelf);
        Assert.Equal(1, Find("StarParticles1_1").GetComponent<ParticleSystem>().timesPlayed);
        Assert.Equal("ParticlesOnScene", Find("StarParticles1_1").GetComponent<Renderer>().sortingLayerName);

        Run("click Continue");
        Assert.Equal("Loading", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        string prefs = Run("prefs");
        Assert.Contains("starsWonLevelOne = 1", prefs);
        Assert.Contains("highScoreInLevelOne = 100000", prefs);
        Assert.Contains("starsInWorldOne = 1", prefs);
        Assert.True(GeneralSettings.interstitialShown);
    }

    [Fact]
    public void J21_ParticleSortLayersAreSet()
    {
        StartLevel("Level 1", 0, 0);
        // Freeze effects draw on the UI layer and the ambient particles on Background; the ambient
        // system has been played once by the time the level starts.
        Assert.Equal("UI", Find("FreezeScreen10Seconds").GetComponent<Renderer>().sortingLayerName);
        Assert.Equal("UI", Find("FreezeScreen5Seconds").GetComponent<Renderer>().sortingLayerName);
        GameObject ambient = Find("Particle SystemLVL_1 1");
        Assert.Equal("Background", ambient.GetComponent<Renderer>().sortingLayerName);
        Assert.Equal(1, ambient.GetComponent<ParticleSystem>().timesPlayed);
    }
}
