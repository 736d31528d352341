// The rules the level jobs rest on: combo, win counts and kept keys, time attack end, penalty, hint coins, star fill.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts levels straight away with StartLevel and finds listed objects with FindListed, whose
/// return value is the combo text of that find.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void Combo_RisesToX6AndScoresTenThousandTimesIt()
    {
        PlayerPrefs.SetInt("levelOneGameNumber", 3);   // 8 objects to find
        StartLevel("Level 1", 0, 0);
        // Seven finds, one fewer than the eight this game number needs, so the level does not end.
        string[] bingos = Enumerable.Range(0, 7).Select(i => FindListed()).ToArray();
        Assert.Equal(new[] { "X1", "X2", "X3", "X4", "X5", "X6", "X6" }, bingos);
        // 10,000 × 27 = 270,000 points.
        Assert.Equal(10000 * (1 + 2 + 3 + 4 + 5 + 6 + 6), GeneralSettings.pointsSum);
    }

    [Fact]
    public void Combo_DecaysInAboutThreeSeconds()
    {
        StartLevel("Level 1", 0, 0);
        FindListed();
        // At 2.8 s the combo is still on; by 3.1 s it is off and its fill is empty.
        Run("wait 2.8");
        Assert.True(Controller.combos.combo2x);
        Run("wait 0.3");
        Assert.False(Controller.combos.combo2x);
        Assert.Equal(0f, Controller.combos.comboFull.fillAmount);
        Assert.Equal("X1", FindListed());
    }

    /// <summary>
    /// Objects per game: 4 for game 1, two more per game after it, capped at 12 from game 5 on.
    /// </summary>
    [Theory]
    [InlineData(1, 4)]
    [InlineData(2, 6)]
    [InlineData(3, 8)]
    [InlineData(4, 10)]
    [InlineData(5, 12)]
    [InlineData(6, 12)]
    public void Win_ComesAfterTheObjectsOfTheGameNumber(int gameNumber, int objects)
    {
        PlayerPrefs.SetInt("levelOneGameNumber", gameNumber);
        StartLevel("Level 1", 0, 0);
        // One fewer find than needed, so the game must still run.
        for (int i = 1; i < objects; i++) FindListed();
        Run("wait 0.1");
        Assert.True(Variables.startGame);

        FindListed();
        Run("wait 0.1");
        Assert.False(Variables.startGame);
        // The game number rises by one but stays at 6: game 6 is followed by 6 again.
        Assert.Equal(System.Math.Min(gameNumber + 1, 6), GeneralSettings.gameNumberInLevel[0]);
    }

    [Fact]
    public void Keys_TwoOfAGameComeBackInTheNextAndTheOthersDoNot()
    {
        StartLevel("Level 1", 0, 0);
        // Copies, since the next StartLevel fills these static collections again.
        List<string> repeat = new List<string>(GeneralSettings.keysToRepeat), notRepeat = new List<string>(GeneralSettings.keysToNotRepeat);
        Assert.Equal(2, repeat.Count);
        Assert.Equal(2, notRepeat.Count);
        // Game 1 ends after its four objects.
        for (int i = 0; i < 4; i++) FindListed();
        Run("wait 0.1");

        StartLevel("Level 1", 0, 0);
        GameControllerBaseClass controller = Controller;
        // Game 2's objects: the listed ones whose colliders are on plus the dictionary keys, six
        // in all.
        List<string> game2 = controller.hiddenObjectsInThisGame.Where(h => h.GetComponent<Collider2D>().enabled)
            .Select(h => h.name).Concat(controller.hiddenObjectsDictionary.Keys).ToList();
        Assert.Equal(6, game2.Count);
        Assert.Subset(new HashSet<string>(game2), new HashSet<string>(repeat));
        Assert.Empty(game2.Intersect(notRepeat));
    }

    [Fact]
    public void TimeAttack_EndsAtZero()
    {
        StartLevel("Level 7", 1, 3);
        // After 29 s one second is left, so the clock starts at 30.
        Run("wait 29");
        Assert.True(Variables.startGame);
        Assert.Contains("Timer: 00:01", Run("show"));
        Run("wait 1");
        Assert.False(Variables.startGame);
        // The time-attack points are saved as 0.
        Assert.Contains("pointsInLevelSevenTA = 0", Run("prefs"));
        Run("wait 1.5");
        // The finish menu opens 1.5 s after the end.
        Assert.True(MenuOpen("HighScoreMenu"));
    }

    [Fact]
    public void Penalty_NeedsFiveQuickWrongTaps()
    {
        StartLevel("Level 1", 0, 0);
        // A 2.1 s pause after four wrong taps brings the count back to 0.
        for (int i = 0; i < 4; i++) Run("tap Background");
        Run("wait 2.1");
        Assert.Equal(0, Controller.numberOfWrongAnswers);
        Run("tap Background");
        Run("wait 0.1");
        // The fifth tap counts as the first of a new run, so no penalty.
        Assert.Equal(1, Controller.numberOfWrongAnswers);
        Assert.False(MenuOpen("PenaltyPauseMenu"));
        Assert.True(Variables.startGame);
    }

    [Fact]
    public void Pause_ResumedAtOnceGoesOnPlayingWithOneTimer()
    {
        StartLevel("Level 1", 0, 0);
        // Two quick pause and resume pairs must not start a second timer.
        foreach (string command in new[] { "click Pause", "click Resume", "click Pause", "click Resume", "wait 3" }) Run(command);
        Assert.True(Variables.startGame);
        // Substring(3) drops the minutes and colon, e.g. "00:05" gives 5; a doubled timer would
        // add 4 in two seconds.
        int seconds = int.Parse(Controller.timeText.text.Substring(3));
        Run("wait 2");
        Assert.Equal(seconds + 2, int.Parse(Controller.timeText.text.Substring(3)));
        Assert.Equal("X1", FindListed());
    }

    [Fact]
    public void WrongTap_AfterTenSpacedOnesStillResetsTheCombo()
    {
        StartLevel("Level 1", 0, 0);
        // Ten wrong taps, each followed by a pause, still do not stop wrong taps from resetting
        // the combo.
        for (int i = 0; i < 10; i++) { Run("tap Background"); Run("wait 2.1"); }
        FindListed();
        // The wrong tap resets the combo the find before started.
        Run("tap Background");
        Assert.Equal("X1", FindListed());
    }

    [Fact]
    public void Hint_OfferAnsweredAtOnceGoesOnWithOneTimerAndThePicture()
    {
        StartLevel("Level 1", 0, 0);
        // Ten coins are too few for a hint (50 is needed, see below).
        GeneralSettings.coins = 10;
        Run("click ButtonHint");
        Run("click No");
        Run("wait 3");
        int seconds = int.Parse(Controller.timeText.text.Substring(3));
        Run("wait 2");
        Assert.Equal(seconds + 2, int.Parse(Controller.timeText.text.Substring(3)));
        // The game picture is back after the refused offer.
        Assert.True(Controller.game.activeSelf);
    }

    [Fact]
    public void Hint_WithTooFewCoinsOffersAVideo()
    {
        StartLevel("Level 1", 0, 0);
        // One coin short of the 50 a hint costs.
        GeneralSettings.coins = 49;
        Run("click ButtonHint");
        Run("wait 1.5");
        Assert.True(MenuOpen("VideoForCoinsMenu"));
        Assert.False(Controller.game.activeSelf);
        // Opening the video offer takes no coins.
        Assert.Equal(49, GeneralSettings.coins);

        Run("click No");
        Run("wait 1.5");
        Assert.True(Variables.startGame);
        Assert.True(MenuOpen("GamePlayMenu"));

        Run("click ButtonHint");
        Run("wait 1.5");
        Run("click Yes");
        // No video is available, so the offer's message text is shown and play goes on.
        Assert.Contains("Text: " + LanguageManager.VideoNotAvailable, Run("show"));
        Assert.True(Variables.startGame);

        GeneralSettings.coins = 50;
        Run("wait 1.5");
        Run("click ButtonHint");
        // 50 − 50 = 0: the hint takes exactly its price, and a single hint object appears.
        Assert.Equal(0, GeneralSettings.coins);
        Assert.Single(GameObject.FindGameObjectsWithTag("Hint"));
    }

    [Theory]
    [InlineData(210000, 3, 0.61f)]
    [InlineData(660000, 5, 1f)]
    public void Stars_FillToTheLevelsThresholds(int pointsBefore, int stars, float fill)
    {
        PlayerPrefs.SetInt("pointsInLevelOne", pointsBefore);
        StartLevel("Level 1", 0, 0);
        // Four finds end game 1; 20 s leaves time for the finish screen to count the stars.
        for (int i = 0; i < 4; i++) FindListed();
        Run("wait 20");
        Assert.Equal(stars, GeneralSettings.starsWonInLevel[0]);
        // Compared to two decimal places.
        Assert.Equal(fill, GeneralSettings.fillAmountForStarsByLevel[0], 2);
        Assert.Contains("NumberOfStars: " + stars + "/5", Run("show"));
    }
}
