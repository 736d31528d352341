/*
 * Drives the second world's level-select screen. Once levelMenu_2 becomes active, it unlocks the
 * next level when the previous one has at least three stars, writes each level's
 * points-to-next-star text, fills the star images and big-star icons, and shows the star counts.
 * Progress lives in the static GeneralSettings and Variables arrays, which are indexed by level,
 * and newly unlocked levels are written to PlayerPrefs. UnlockNextLevel must run first, because it
 * can raise numberOfUnlockedLevelInWorldTwo, the loop bound of the later steps. A level is chosen
 * through LoadLevelWorldTwo, which stores the choice and loads the Loading scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.UI.Extensions;

public class GameControllerMainMenu2 : MonoBehaviour
{
    public RectTransform scrollTransform;
    /// <summary>
    /// Its ScreensContainer position is set from PositionsLevels, indexed by level, to bring a
    /// level into view.
    /// </summary>
    public HorizontalScrollSnap _horizontalScrollSnap;

    /// <summary>
    /// Setup waits in CoroutineStart until this object is active in the hierarchy.
    /// </summary>
    public GameObject levelMenu_2;
    /// <summary>
    /// Indexed directly by level number, like mainMenu2StarsInLevel and mainMenuLevelOneBigStars.
    /// The loops that fill these arrays run up to numberOfUnlockedLevelInWorldTwo, which is capped
    /// at 10.
    /// </summary>
    public Text[] pointsToNextStarText;
    /// <summary>
    /// Indexed by level minus one: entry k belongs to level k+1, since level 0 has no unlock hint.
    /// starsInfoCards, nextStarInfoCards, playButtons and locks use the same offset.
    /// </summary>
    public Text[] unlockNextLevelText;
    public Text[] numberOfStars;
    public Image[] mainMenu2StarsInLevel;

    /// <summary>
    /// The first five children of each entry are the big star icons; for N stars won, the first N
    /// are activated.
    /// </summary>
    public GameObject[] mainMenuLevelOneBigStars;

    /// <summary>
    /// Level panels indexed by level number; the length of this array sets how many levels the
    /// unlock loops visit.
    /// </summary>
    public GameObject[] levels;
    public GameObject[] starsInfoCards;
    public GameObject[] nextStarInfoCards;
    public GameObject[] playButtons;
    public GameObject[] locks;
    public MenuManager menuManagerScript;


    /// <summary>
    /// Hashes of full state paths, computed once and passed to Animator.Play; they must match state
    /// names on the base layer of the level animators.
    /// </summary>
    static readonly int unlockLevelsStateHash = Animator.StringToHash("Base Layer.UnlockLevels");
    static readonly int unlockedLevelStateHash = Animator.StringToHash("Base Layer.UnlockedLevelAnimation");

    private void Start()
    {
        StartCoroutine(CoroutineStart(levelMenu_2));
    }


    /// <summary>
    /// Yields one frame at a time until the menu is active, so the UI is filled only once it is
    /// shown. The calls keep this order: UnlockNextLevel can raise the unlocked count, and
    /// SetPointsToNextStars can set a level to five stars, before the icons and counts are drawn
    /// from those values.
    /// </summary>
    IEnumerator CoroutineStart(GameObject levelMenu_2)
    {
        while (!levelMenu_2.activeInHierarchy)
        {
            yield return null;
        }

        Variables.mainMenuOn = true;
        Variables.settingsOn = false;

        UnlockNextLevel();
        SetPointsToNextStars();
        FillStarsInMainMenu();

        //Numbers
        for (int i = 0; i < numberOfStars.Length; i++)
        {
            // Shows stars won out of five, for example "3/5", for every entry of numberOfStars,
            // including locked levels.
            numberOfStars[i].text = GeneralSettings.world2StarsWonInLevel[i] + "/5";
        }
    }

    // Render points to next star
    public void SetPointsToNextStars()
    {
        // Caps the unlocked count at 10 in the static setting only, so the loops here and in
        // FillStarsInMainMenu stay within ten entries.
        if (GeneralSettings.numberOfUnlockedLevelInWorldTwo >= 11)
        {
            GeneralSettings.numberOfUnlockedLevelInWorldTwo = 10;
        }

        for (int i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldTwo; i++)
        {
            // The thresholds are tested in order, and the first one not yet reached gives the
            // shortfall. For example, with 1,200 points and thresholds of 1,000 and 2,500 for the
            // first two stars, the text shows the prefix plus 1,300, with group separators from
            // "##,#".
            if (GeneralSettings.world2Points[i] < GeneralSettings.world2PointsForFirstStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.world2PointsForFirstStarInLevel[i] - GeneralSettings.world2Points[i]).ToString("##,#");
            }
            else if (GeneralSettings.world2Points[i] < GeneralSettings.world2PointsForSecondStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.world2PointsForSecondStarInLevel[i] - GeneralSettings.world2Points[i]).ToString("##,#");
            }
            else if (GeneralSettings.world2Points[i] < GeneralSettings.world2PointsForThirdStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.world2PointsForThirdStarInLevel[i] - GeneralSettings.world2Points[i]).ToString("##,#");
            }
            else if (GeneralSettings.world2Points[i] < GeneralSettings.world2PointsForFourthStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.world2PointsForFourthStarInLevel[i] - GeneralSettings.world2Points[i]).ToString("##,#");
            }
            else if (GeneralSettings.world2Points[i] < GeneralSettings.world2PointsForFifthStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.world2PointsForFifthStarInLevel[i] - GeneralSettings.world2Points[i]).ToString("##,#");
            }
            else
            {
                // Every threshold is reached, so the level is also forced to five stars, which
                // FillStarsInMainMenu and the star count texts then show.
                pointsToNextStarText[i].text = LanguageManager.youWonAllStars;
                GeneralSettings.world2StarsWonInLevel[i] = 5;
            }
        }
    }

    //Fill stars by Level and Stars
    void FillStarsInMainMenu()
    {
        // Covers only unlocked levels; locked levels keep the state set in the inspector.
        for (int i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldTwo; i++)
        {
            //Fill Stars in Level
            mainMenu2StarsInLevel[i].fillAmount = GeneralSettings.world2FillAmountForStarsByLevel[i];

            //Big Stars by Level
            switch (GeneralSettings.world2StarsWonInLevel[i])
            {
                // Only values 1 to 5 activate icons, each turning on that many children from the
                // first. A value of 0, or any other value, leaves the icons as they are, and
                // nothing here ever deactivates an icon.
                case 1:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    break;
                case 2:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    break;
                case 3:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(2).gameObject.SetActive(true);
                    break;
                case 4:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(2).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(3).gameObject.SetActive(true);
                    break;
                case 5:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(2).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(3).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(4).gameObject.SetActive(true);
                    break;
            }
        }
    }

    // Unlock Level
    void UnlockNextLevel()
    {
        // Starts at 1 because the lock of level i depends on the stars of level i-1, and level 0
        // is not touched. The first three branches pick the hint shown on a still locked level
        // from the star count of the previous level.
        for (int i = 1; i < levels.Length; i++)
        {
            if (GeneralSettings.world2StarsWonInLevel[i - 1] == 0 && Variables.isWorld2LevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;
            }
            else if (GeneralSettings.world2StarsWonInLevel[i - 1] == 1 && Variables.isWorld2LevelUnlocked[i] == 0)
            {
                // One star won: the same hint, with every '3' character replaced by '2'.
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel.Replace('3', '2');
            }
            else if (GeneralSettings.world2StarsWonInLevel[i - 1] == 2 && Variables.isWorld2LevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevelSingular;
            }
            else if (GeneralSettings.world2StarsWonInLevel[i - 1] >= 3 && Variables.isWorld2LevelUnlocked[i] == 0)
            {
                //Unlock next level and show anim
                Variables.isWorld2LevelUnlocked[i] = 1;
                // The unlock happens once per level: the flag set just above sends later runs into
                // one of the already-unlocked branches instead.
                GeneralSettings.numberOfUnlockedLevelInWorldTwo++;
                SetPlayerPrefs(i);
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;
                // Snaps the scroll view to the newly unlocked level.
                _horizontalScrollSnap.ScreensContainer.localPosition = _horizontalScrollSnap.PositionsLevels[i];

                // After 0.55 s, UnlockAnim plays the unlock and then reveals the cards; the stats
                // call gets 1-based world and level numbers.
                StartCoroutine(UnlockAnim(i, 0.55f));
                BannerAndInterstital.Instance.SendFlurryStats(GeneralSettings.currentWorld + 1, i + 1);
            }
            else if (Variables.isWorld2LevelUnlocked[i] == 1 && GeneralSettings.world2CurrentLevel == i)
            {
                // Already unlocked and current: shows the cards and button at once and restarts
                // the animator in its unlocked state.
                starsInfoCards[i - 1].SetActive(true);
                nextStarInfoCards[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);

                locks[i - 1].SetActive(false);

                levels[i].transform.GetChild(0).GetComponentInChildren<Animator>().Play(unlockedLevelStateHash, -1, 0f);
                // Each matching iteration overwrites the scroll position, so the last one in the
                // loop decides where the view rests.
                _horizontalScrollSnap.ScreensContainer.localPosition = _horizontalScrollSnap.PositionsLevels[i];
                Variables.isLevelImageLoaded = true;
            }
            else if (Variables.isWorld2LevelUnlocked[i] == 1 && GeneralSettings.world2CurrentLevel != i)
            {
                starsInfoCards[i - 1].SetActive(true);
                nextStarInfoCards[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);

                locks[i - 1].SetActive(false);

                levels[i].transform.GetChild(0).GetComponentInChildren<Animator>().Play(unlockedLevelStateHash, -1, 0f);
                // Unlocked but not the current level: the view is placed on the current level
                // instead.
                _horizontalScrollSnap.ScreensContainer.localPosition = _horizontalScrollSnap.PositionsLevels[GeneralSettings.world2CurrentLevel];
                Variables.isLevelImageLoaded = true;
            }
        }

        // Mark the still locked levels
        for (int i = levels.Length - 1; i > GeneralSettings.numberOfUnlockedLevelInWorldTwo; i--)
        {
            // Counts down from the last level to just above the unlocked count. For example, with
            // 10 levels and 3 unlocked, levels 9 to 4 are relabelled as locked, and level 3, whose
            // index equals the count, keeps its star hint.
            unlockNextLevelText[i - 1].text = LanguageManager.locked;
        }

        //Adjust Thai language if needed:
        HelperClass.AdjustThaiLanguageForAllTextComponents();
    }

    //Used in languages
    public void SetUnlockNextLevelText()
    {
        // Rewrites only the hint texts, by the same rules as UnlockNextLevel, and changes no
        // progress, scroll position or animation. The three-star case only shows the text, since
        // the actual unlock is left to UnlockNextLevel.
        for (int i = 1; i < levels.Length; i++)
        {
            if (GeneralSettings.world2StarsWonInLevel[i - 1] == 0 && Variables.isWorld2LevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;
            }
            else if (GeneralSettings.world2StarsWonInLevel[i - 1] == 1 && Variables.isWorld2LevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel.Replace('3', '2');
            }
            else if (GeneralSettings.world2StarsWonInLevel[i - 1] == 2 && Variables.isWorld2LevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevelSingular;
            }
            else if (GeneralSettings.world2StarsWonInLevel[i - 1] >= 3 && Variables.isWorld2LevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;
            }
        }

        // Mark the still locked levels
        for (int i = levels.Length - 1; i > GeneralSettings.numberOfUnlockedLevelInWorldTwo; i--)
        {
            unlockNextLevelText[i - 1].text = LanguageManager.locked;
        }
    }

    /// <summary>
    /// Waits for the delay, then plays the sound, the lock animation and the unlock animator state,
    /// then waits again before revealing the cards and play button of the level and hiding its
    /// lock.
    /// </summary>
    IEnumerator UnlockAnim(int i, float delay)
    {
        yield return new WaitForSeconds(delay);

        SoundManager.Instance.SoundLevelUnlock();

        locks[i - 1].GetComponentInChildren<Animation>().Play();
        levels[i].transform.GetChild(0).GetComponentInChildren<Animator>().Play(unlockLevelsStateHash, -1, 0f);

        // Gives the lock and unlock animations time to play before the lock object is hidden.
        yield return new WaitForSeconds(1.3f);

        starsInfoCards[i - 1].SetActive(true);
        nextStarInfoCards[i - 1].SetActive(true);
        playButtons[i - 1].SetActive(true);

        locks[i - 1].SetActive(false);
    }

    /// <summary>
    /// Persists one unlocked level: indexes 1 to 9 each have their own key, written together with
    /// the unlocked count. Any other index writes nothing, not even the count.
    /// </summary>
    void SetPlayerPrefs(int level)
    {
        switch (level)
        {
            case 1:
                PlayerPrefs.SetInt("levelSixTAUnlocked", Variables.isWorld2LevelUnlocked[level]);
                PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldTwo", GeneralSettings.numberOfUnlockedLevelInWorldTwo);
                break;
            case 2:
                PlayerPrefs.SetInt("levelSevenUnlocked", Variables.isWorld2LevelUnlocked[level]);
                PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldTwo", GeneralSettings.numberOfUnlockedLevelInWorldTwo);
                break;
            case 3:
                PlayerPrefs.SetInt("levelSevenTAUnlocked", Variables.isWorld2LevelUnlocked[level]);
                PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldTwo", GeneralSettings.numberOfUnlockedLevelInWorldTwo);
                break;
            case 4:
                PlayerPrefs.SetInt("levelEightUnlocked", Variables.isWorld2LevelUnlocked[level]);
                PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldTwo", GeneralSettings.numberOfUnlockedLevelInWorldTwo);
                break;
            case 5:
                PlayerPrefs.SetInt("levelEightTAUnlocked", Variables.isWorld2LevelUnlocked[level]);
                PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldTwo", GeneralSettings.numberOfUnlockedLevelInWorldTwo);
                break;
            case 6:
                PlayerPrefs.SetInt("levelNineUnlocked", Variables.isWorld2LevelUnlocked[level]);
                PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldTwo", GeneralSettings.numberOfUnlockedLevelInWorldTwo);
                break;
            case 7:
                PlayerPrefs.SetInt("levelNineTAUnlocked", Variables.isWorld2LevelUnlocked[level]);
                PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldTwo", GeneralSettings.numberOfUnlockedLevelInWorldTwo);
                break;
            case 8:
                PlayerPrefs.SetInt("levelTenUnlocked", Variables.isWorld2LevelUnlocked[level]);
                PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldTwo", GeneralSettings.numberOfUnlockedLevelInWorldTwo);
                break;
            case 9:
                PlayerPrefs.SetInt("levelTenTAUnlocked", Variables.isWorld2LevelUnlocked[level]);
                PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldTwo", GeneralSettings.numberOfUnlockedLevelInWorldTwo);
                break;
        }
    }

    /// <summary>
    /// Clears keysToRepeatWorldTwo only when a different level is picked, so replaying the same
    /// level keeps it. The choice is stored in a static setting, which outlives the scene load.
    /// </summary>
    public void LoadLevelWorldTwo(int currentLevel)
    {
        if (GeneralSettings.world2CurrentLevel != currentLevel)
        {
            GeneralSettings.keysToRepeatWorldTwo.Clear();
        }

        GeneralSettings.world2CurrentLevel = currentLevel;
        SoundManager.Instance.SoundClickPlay();
        SceneManager.LoadScene("Loading");
    }

    /// <summary>
    /// Runs whenever this component is disabled, which includes when its scene unloads.
    /// </summary>
    void OnDisable()
    {
        //For GC collection
        System.GC.Collect();
    }
}
