// The rules of the game's own classes that every job rests on: saved progress read back under the keys the
// finish screen writes, the colliders HelperClass turns off and back on, the English file filling LanguageManager.
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the game's own classes directly, without the menu's commands.
/// </summary>
public class SettingsTests : GameTest
{
    [Fact]
    public void Load_ReadsBackWhatTheFinishScreenSavesForEveryLevelOfBothWorlds()
    {
        // The finish screen writes prefs for whichever world and level GeneralSettings has as
        // current.
        HighScoreMenu finish = new GameObject("HighScoreMenu").AddComponent<HighScoreMenu>();
        GeneralSettings.isTutorial = 1;
        for (int world = 0; world < 2; world++)
            for (int level = 0; level < (world == 0 ? 9 : 10); level++)
            {
                GeneralSettings.currentWorld = world;
                // Both level fields are set, so either world reads the same level.
                GeneralSettings.currentLevel = GeneralSettings.world2CurrentLevel = level;
                int[] stars = world == 0 ? GeneralSettings.starsWonInLevel : GeneralSettings.world2StarsWonInLevel;
                int[] games = world == 0 ? GeneralSettings.gameNumberInLevel : GeneralSettings.world2GameNumberInLevel;
                int[] highScores = world == 0 ? GeneralSettings.highScoreInLevel : GeneralSettings.world2HighScoreInLevel;
                float[] fills = world == 0 ? GeneralSettings.fillAmountForStarsByLevel : GeneralSettings.world2FillAmountForStarsByLevel;
                // Distinct values per level and world, e.g. world 2 level 3: 4 stars, game 4, high
                // score 14,000, fill 0.8.
                stars[level] = level % 5 + 1;
                games[level] = level % 6 + 1;
                highScores[level] = 1000 * (world * 10 + level + 1);
                fills[level] = (level % 5 + 1) / 5f;
                finish.SetPlayerPrefs();
            }

        // Load runs after the restart, so only prefs that were written reach the arrays.
        Restart();
        GeneralSettings.Load();
        for (int level = 0; level < 10; level++)
        {
            if (level < 9)
            {
                Assert.Equal(level % 5 + 1, GeneralSettings.starsWonInLevel[level]);
                Assert.Equal(level % 6 + 1, GeneralSettings.gameNumberInLevel[level]);
                Assert.Equal(1000 * (level + 1), GeneralSettings.highScoreInLevel[level]);
                Assert.Equal((level % 5 + 1) / 5f, GeneralSettings.fillAmountForStarsByLevel[level]);
            }
            Assert.Equal(level % 5 + 1, GeneralSettings.world2StarsWonInLevel[level]);
            Assert.Equal(level % 6 + 1, GeneralSettings.world2GameNumberInLevel[level]);
            Assert.Equal(1000 * (10 + level + 1), GeneralSettings.world2HighScoreInLevel[level]);
            Assert.Equal((level % 5 + 1) / 5f, GeneralSettings.world2FillAmountForStarsByLevel[level]);
        }
        // World 1: 1+2+3+4+5+1+2+3+4 = 25; world 2: 15+15 = 30.
        Assert.Equal(new[] { 25, 30 }, GeneralSettings.starsInWorld);
    }

    [Fact]
    public void Colliders_TurnedOffComeBackOnAndNoOthers()
    {
        GameObject[] objects = new GameObject[3];
        for (int i = 0; i < 3; i++) objects[i] = new GameObject("Object" + i);
        BoxCollider2D[] colliders = { objects[0].AddComponent<BoxCollider2D>(), objects[1].AddComponent<BoxCollider2D>(), objects[2].AddComponent<BoxCollider2D>() };
        // Collider 1 is already off before the disable and must stay off afterwards.
        colliders[1].enabled = false;

        HelperClass.DisableCollidersOnScene(objects);
        Assert.All(colliders, c => Assert.False(c.enabled));
        HelperClass.DisableCollidersOnScene(objects);   // again: the ones turned off first are still remembered
        HelperClass.EnableCollidersOnScene(objects);
        // Only the colliders that were on before the first disable come back on.
        Assert.Equal(new[] { true, false, true }, new[] { colliders[0].enabled, colliders[1].enabled, colliders[2].enabled });
    }

    [Fact]
    public void ThaiFonts_ReplaceTheNormalOnesOnceAndStayOnTheNextScenesChange()
    {
        StartLevel("Level 1", 0, 0);
        FontManager fonts = FontManager.Instance;
        UnityEngine.UI.Text timer = Controller.timeText;
        // Starts from the first normal font so the swap can be seen.
        timer.font = fonts.normalFonts[0];
        // ChangeFontForThai reads the chosen language from prefs.
        PlayerPrefs.SetString("choosenLanguage", "_th");
        fonts.ChangeFontForThai();
        Assert.Same(fonts.thaiFonts[0], timer.font);
        fonts.ChangeFontForThai();   // as the next level's start does
        // A second call leaves the Thai font in place.
        Assert.Same(fonts.thaiFonts[0], timer.font);
    }

    [Fact]
    public void EnglishFile_FillsLanguageManagerUpToItsLastIndexes()
    {
        // "?" marks these fields, so the asserts show RefreshJSON replaced them.
        LanguageManager.hiddenObject = LanguageManager.ClothesIron = LanguageManager.tutorialSentenceHiddenObjects = "?";
        LanguageManager.choosenLanguage = "_en";
        LanguageManager.RefreshJSON();
        Assert.Equal("HIDDEN OBJECT", LanguageManager.hiddenObject);                  // index 0
        Assert.StartsWith("Hello! I'm Alice", LanguageManager.tutorialSentenceHiddenObjects);
        Assert.Equal("Clothes Iron", LanguageManager.ClothesIron);                    // index 1952
        // Not preset above: filled from the file alone.
        Assert.Equal("Anatomy Mannequin", LanguageManager.AnatomyMannequin);
    }
}
