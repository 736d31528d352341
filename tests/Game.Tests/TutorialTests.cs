// The first-run tutorial (DESIGN.md J8) through the host's commands, then the rules it rests on:
// the phase order (phone and tablet), the hint of the guided phases, the win at six objects.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts its scene itself and drives it only through the host's text commands from Run;
/// an empty answer counts as a command that worked with nothing logged.
/// </summary>
public class TutorialTests : GameTest
{
    /// <summary>
    /// Looked up again on every access, so after a scene change these reach the objects of the
    /// scene now running.
    /// </summary>
    static TutorialMenu Tutorial { get { return Find("TutorialMenu").GetComponent<TutorialMenu>(); } }
    static GameControllerTutorial Game { get { return Find("GameController").GetComponent<GameControllerTutorial>(); } }
    static string FrameText { get { return Tutorial.frameText.text; } }

    // As a first start: settings read as the menu reads them, then the scene "Tutorial".
    void StartTutorial(bool tablet = false)
    {
        GeneralSettings.Load();
        Scenes.Register("Tutorial");
        // The test treats a null answer from Scenes.Start as the scene having started.
        Assert.Null(Scenes.Start("Tutorial"));
        // Set before the first wait, so every frame that follows runs with the chosen device.
        Variables.isTablet = tablet;
        Run("wait 0.1");
    }

    // Skips the typing (while it goes on) and presses the next step, with no errors logged.
    void Next()
    {
        // SkipText is only open while a sentence is still being typed, and NextStepButton stays
        // not interactable until the typing ends, so the skip has to come first.
        if (MenuOpen("SkipText")) Assert.Equal(string.Empty, Run("click SkipText"));
        Assert.Equal(string.Empty, Run("click NextStepButton"));
    }

    // Does what the phase's text asks, until the tutorial menu shows again (or play goes on after the last one).
    void Step(Enums.TutorialPhases phase)
    {
        // Next closes the tutorial menu first, so the commands below act on the picture and not on
        // the menu.
        Next();
        string[] commands;
        switch (phase)
        {
            case Enums.TutorialPhases.HIDDEN_OBJECTS: commands = new[] { "wait 3", "tap Locomotive" }; break;
            // After the hint is clicked, Lamp is the object it marks, so tapping Lamp ends the
            // phase.
            case Enums.TutorialPhases.HINT: commands = new[] { "wait 1.5", "click ButtonHint", "tap Lamp" }; break;
            // Each gesture phase only goes on for its own gesture; a wrong one leaves the phase
            // and the camera as they were.
            case Enums.TutorialPhases.ZOOM_IN: commands = new[] { "pinch in", "wait 1" }; break;
            case Enums.TutorialPhases.PAN: commands = new[] { "drag 200 100", "wait 0.5" }; break;
            case Enums.TutorialPhases.ZOOM_OUT: commands = new[] { "pinch out", "wait 1" }; break;
            // DEFAULT, and any phase not listed above, only needs time to pass before play goes
            // on.
            default: commands = new[] { "wait 0.5" }; break;
        }
        foreach (string c in commands) Assert.Equal(string.Empty, Run(c));
    }

    // Plays every step the tutorial menu shows; returns the phases in the order shown.
    List<Enums.TutorialPhases> PlaySteps()
    {
        List<Enums.TutorialPhases> shown = new List<Enums.TutorialPhases>();
        // The loop stops when a step leaves the menu closed, which is how play goes on after the
        // last phase.
        while (MenuOpen("TutorialMenu"))
        {
            // The phase is read before Step, because Step moves the tutorial on to the next one.
            shown.Add(Tutorial.TutorialPhases);
            Step(Tutorial.TutorialPhases);
        }
        return shown;
    }

    [Fact]
    public void J8_FirstRunPlaysTheTutorialThenMarksItDone()
    {
        Scenes.Register("Menu");
        Assert.Null(Scenes.Start("Menu"));
        // The answers to these menu clicks are not checked; the scene check below is what counts.
        foreach (string c in new[] { "wait 3", "click Start", "wait 2", "click PlayWorld1", "wait 2", "click PlayLevel1", "wait 1" }) Run(c);
        // With no isTutorial pref yet, Level 1 from the menu opens the tutorial scene instead.
        Assert.StartsWith("scene: Tutorial", Run("show"));

        // Alice's sentence is typed a letter a frame; the next step waits for it, or for a skip
        string typed = FrameText;
        Assert.StartsWith("Hello! I'm Alice", typed);
        // Shorter than the whole sentence but a prefix of it: the typing is still under way.
        Assert.True(typed.Length < LanguageManager.tutorialSentenceHiddenObjects.Length);
        Assert.StartsWith(typed, LanguageManager.tutorialSentenceHiddenObjects);
        // Carriage returns are dropped so the exact answer matches whatever line ending the host
        // writes.
        Assert.Equal("NextStepButton is not interactable\n", Run("click NextStepButton").Replace("\r", ""));
        Run("click SkipText");
        Assert.Contains("FrameText: " + LanguageManager.tutorialSentenceHiddenObjects, Run("show"));
        Assert.Contains("TapToContinueText: " + LanguageManager.tapToContinueText, Run("show"));

        List<string> sentences = new List<string>();
        while (MenuOpen("TutorialMenu"))
        {
            Enums.TutorialPhases phase = Tutorial.TutorialPhases;
            // Skipping before reading records the full sentence and not a partly typed one.
            Run("click SkipText");
            sentences.Add(FrameText);
            Step(phase);
        }
        // Six sentences, one for each phase of the full order, DEFAULT last.
        Assert.Equal(new[] { LanguageManager.tutorialSentenceHiddenObjects, LanguageManager.tutorialSentenceHint,
            LanguageManager.tutorialSentenceZoomIn, LanguageManager.tutorialSentencePan, LanguageManager.tutorialSentenceZoomOut,
            LanguageManager.tutorialSentenceDefault }, sentences);

        // a Resume at once goes on with the picture
        Run("click Pause");
        Run("click Resume");
        Run("wait 2");
        // Locomotive and Lamp were found in the guided phases, so these four make up the rest of
        // the six.
        foreach (string name in new[] { "Buddha", "Pitcher", "Apple", "Sausage" }) Assert.Equal(string.Empty, Run("tap " + name));
        Run("wait 12");
        Assert.Contains("menus: GamePlayMenu HighScoreMenu", Run("show"));
        // The level has been won, but the tutorial is not marked done until Continue is clicked.
        Assert.DoesNotContain("isTutorial", Run("prefs"));

        Run("click Continue");
        Run("wait 3");
        Assert.Contains("isTutorial = 1", Run("prefs"));
        // From here PlayLevel1 opens Level 1 itself, since the pref is now set.
        Assert.StartsWith("scene: Menu", Run("show"));
        Run("click PlayLevel1");
        Run("wait 2");
        Assert.StartsWith("scene: Level 1", Run("show"));
    }

    [Theory]
    [InlineData(false, "HIDDEN_OBJECTS HINT ZOOM_IN PAN ZOOM_OUT DEFAULT")]
    [InlineData(true, "HIDDEN_OBJECTS HINT DEFAULT")]
    public void Phases_GoInTheOrderOfTheDevice(bool tablet, string order)
    {
        StartTutorial(tablet);
        // The phases are joined by their enum names, so the strings in InlineData must spell them
        // exactly.
        Assert.Equal(order, string.Join(" ", PlaySteps()));

        // Free play: the tutorial's overlay is gone, the listed objects are findable, the level's zoom only on a phone
        Assert.False(Find("BlackBackground").activeSelf);
        Assert.False(Find("Main Camera").GetComponent<CameraZoomTutorial>().enabled);
        Assert.Equal(!tablet, Find("Main Camera").GetComponent<CameraZoom>().enabled);
        // Only these three of the picture's objects have their colliders on when free play starts.
        Assert.Equal(new[] { "Buddha", "Pitcher", "Apple" }, Game.hiddenObjectsInThisGame.Where(h => h.GetComponent<Collider2D>().enabled).Select(h => h.name));
        // An exact float comparison: the size has to come back to the level's value itself, not
        // only near it.
        Assert.Equal(5.1f, Camera.main.orthographicSize);
    }

    [Fact]
    public void Phases_OnAPhoneEachGestureStepWaitsForItsGesture()
    {
        StartTutorial();
        Step(Enums.TutorialPhases.HIDDEN_OBJECTS);
        Step(Enums.TutorialPhases.HINT);
        Camera camera = Camera.main;
        // One pair for each gesture phase in order (ZOOM_IN, PAN, ZOOM_OUT): a wrong gesture
        // first, then the one asked for.
        string[][] wrongThenRight = { new[] { "drag 200 100", "pinch in" }, new[] { "pinch in", "drag 200 100" }, new[] { "drag 200 100", "pinch out" } };
        foreach (string[] gestures in wrongThenRight)
        {
            Enums.TutorialPhases phase = Tutorial.TutorialPhases;
            Vector3 position = camera.transform.position;
            float size = camera.orthographicSize;
            Next();
            Run(gestures[0]);
            Run("wait 1");
            Assert.False(MenuOpen("TutorialMenu"));
            Assert.Equal(size, camera.orthographicSize);
            Assert.Equal(position, camera.transform.position);

            Run(gestures[1]);
            Run("wait 1");
            Assert.True(MenuOpen("TutorialMenu"));
            // Relies on the enum listing the phases in the order they are played.
            Assert.Equal(phase + 1, Tutorial.TutorialPhases);
        }
        Assert.Equal(Enums.TutorialPhases.DEFAULT, Tutorial.TutorialPhases);
    }

    [Fact]
    public void Hint_MarksTheSecondObjectDuringTheGuidedPhasesThenAListedOne()
    {
        // On a tablet the guided part is only HIDDEN_OBJECTS, HINT and DEFAULT, which keeps the
        // way to the hint short.
        StartTutorial(true);
        Step(Enums.TutorialPhases.HIDDEN_OBJECTS);
        Next();
        Run("wait 1.5");
        Run("click ButtonHint");
        // Index 1 of the level's list is Lamp, the object the hint phase asks for.
        GameObject lamp = Game.hiddenObjectsInThisGame[1];
        GameObject hint = GameObject.FindGameObjectsWithTag("Hint").Single();
        // The hint sits on the object's AnimationHolder/Pivot child and not on the object's own
        // position.
        Assert.Equal(lamp.transform.Find("AnimationHolder/Pivot").position, hint.transform.position);
        Assert.False(Game.hints.btnHint.interactable);
        // While the hint shows, the button is off and the background takes every touch, so nothing
        // else can be pressed.
        Assert.True(Find("BlackBackground").GetComponent<CanvasGroup>().blocksRaycasts);
        Animator circle = Tutorial.cutoutCircleAnimator;
        Assert.Equal(Animator.StringToHash("ZoomIn"), circle.lastTrigger);
        // The cutout circle is anchored at Lamp's viewport point, so it opens around the object.
        Assert.Equal((Vector2)Camera.main.WorldToViewportPoint(lamp.transform.position), circle.GetComponent<RectTransform>().anchorMin);
        // A hint in the guided phase costs no coins.
        Assert.Equal(GeneralSettings.startCoins, GeneralSettings.coins);

        Run("tap Lamp");
        Assert.Empty(GameObject.FindGameObjectsWithTag("Hint"));
        Assert.True(Game.hints.btnHint.interactable);
        PlaySteps();

        // After the tutorial the hint marks the first findable object
        Run("click ButtonHint");
        // Index 2, Buddha, is the first object still findable once Locomotive and Lamp are gone.
        GameObject buddha = Game.hiddenObjectsInThisGame[2];
        Assert.Equal(buddha.transform.Find("AnimationHolder/Pivot").position, GameObject.FindGameObjectsWithTag("Hint").Single().transform.position);
    }

    [Fact]
    public void Win_ComesAtTheSixthObject()
    {
        StartTutorial(true);
        PlaySteps();
        foreach (string name in new[] { "Buddha", "Pitcher", "Apple" }) Run("tap " + name);
        // Two objects from the guided phases plus these three give five.
        Assert.Equal(5, Game.numberOfHiddenObjects);
        Run("wait 2");
        // Five objects are not a win: play goes on and the picture stays up.
        Assert.True(Variables.startGame);
        Assert.True(Find("PictureHolder").activeSelf);
        Assert.False(MenuOpen("HighScoreMenu"));

        Run("tap Sausage");
        Run("wait 0.1");
        // The sixth object ends the game within the same short wait, and the coins and points are
        // already saved.
        Assert.False(Variables.startGame);
        string prefs = Run("prefs");
        Assert.Contains("coins = " + (GeneralSettings.startCoins + GeneralSettings.coinsAddedOnEndOfLevel), prefs);
        Assert.Contains("pointsInLevelOne = " + GeneralSettings.pointsSum, prefs);
        // The picture is hidden and the high score card shown only after this further delay.
        Run("wait 1.2");
        Assert.False(Find("PictureHolder").activeSelf);
        Assert.True(MenuOpen("HighScoreMenu"));
        Assert.True(Find("HighScoreCard").activeSelf);
    }
}
