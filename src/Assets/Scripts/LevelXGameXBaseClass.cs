/*
 * Runs one round of a hidden-object search game inside a Unity scene: after a start delay it
 * builds the round's word list, responds to taps, detects the win and saves progress. Start picks
 * the PlayerPrefs key names for the current world and level and then launches the StartGame
 * coroutine. StartGame fills gameController.hiddenObjectsDictionary, shuffles it and trims it
 * using the static keysToRepeat and keysToNotRepeat lists in GeneralSettings, which carry words
 * over from one game to the next in the same level. Variables.startGame gates Update, which checks
 * Win every frame and passes finished single touches to FindHiddenObjects. SetWinParameters clears
 * that flag, saves progress and starts the closing coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Base behaviour for one level game. It reads and writes shared static state in GeneralSettings
/// and Variables, and gets raycasting, scoring, combos and UI from the assigned
/// GameControllerBaseClass.
/// </summary>
public class LevelXGameXBaseClass: MonoBehaviour
{
    #region Variables declaration

    /// <summary>
    /// Must be assigned before Start runs: Start reads its startGameTime, and nearly every method
    /// goes through it.
    /// </summary>
    public GameControllerBaseClass gameController;
    /// <summary>
    /// Its FinishHolderInHighScoreMenu is called once the round's win sequence shows the high score
    /// menu.
    /// </summary>
    public HighScoreMenu highScoreScript;

    /// <summary>
    /// Shuffled hidden-object names for this round. keys is filled only in World1 and keysWorldTwo
    /// only in World2, so each list stays null in the other world.
    /// </summary>
    protected List<string> keys, keysWorldTwo;

    /// <summary>
    /// Name and translated word of the most recently found object, passed to ChangeObjectInList.
    /// </summary>
    protected string key, value;

    /// <summary>
    /// Transform hit by the last tap raycast. Its name decides whether the tap is a miss, an
    /// ignored button or a find.
    /// </summary>
    protected Transform result;

    /// <summary>
    /// Score passed to AddScore for each found object; Start sets it to 10000.
    /// </summary>
    protected int pointsPerObject;

    /// <summary>
    /// Anchor for the bingo effect, looked up again on every find.
    /// </summary>
    protected Transform pivot;

    /// <summary>
    /// level is compared with the current level to decide whether this is a normal level game;
    /// levelTA is used for the time attack branch. Start does not assign either one, so both must
    /// hold their intended values before StartGame and Win read them.
    /// </summary>
    protected Enums.WorldLevels level;
    protected Enums.WorldLevels levelTA;
    /// <summary>
    /// PlayerPrefs key names chosen in Start. SetWinParameters stores the game number and the
    /// points under them.
    /// </summary>
    protected string levelGameNumber, pointsInLevel;
    /// <summary>
    /// Stays empty for World1 Level1, because that case has no time attack key.
    /// </summary>
    protected string pointsInLevelTA = string.Empty;

    #endregion

    /// <summary>
    /// Maps the current world and gallery position to PlayerPrefs key names, then schedules the
    /// round start. A gallery position with no matching case leaves the key names unchanged.
    /// </summary>
    protected virtual void Start()
    {
        key = value = string.Empty;

        // Every object found during the round adds this many points through AddScore.
        pointsPerObject = 10000;

        // World1 reads currentLevel and World2 reads world2CurrentLevel. Each pair of gallery
        // positions shares one set of keys: for example, World1 Level4 and Level5 both save under
        // the "Three" keys.
        if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World1)
        {
            switch (GeneralSettings.currentLevel)
            {
                case (int)Enums.GalleryLevelsPosition.Level1:

                    levelGameNumber = "levelOneGameNumber";
                    pointsInLevel = "pointsInLevelOne";
                    pointsInLevelTA = string.Empty;

                    break;
                case (int)Enums.GalleryLevelsPosition.Level2:
                case (int)Enums.GalleryLevelsPosition.Level3:

                    levelGameNumber = "levelTwoGameNumber";
                    pointsInLevel = "pointsInLevelTwo";
                    pointsInLevelTA = "pointsInLevelTwoTA";

                    break;
                case (int)Enums.GalleryLevelsPosition.Level4:
                case (int)Enums.GalleryLevelsPosition.Level5:

                    levelGameNumber = "levelThreeGameNumber";
                    pointsInLevel = "pointsInLevelThree";
                    pointsInLevelTA = "pointsInLevelThreeTA";

                    break;
                case (int)Enums.GalleryLevelsPosition.Level6:
                case (int)Enums.GalleryLevelsPosition.Level7:

                    levelGameNumber = "levelFourGameNumber";
                    pointsInLevel = "pointsInLevelFour";
                    pointsInLevelTA = "pointsInLevelFourTA";

                    break;
                case (int)Enums.GalleryLevelsPosition.Level8:
                case (int)Enums.GalleryLevelsPosition.Level9:

                    levelGameNumber = "levelFiveGameNumber";
                    pointsInLevel = "pointsInLevelFive";
                    pointsInLevelTA = "pointsInLevelFiveTA";

                    break;
            }
        }
        else if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World2)
        {
            // World2 goes on from the World1 numbering: its gallery positions 1 and 2 save under
            // the "Six" keys, up to 9 and 10 under the "Ten" keys.
            switch (GeneralSettings.world2CurrentLevel)
            {
                case (int)Enums.GalleryLevelsPosition.Level1:
                case (int)Enums.GalleryLevelsPosition.Level2:

                    levelGameNumber = "levelSixGameNumber";
                    pointsInLevel = "pointsInLevelSix";
                    pointsInLevelTA = "pointsInLevelSixTA";

                    break;
                case (int)Enums.GalleryLevelsPosition.Level3:
                case (int)Enums.GalleryLevelsPosition.Level4:

                    levelGameNumber = "levelSevenGameNumber";
                    pointsInLevel = "pointsInLevelSeven";
                    pointsInLevelTA = "pointsInLevelSevenTA";

                    break;
                case (int)Enums.GalleryLevelsPosition.Level5:
                case (int)Enums.GalleryLevelsPosition.Level6:

                    levelGameNumber = "levelEightGameNumber";
                    pointsInLevel = "pointsInLevelEight";
                    pointsInLevelTA = "pointsInLevelEightTA";

                    break;
                case (int)Enums.GalleryLevelsPosition.Level7:
                case (int)Enums.GalleryLevelsPosition.Level8:

                    levelGameNumber = "levelNineGameNumber";
                    pointsInLevel = "pointsInLevelNine";
                    pointsInLevelTA = "pointsInLevelNineTA";

                    break;
                case (int)Enums.GalleryLevelsPosition.Level9:
                case (int)Enums.GalleryLevelsPosition.Level10:

                    levelGameNumber = "levelTenGameNumber";
                    pointsInLevel = "pointsInLevelTen";
                    pointsInLevelTA = "pointsInLevelTenTA";

                    break;
            }
        }

        // The round does not start at once. Input and win checks stay idle until StartGame sets
        // Variables.startGame after the controller's delay.
        StartCoroutine(StartGame(gameController.startGameTime));
    }

    /// <summary>
    /// Builds and trims the round's word list. It runs the steps in this order: delay, fill
    /// dictionary, shuffle, drop words already used in this level, cut to the game's size, add the
    /// carried-over words back, prune the dictionary to match, show three words, then record what
    /// the next game should repeat or skip.
    /// </summary>
    IEnumerator StartGame(float startGameTime)
    {
        yield return new WaitForSeconds(startGameTime);

        // Setting this flag turns on Update's win checks and tap handling.
        Variables.startGame = true;

        // Maps each hidden object's name to its translated word. Add throws if two hidden objects
        // share a hiddenObjectName.
        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);

        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
        {
            // When the chosen language is "_th", translatedWord is passed through ThaiFontAdjuster
            // and written back onto the component before it goes into the dictionary.
            if (PlayerPrefs.GetString("choosenLanguage") == "_th")
            {
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }

        // The dictionary is replaced with a shuffled copy, so the order of its keys, and so which
        // objects a game uses, changes from round to round.
        gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

        if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World1)
        {
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
        }
        else
        {
            keysWorldTwo = new List<string>(gameController.hiddenObjectsDictionary.Keys);
        }

        // Trimming and the carry-over bookkeeping run only when the current level equals level. In
        // the time attack path the full shuffled set stays in the dictionary.
        if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World1)
        {
            if (GeneralSettings.currentLevel == (int)level)   // I chance to check current level, because, while the game is currently playing i can navigate to other galleries and stuff start to break.
            {
                // When this is the first game of the level, the stored skip list is emptied
                // instead of applied, so a fresh start of the level can draw from every word
                // again.
                if (GeneralSettings.keysToNotRepeat.Count != 0)
                {
                    if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_ONE) // if this is first game in a level clear this list in case user return to main menu.
                    {
                        for (int i = GeneralSettings.keysToNotRepeat.Count - 1; i >= 0; i--)    // clear all this list
                        {
                            GeneralSettings.keysToNotRepeat.RemoveAt(i);
                        }
                    }
                    else    // proceed
                    {
                        // In later games every word shown in earlier games of this level is taken
                        // out of the candidates.
                        for (int i = 0; i < GeneralSettings.keysToNotRepeat.Count; i++)
                        {
                            keys.Remove(GeneralSettings.keysToNotRepeat[i]);
                        }
                    }
                }

                // The two carried-over words are taken out here as well, so the trimming below
                // counts only new words; the loop near the end adds them back.
                if (GeneralSettings.keysToRepeat.Count != 0)
                {
                    if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_ONE)
                    {
                        for (int i = GeneralSettings.keysToRepeat.Count - 1; i >= 0; i--)
                        {
                            GeneralSettings.keysToRepeat.RemoveAt(i);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < GeneralSettings.keysToRepeat.Count; i++)
                        {
                            keys.Remove(GeneralSettings.keysToRepeat[i]);
                        }
                    }
                }

                // The list is cut to a target size for each game, counting the carried-over words.
                // Trace for game three with two carried words: the list is cut to 6, the 2 are
                // added back, and 8 words result. With no carried words it is cut straight to 8.
                // Games one to six end with 4, 6, 8, 10, 12 and 12 words. If keysToRepeat holds
                // neither 0 nor 2 entries in games two to six, no cut happens. A list already
                // shorter than the target is left as it is.
                if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_ONE)
                {
                    for (int i = keys.Count - 1; i >= 4; i--)
                    {
                        keys.RemoveAt(i); // removing elements of the list
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_TWO)
                {
                    // Two carried words: keep 4 new ones, and re-adding the 2 gives 6.
                    if (GeneralSettings.keysToRepeat.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 4; i--)
                        {
                            keys.RemoveAt(i); // removing elements of the list
                        }
                    }
                    else if (GeneralSettings.keysToRepeat.Count == 0)
                    {
                        // No carried words: keep 6 new ones directly.
                        for (int i = keys.Count - 1; i >= 6; i--)
                        {
                            keys.RemoveAt(i); // removing elements of the list
                        }
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_THREE)
                {
                    if (GeneralSettings.keysToRepeat.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 6; i--)
                        {
                            keys.RemoveAt(i); // removing elements of the list
                        }
                    }
                    else if (GeneralSettings.keysToRepeat.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 8; i--)
                        {
                            keys.RemoveAt(i); // removing elements of the list
                        }
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_FOUR)
                {
                    if (GeneralSettings.keysToRepeat.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 8; i--)
                        {
                            keys.RemoveAt(i); // removing elements of the list
                        }
                    }
                    else if (GeneralSettings.keysToRepeat.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 10; i--)
                        {
                            keys.RemoveAt(i); // removing elements of the list
                        }
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_FIVE)
                {
                    if (GeneralSettings.keysToRepeat.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 10; i--)
                        {
                            keys.RemoveAt(i); // removing elements of the list
                        }
                        // The skip list has already been applied above. Replacing it here means
                        // that after games five and six it holds only the words left over from
                        // this game.
                        GeneralSettings.keysToNotRepeat = new List<string>(); // removing elements of the list
                    }
                    else if (GeneralSettings.keysToRepeat.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 12; i--)
                        {
                            keys.RemoveAt(i); // removing elements of the list
                        }
                        GeneralSettings.keysToNotRepeat = new List<string>(); // removing elements of the list
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_SIX)
                {
                    if (GeneralSettings.keysToRepeat.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 10; i--)
                        {
                            keys.RemoveAt(i); // removing elements of the list
                        }
                        GeneralSettings.keysToNotRepeat = new List<string>(); // removing elements of the list
                    }
                    else if (GeneralSettings.keysToRepeat.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 12; i--)
                        {
                            keys.RemoveAt(i); // removing elements of the list
                        }
                        GeneralSettings.keysToNotRepeat = new List<string>(); // removing elements of the list
                    }
                }

                // Adds the carried words back at the end of the list. They become part of this
                // round only if they also exist in this game's dictionary, which the pruning below
                // checks.
                for (int i = 0; i < GeneralSettings.keysToRepeat.Count; i++) // these returns keys to game, which we removed in lines above 
                {
                    keys.Add(GeneralSettings.keysToRepeat[i]);
                }

                // Also need to remove excess objects from dictionary, because, occasionally, those long-hold can still appear while clicking.
                List<string> removeKeysFromList = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
                // Removes from the dictionary every key that did not survive the trimming. The
                // controller's lookups then cover only this round's words, and a carried key that
                // is not in this game's dictionary is dropped.
                for (int i = 0; i < removeKeysFromList.Count; i++)
                {
                    gameController.hiddenObjectsDictionary.Remove(removeKeysFromList[i]);   // Removes from the dictionary
                }
                // Rebuilds the list from the dictionary so the two hold exactly the same keys.
                keys = gameController.hiddenObjectsDictionary.Keys.ToList();    // And refreshes the list
            }
        }
        else if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World2)
        {
            // World2 copy of the same sequence. It uses keysWorldTwo, the WorldTwo carry-over
            // lists and world2GameNumberInLevel, with identical sizes: 4, 6, 8, 10, 12 and 12
            // words.
            if (GeneralSettings.world2CurrentLevel == (int)level)
            {
                if (GeneralSettings.keysToNotRepeatWorldTwo.Count != 0)
                {
                    if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_ONE) // if this is first game in a level clear this list in case user return to main menu.
                    {
                        for (int i = GeneralSettings.keysToNotRepeatWorldTwo.Count - 1; i >= 0; i--)    // clear all this list
                        {
                            GeneralSettings.keysToNotRepeatWorldTwo.RemoveAt(i);
                        }
                    }
                    else    // proceed
                    {
                        for (int i = 0; i < GeneralSettings.keysToNotRepeatWorldTwo.Count; i++)
                        {
                            keysWorldTwo.Remove(GeneralSettings.keysToNotRepeatWorldTwo[i]);
                        }
                    }
                }

                if (GeneralSettings.keysToRepeatWorldTwo.Count != 0)
                {
                    if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_ONE)
                    {
                        for (int i = GeneralSettings.keysToRepeatWorldTwo.Count - 1; i >= 0; i--)
                        {
                            GeneralSettings.keysToRepeatWorldTwo.RemoveAt(i);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < GeneralSettings.keysToRepeatWorldTwo.Count; i++)
                        {
                            keysWorldTwo.Remove(GeneralSettings.keysToRepeatWorldTwo[i]);
                        }
                    }
                }

                // Same size table as in World1. For example, World2 game four with two carried
                // words is cut to 8 and reaches 10 after they are added back.
                if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_ONE)
                {
                    for (int i = keysWorldTwo.Count - 1; i >= 4; i--)
                    {
                        keysWorldTwo.RemoveAt(i); // removing elements of the list
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_TWO)
                {
                    if (GeneralSettings.keysToRepeatWorldTwo.Count == 2)
                    {
                        for (int i = keysWorldTwo.Count - 1; i >= 4; i--)
                        {
                            keysWorldTwo.RemoveAt(i); // removing elements of the list
                        }
                    }
                    else if (GeneralSettings.keysToRepeatWorldTwo.Count == 0)
                    {
                        for (int i = keysWorldTwo.Count - 1; i >= 6; i--)
                        {
                            keysWorldTwo.RemoveAt(i); // removing elements of the list
                        }
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_THREE)
                {
                    if (GeneralSettings.keysToRepeatWorldTwo.Count == 2)
                    {
                        for (int i = keysWorldTwo.Count - 1; i >= 6; i--)
                        {
                            keysWorldTwo.RemoveAt(i); // removing elements of the list
                        }
                    }
                    else if (GeneralSettings.keysToRepeatWorldTwo.Count == 0)
                    {
                        for (int i = keysWorldTwo.Count - 1; i >= 8; i--)
                        {
                            keysWorldTwo.RemoveAt(i); // removing elements of the list
                        }
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_FOUR)
                {
                    if (GeneralSettings.keysToRepeatWorldTwo.Count == 2)
                    {
                        for (int i = keysWorldTwo.Count - 1; i >= 8; i--)
                        {
                            keysWorldTwo.RemoveAt(i); // removing elements of the list
                        }
                    }
                    else if (GeneralSettings.keysToRepeatWorldTwo.Count == 0)
                    {
                        for (int i = keysWorldTwo.Count - 1; i >= 10; i--)
                        {
                            keysWorldTwo.RemoveAt(i); // removing elements of the list
                        }
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_FIVE)
                {
                    if (GeneralSettings.keysToRepeatWorldTwo.Count == 2)
                    {
                        for (int i = keysWorldTwo.Count - 1; i >= 10; i--)
                        {
                            keysWorldTwo.RemoveAt(i); // removing elements of the list
                        }
                        GeneralSettings.keysToNotRepeatWorldTwo = new List<string>(); // removing elements of the list
                    }
                    else if (GeneralSettings.keysToRepeatWorldTwo.Count == 0)
                    {
                        for (int i = keysWorldTwo.Count - 1; i >= 12; i--)
                        {
                            keysWorldTwo.RemoveAt(i); // removing elements of the list
                        }
                        GeneralSettings.keysToNotRepeatWorldTwo = new List<string>(); // removing elements of the list
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_SIX)
                {
                    if (GeneralSettings.keysToRepeatWorldTwo.Count == 2)
                    {
                        for (int i = keysWorldTwo.Count - 1; i >= 10; i--)
                        {
                            keysWorldTwo.RemoveAt(i); // removing elements of the list
                        }
                        GeneralSettings.keysToNotRepeatWorldTwo = new List<string>(); // removing elements of the list
                    }
                    else if (GeneralSettings.keysToRepeatWorldTwo.Count == 0)
                    {
                        for (int i = keysWorldTwo.Count - 1; i >= 12; i--)
                        {
                            keysWorldTwo.RemoveAt(i); // removing elements of the list
                        }
                        GeneralSettings.keysToNotRepeatWorldTwo = new List<string>(); // removing elements of the list
                    }
                }

                // Re-adds the World2 carried words before the dictionary is pruned to match.
                for (int i = 0; i < GeneralSettings.keysToRepeatWorldTwo.Count; i++) // these returns keys to game, which we removed in lines above 
                {
                    keysWorldTwo.Add(GeneralSettings.keysToRepeatWorldTwo[i]);
                }

                // Also need to remove excess objects from dictionary, because, occasionally, those long-hold can still appear while clicking.
                List<string> removeKeysFromList = gameController.hiddenObjectsDictionary.Keys.Except(keysWorldTwo).ToList();
                // Drops dictionary entries outside keysWorldTwo, then rebuilds keysWorldTwo from
                // what remains.
                for (int i = 0; i < removeKeysFromList.Count; i++)
                {
                    gameController.hiddenObjectsDictionary.Remove(removeKeysFromList[i]);   // Removes from the dictionary
                }
                keysWorldTwo = gameController.hiddenObjectsDictionary.Keys.ToList();    // And refreshes the list
            }
        }

        // Fills the three on-screen word slots from the first three keys. The list must hold at
        // least three entries here, or the indexing throws.
        if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World1)
        {
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
        }
        else
        {
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keysWorldTwo[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keysWorldTwo[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keysWorldTwo[2]];
        }

        for (int i = 0; i < 3; i++)
        {
            gameController.EnableCollider();
        }

        #region Writing in keysToNotRepeat, keysRepeat lists

        // Records what the next game in this level should do. The first two keys will be shown
        // again, and every other key of this round is added to the skip list. For example, with 6
        // keys, 2 go to keysToRepeat and 4 are appended to keysToNotRepeat. This runs only when
        // the current level equals level.
        if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World1)
        {
            if (GeneralSettings.currentLevel == (int)level)
            {
                // Replaces any earlier carry-over list; the list must hold at least two keys.
                GeneralSettings.keysToRepeat = new List<string>() { keys[0], keys[1] };   // First 2 of the keys in the list, later after win screen, remove these 2 keys from the list and all items which remain in the list put into the notRepeat list
                for (int i = 0; i < GeneralSettings.keysToRepeat.Count; i++)
                {
                    keys.Remove(GeneralSettings.keysToRepeat[i]);
                }
                // Appends rather than replaces, so the skip list grows across games until it is
                // cleared in game one or reset in games five and six.
                for (int i = 0; i < keys.Count; i++)
                {
                    GeneralSettings.keysToNotRepeat.Add(keys[i]);
                }
            }
        }
        else if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World2)
        {
            if (GeneralSettings.world2CurrentLevel == (int)level)
            {
                // World2 counterpart: the first two keys carry over, and the rest are appended to
                // keysToNotRepeatWorldTwo.
                GeneralSettings.keysToRepeatWorldTwo = new List<string>() { keysWorldTwo[0], keysWorldTwo[1] };   // First 2 of the keys in the list, later after win screen, remove these 2 keys from the list and all items which remain in the list put into the notRepeat list
                for (int i = 0; i < GeneralSettings.keysToRepeatWorldTwo.Count; i++)
                {
                    keysWorldTwo.Remove(GeneralSettings.keysToRepeatWorldTwo[i]);
                }
                for (int i = 0; i < keysWorldTwo.Count; i++)
                {
                    GeneralSettings.keysToNotRepeatWorldTwo.Add(keysWorldTwo[i]);
                }
            }
        }
        
        #endregion
    }

    /// <summary>
    /// Per-frame loop, active only after StartGame sets Variables.startGame.
    /// </summary>
    void Update()
    {
        if (Variables.startGame)
        {
            // Win runs before this frame's tap is handled, so a find made in this frame is counted
            // toward the win on the next frame.
            Win();

            // A tap counts only on a single-finger touch as it ends or is cancelled. Multi-touch
            // gestures are ignored.
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    // A tap is not processed while the image is being dragged or zoomed.
                    if (!Variables.isMovingZoomedImage && !Variables.isZooming)     // Problem with sliders
                    {
                        FindHiddenObjects();
                    }
                }
            }
            // The controller advances the active combo on every frame while isCombo is set.
            if (gameController.combos.isCombo)
            {
                gameController.ComboByTime();
            }
        }
    }

    /// <summary>
    /// Checks every frame whether the round is over. In a normal level game the round ends when the
    /// controller's found count equals the target for the current game number, for example
    /// HO_GAME_TWO in game two. In the time attack branch it ends when the controller's TimeInt
    /// reaches 0.
    /// </summary>
    void Win()
    {
        if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World1)
        {
            if (GeneralSettings.currentLevel == (int)level)
            {
                // The current game number selects the target count. A game number outside GAME_ONE
                // to GAME_SIX matches no branch, so no win is raised.
                if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_ONE)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_ONE)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_TWO)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_TWO)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_THREE)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_THREE)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_FOUR)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_FOUR)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_FIVE)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_FIVE)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_SIX)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_SIX)
                    {
                        SetWinParameters();
                    }
                }
            }
            else
            {
                // Reached when the current level differs from level. A win is checked only if
                // levelTA is set and the game number stored for levelTA is GAME_TA.
                if (levelTA != Enums.WorldLevels.NULL)      // if true, this is a method for Time Attack. Access this method if this is Time Attack in gallery by world and level.
                {
                    if (GeneralSettings.gameNumberInLevel[(int)levelTA] == (int)Enums.NumberOfGames.GAME_TA)   // since this game is in TA being in diferent levels, check in this way is it season 1
                    {
                        // In time attack the round ends when TimeInt reaches 0, not when a count
                        // of found objects is reached.
                        if (gameController.TimeInt == 0)
                        {
                            SetWinParameters();
                        }
                    }
                }
            }
        }
        else if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World2)
        {
            // World2 copy of the checks above, using world2CurrentLevel and
            // world2GameNumberInLevel.
            if (GeneralSettings.world2CurrentLevel == (int)level)
            {
                if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_ONE)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_ONE)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_TWO)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_TWO)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_THREE)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_THREE)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_FOUR)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_FOUR)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_FIVE)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_FIVE)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == (int)Enums.NumberOfGames.GAME_SIX)
                {
                    if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_SIX)
                    {
                        SetWinParameters();
                    }
                }
            }
            else
            {
                // World2 time attack check, using world2GameNumberInLevel at levelTA.
                if (levelTA != Enums.WorldLevels.NULL)      // if true, this is a method for Time Attack. Access this method if this is Time Attack in gallery by world and level.
                {
                    if (GeneralSettings.world2GameNumberInLevel[(int)levelTA] == (int)Enums.NumberOfGames.GAME_TA)   // since this game is in TA being in diferent levels, check in this way is it season 1
                    {
                        if (gameController.TimeInt == 0)
                        {
                            SetWinParameters();
                        }
                    }
                }
            }
        }
    }
 
    /// <summary>
    /// Saves the result of a finished round and starts the closing sequence.
    /// </summary>
    void SetWinParameters()
    {
        // Clearing the flag first stops Update from calling Win again, so this method runs once
        // per round, not on every later frame.
        Variables.startGame = false;

        // Increasing game numbers in unlocked levels and adding points to it.
        if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World1)
        {
            if (GeneralSettings.currentLevel == (int)level)
            {
                // Moves the level on to its next game. The numeric order of the enum makes
                // GAME_SIX the upper bound, so after game six further wins replay game six while
                // the points keep adding up.
                if (GeneralSettings.gameNumberInLevel[(int)level] < (int)Enums.NumberOfGames.GAME_SIX)
                {
                    GeneralSettings.gameNumberInLevel[(int)level]++;
                }
                // pointsSum is added to the level's running total, and both the game number and
                // the total are saved under the key names Start chose.
                GeneralSettings.points[(int)level] += gameController.pointsSum;
                PlayerPrefs.SetInt(levelGameNumber, GeneralSettings.gameNumberInLevel[(int)level]);
                PlayerPrefs.SetInt(pointsInLevel, GeneralSettings.points[(int)level]);
            }
            else
            {
                // Time attack adds the points to levelTA's total and saves it under the TA key.
                // Start leaves that key empty for World1 Level1.
                GeneralSettings.points[(int)levelTA] += gameController.pointsSum;
                PlayerPrefs.SetInt(pointsInLevelTA, GeneralSettings.points[(int)levelTA]);
            }
        }
        else if (GeneralSettings.currentWorld == (int)Enums.WorldPosition.World2)
        {
            if (GeneralSettings.world2CurrentLevel == (int)level)
            {
                if (GeneralSettings.world2GameNumberInLevel[(int)level] < (int)Enums.NumberOfGames.GAME_SIX)
                {
                    GeneralSettings.world2GameNumberInLevel[(int)level]++;
                }
                GeneralSettings.world2Points[(int)level] += gameController.pointsSum;
                PlayerPrefs.SetInt(levelGameNumber, GeneralSettings.world2GameNumberInLevel[(int)level]);
                PlayerPrefs.SetInt(pointsInLevel, GeneralSettings.world2Points[(int)level]);
            }
            else
            {
                GeneralSettings.world2Points[(int)levelTA] += gameController.pointsSum;
                PlayerPrefs.SetInt(pointsInLevelTA, GeneralSettings.world2Points[(int)levelTA]);
            }
        }

        // Every finished round, level game or time attack, adds the fixed end-of-level coin bonus.
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
        PlayerPrefs.SetInt("coins", GeneralSettings.coins);

        // Writes the PlayerPrefs changes to disk before the closing sequence begins.
        PlayerPrefs.Save();

        StartCoroutine(CallFinishLevelHolder());
    }
    
    /// <summary>
    /// Closing sequence: stops the controller's music, waits, hides the picture, shows the high
    /// score menu and waits for its animation.
    /// </summary>
    IEnumerator CallFinishLevelHolder()
    {
        // The music is stopped only when music is switched on and the controller has an
        // AudioSource.
        if (SoundManager.Instance.musicOnOff == 1 && gameController.GetComponent<AudioSource>() != null)
        {
            gameController.GetComponent<AudioSource>().Stop();
        }

        // Pauses for 1.1 seconds before the picture is hidden.
        yield return new WaitForSeconds(1.1f);

        // Hides the grandparent object, the picture holder of this game.
        transform.parent.transform.parent.gameObject.SetActive(false);    // PictureHolder.

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);

        highScoreScript.FinishHolderInHighScoreMenu();

        // Waits one frame at a time until layer 0 of the menu's animator reports a normalizedTime
        // of at least 1, meaning its current state has played through once.
        do
        {
            yield return null;
        }
        while (gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime < 1);

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Handles one tap: raycasts at the pointer position and sorts the hit into a miss, an ignored
    /// control or a find.
    /// </summary>
    void FindHiddenObjects()
    {
        result = gameController.RaycastFunct2D(Input.mousePosition);

        // A tap on the background counts as a wrong answer.
        if (result.name.Equals("Background"))
        {
            gameController.WrongAnswer();
        }
        else if (result.name.Equals("Buttons") || result.name.Equals("BuyCoins") || result.name.Equals("ButtonHint"))
        {
            return;
        }
        else
        {
            // Every hidden object whose GameObject name matches the hit name is handled. A hit
            // that is not the background, a listed button or a hidden object does nothing.
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
            {
                if (gameController.hiddenObjectsInThisGame[i].name.Equals(result.name))
                {                  
                    gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();

                    SetBingo(result.name, gameController.hiddenObjectsInThisGame[i]);

                    // The collider is turned off so the same object cannot be found again; a
                    // second count would push numberOfHiddenObjects past the Win target.
                    gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;
                    // This counter is the value Win compares with the target for the current game.
                    gameController.numberOfHiddenObjects++;

                    // Adds 10000 per find through the controller.
                    gameController.AddScore(pointsPerObject);

                    // The found object's name and word are passed to ChangeObjectInList, which
                    // updates the on-screen word list.
                    key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                    value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;

                    gameController.ChangeObjectInList(key, value);

                    gameController.FillCombo();

                    // When sound is on, the object's own child AudioSource plays if it has one;
                    // otherwise the shared correct sound plays.
                    if (SoundManager.Instance.soundOnOff == 1)
                    {
                        if (result.gameObject.GetComponentInChildren<AudioSource>() == null)
                        {
                            SoundManager.Instance.SoundCorrectPlay();
                        }
                        else
                        {
                            result.gameObject.GetComponentInChildren<AudioSource>().Play();
                        }
                    }

                    // After a find the wrong-answer streak is reset and the hint is turned off.
                    gameController.ResetWrongAnswers();

                    gameController.DisableHint();
                }
            }
        }
    }

    /// <summary>
    /// Places and replays the bingo effect on a found object and sets its multiplier label from the
    /// combo state.
    /// </summary>
    private void SetBingo(string result, GameObject hiddenObject)
    {
        // The effect is placed at the "AnimationHolder/Pivot" child when one exists, otherwise at
        // the object's own position.
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");

        gameController.bingos.bingo.transform.position = pivot != null ? pivot.position : hiddenObject.transform.position;

        // Normalized time 0 replays the animation from the start, so quick finds in a row each
        // show it from the beginning.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        // The first set flag in the order 2x to 6x sets the label. When no flag is set, the label
        // reads "X1".
        if (gameController.combos.combo2x)
        {
            gameController.bingos.bingoMultiplierText.text = "X2";
        }
        else if (gameController.combos.combo3x)
        {
            gameController.bingos.bingoMultiplierText.text = "X3";
        }
        else if (gameController.combos.combo4x)
        {
            gameController.bingos.bingoMultiplierText.text = "X4";
        }
        else if (gameController.combos.combo5x)
        {
            gameController.bingos.bingoMultiplierText.text = "X5";
        }
        else if (gameController.combos.combo6x)
        {
            gameController.bingos.bingoMultiplierText.text = "X6";
        }
        else
        {
            gameController.bingos.bingoMultiplierText.text = "X1";
        }
    }
}
