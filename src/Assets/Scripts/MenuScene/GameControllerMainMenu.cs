/*
 * Runs the world-one level-select screen of the main menu. Once the level menu object is active,
 * it unlocks levels based on the stars won on the level before each one. It then fills in the
 * per-level hint texts, star fills and star icons, and may open the character menu or the rate-us
 * menu. State is shared through the static GeneralSettings and Variables fields and persisted with
 * PlayerPrefs. LoadLevel stores the chosen level and switches to the "Loading" scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class GameControllerMainMenu : MonoBehaviour
{
    /// <summary>
    /// Full-path state hashes, computed once. Both are played on the Animator found under the first
    /// child of a level object.
    /// </summary>
    private static readonly int unlockLevelsStateHash = Animator.StringToHash("Base Layer.UnlockLevels");

    private static readonly int unlockedLevelStateHash =
        Animator.StringToHash("Base Layer.UnlockedLevelAnimation");

    public RectTransform scrollTransform;

    public HorizontalScrollSnap _horizontalScrollSnap;

    public GameObject levelMenu;

    public MenuManager menuManagerScript;

    public GameControllerMenu gameControllerMenu;

    /// <summary>
    /// pointsToNextStarText and numberOfStars are indexed by level number. For a level i,
    /// unlockNextLevelText[i - 1] is set from the stars won on level i - 1, so the hint sits on the
    /// previous level's card.
    /// </summary>
    public Text[] pointsToNextStarText, unlockNextLevelText, numberOfStars;

    public Image[] mainMenuStarsInLevel;

    /// <summary>
    /// levels is indexed by level number from 0. For level i, the card, play-button and lock
    /// objects are stored at index i - 1.
    /// </summary>
    public GameObject[] mainMenuLevelOneBigStars, levels, starsInfoCards, nextStarInfoCards, playButtons, locks;

    private void Start()
    {
        StartCoroutine(CoroutineStart(levelMenu));
    }

    /// <summary>
    /// Polls once per frame until levelMenu is active in the hierarchy; if it never becomes active,
    /// none of the setup below runs.
    /// </summary>
    private IEnumerator CoroutineStart(GameObject levelMenu)
    {
        while (!levelMenu.activeInHierarchy)
            yield return null;

        Variables.mainMenuOn = true;
        Variables.settingsOn = false;

        // Runs first because it can raise numberOfUnlockedLevelInWorldOne. The next two calls use
        // that count as their loop bound, so a level unlocked now gets its texts and stars in this
        // same pass.
        UnlockNextLevel();

        SetPointsToNextStars();

        FillStarsInMainMenu();

        // Covers every entry whether the level is locked or not, producing text such as "3/5".
        for (var i = 0; i < numberOfStars.Length; i++)
            numberOfStars[i].text = GeneralSettings.starsWonInLevel[i] + "/5";
    }

    /// <summary>
    /// For each unlocked level, finds the first star threshold the points have not reached yet and
    /// shows the gap. Example: 1200 points, with thresholds of 1000 and 2500, gives 2500 - 1200 =
    /// 1300, which "##,#" formats with a group separator (for example "1,300"). The gap is always
    /// positive here, so it never formats zero.
    /// </summary>
    public void SetPointsToNextStars()
    {
        // A count of 10 or more is rewritten to 9 in the shared static field. This loop and the
        // later loops bounded by the count therefore visit at most indices 0 to 8.
        if (GeneralSettings.numberOfUnlockedLevelInWorldOne >= 10) 
        {
            GeneralSettings.numberOfUnlockedLevelInWorldOne = 9;
        }

        for (var i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldOne; i++)
        {
            if (GeneralSettings.points[i] < GeneralSettings.pointsForFirstStarInLevel[i])
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar +
                                               (GeneralSettings.pointsForFirstStarInLevel[i] -
                                                GeneralSettings.points[i]).ToString("##,#");
            else if (GeneralSettings.points[i] < GeneralSettings.pointsForSecondStarInLevel[i])
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar +
                                               (GeneralSettings.pointsForSecondStarInLevel[i] -
                                                GeneralSettings.points[i]).ToString("##,#");
            else if (GeneralSettings.points[i] < GeneralSettings.pointsForThirdStarInLevel[i])
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar +
                                               (GeneralSettings.pointsForThirdStarInLevel[i] -
                                                GeneralSettings.points[i]).ToString("##,#");
            else if (GeneralSettings.points[i] < GeneralSettings.pointsForFourthStarInLevel[i])
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar +
                                               (GeneralSettings.pointsForFourthStarInLevel[i] -
                                                GeneralSettings.points[i]).ToString("##,#");
            else if (GeneralSettings.points[i] < GeneralSettings.pointsForFifthStarInLevel[i])
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar +
                                               (GeneralSettings.pointsForFifthStarInLevel[i] -
                                                GeneralSettings.points[i]).ToString("##,#");
            else
            {
                // Reaching the fifth threshold forces the level's star count to 5 in the shared
                // array, which FillStarsInMainMenu reads next.
                pointsToNextStarText[i].text = LanguageManager.youWonAllStars;
                GeneralSettings.starsWonInLevel[i] = 5;
            }
        }

    }

    /// <summary>
    /// Copies the stored fill amount onto each unlocked level's star image. It then activates the
    /// first N children of the big-star object, where N is the stars won (1 to 5). Any other value
    /// activates nothing, and nothing is ever deactivated here.
    /// </summary>
    private void FillStarsInMainMenu()
    {
        for (var i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldOne; i++)
        {
            mainMenuStarsInLevel[i].fillAmount = GeneralSettings.fillAmountForStarsByLevel[i];

            switch (GeneralSettings.starsWonInLevel[i])
            {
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

    /// <summary>
    /// For each level i from 1 while i is still locked, chooses the hint on card i - 1 from the
    /// stars won on level i - 1. With 0 stars it uses unlockNextLevel; with 1 star, the same text
    /// with each '3' character changed to '2'; with 2 stars, the singular text. With 3 or more
    /// stars, level i is unlocked now. Levels that are already unlocked only get their cards
    /// revealed.
    /// </summary>
    private void UnlockNextLevel()
    {
        for (var i = 1; i < levels.Length; i++)
        {
            if (GeneralSettings.starsWonInLevel[i - 1] == 0 && Variables.isLevelUnlocked[i] == 0)
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;

            else if (GeneralSettings.starsWonInLevel[i - 1] == 1 && Variables.isLevelUnlocked[i] == 0)
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel.Replace('3', '2');

            else if (GeneralSettings.starsWonInLevel[i - 1] == 2 && Variables.isLevelUnlocked[i] == 0)
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevelSingular;

            else if (GeneralSettings.starsWonInLevel[i - 1] >= 3 && Variables.isLevelUnlocked[i] == 0)
            {
                // SetPlayerPrefs reads both the flag and the count, so it must run after these two
                // updates.
                Variables.isLevelUnlocked[i] = 1;
                GeneralSettings.numberOfUnlockedLevelInWorldOne++;
                SetPlayerPrefs(i);

                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;

                // Scrolls to the newly unlocked level. UnlockAnim then starts the unlock effects
                // after 0.55 seconds.
                _horizontalScrollSnap.ScreensContainer.localPosition = _horizontalScrollSnap.PositionsLevels[i];

                StartCoroutine(UnlockAnim(i, .55f));


                // Sends world and level as 1-based numbers; for example, world 0 and i = 3 are
                // sent as 1 and 4.
                BannerAndInterstital.Instance.SendFlurryStats(GeneralSettings.currentWorld + 1, i + 1);
            }
            else if (Variables.isLevelUnlocked[i] == 1 && GeneralSettings.currentLevel == i)
            {
                // Covers an already unlocked level that is also the current level. It reveals the
                // card, replays the unlocked animation from normalized time 0, and scrolls to this
                // level. Each unlocked level starts its own ShowCharacterMenu coroutine.
                starsInfoCards[i - 1].SetActive(true);
                nextStarInfoCards[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);
                locks[i - 1].SetActive(false);

                levels[i].transform.GetChild(0).GetComponentInChildren<Animator>()
                    .Play(unlockedLevelStateHash, -1, 0f);


                _horizontalScrollSnap.ScreensContainer.localPosition = _horizontalScrollSnap.PositionsLevels[i];

                Variables.isLevelImageLoaded = true;

                StartCoroutine(ShowCharacterMenu(1f));
            }
            else if (Variables.isLevelUnlocked[i] == 1 && GeneralSettings.currentLevel != i)
            {
                // Same reveal for the other unlocked levels, but it scrolls to currentLevel.
                // Position writes in later iterations overwrite earlier ones.
                starsInfoCards[i - 1].SetActive(true);
                nextStarInfoCards[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);
                locks[i - 1].SetActive(false);

                levels[i].transform.GetChild(0).GetComponentInChildren<Animator>()
                    .Play(unlockedLevelStateHash, -1, 0f);

                _horizontalScrollSnap.ScreensContainer.localPosition =
                    _horizontalScrollSnap.PositionsLevels[GeneralSettings.currentLevel];

                Variables.isLevelImageLoaded = true;

                StartCoroutine(ShowCharacterMenu(1f));
            }
        }

        // Levels numbered above the unlocked count get the locked text on the previous card.
        // Example: 9 levels and a count of 4 gives i = 8, 7, 6, 5, which writes to indices 7 down
        // to 4.
        for (var i = levels.Length - 1; i > GeneralSettings.numberOfUnlockedLevelInWorldOne; i--)
            unlockNextLevelText[i - 1].text = LanguageManager.locked;


        // Runs after all hint texts have been assigned.
        HelperClass.AdjustThaiLanguageForAllTextComponents();
    }

    /// <summary>
    /// Uses the same text choice as UnlockNextLevel but has no side effects. Three or more stars on
    /// a still-locked level only sets the text here; unlocking happens only in UnlockNextLevel.
    /// </summary>
    public void SetUnlockNextLevelText()
    {
        for (var i = 1; i < levels.Length; i++)
        {
            if (GeneralSettings.starsWonInLevel[i - 1] == 0 && Variables.isLevelUnlocked[i] == 0)
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;

            else if (GeneralSettings.starsWonInLevel[i - 1] == 1 && Variables.isLevelUnlocked[i] == 0)
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel.Replace('3', '2');

            else if (GeneralSettings.starsWonInLevel[i - 1] == 2 && Variables.isLevelUnlocked[i] == 0)
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevelSingular;

            else if (GeneralSettings.starsWonInLevel[i - 1] >= 3 && Variables.isLevelUnlocked[i] == 0)
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;
        }

        for (var i = levels.Length - 1; i > GeneralSettings.numberOfUnlockedLevelInWorldOne; i--)
            unlockNextLevelText[i - 1].text = LanguageManager.locked;
    }

    /// <summary>
    /// Waits the given delay, then plays the sound, the lock animation and the level's unlock
    /// state. After 1.3 seconds it reveals the card and hides the lock. After another 0.2 seconds
    /// it handles the one-time popups.
    /// </summary>
    private IEnumerator UnlockAnim(int i, float delay)
    {
        yield return new WaitForSeconds(delay);

        SoundManager.Instance.SoundLevelUnlock();

        locks[i - 1].GetComponentInChildren<Animation>().Play();

        levels[i].transform.GetChild(0).GetComponentInChildren<Animator>()
            .Play(unlockLevelsStateHash, -1, 0f);

        yield return new WaitForSeconds(1.3f);

        starsInfoCards[i - 1].SetActive(true);
        nextStarInfoCards[i - 1].SetActive(true);
        playButtons[i - 1].SetActive(true);
        locks[i - 1].SetActive(false);

        yield return new WaitForSeconds(.2f);

        // Checks fixed level indices 7 and 8, whichever level i was just unlocked. Index 7 is
        // tested first. Each flag is saved before its menu opens, so each popup is shown once.
        if (Variables.isLevelUnlocked[7] == 1 && Variables.isCharacterMenuShown1x == 0)
        {
            Variables.isCharacterMenuShown1x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown1x", Variables.isCharacterMenuShown1x);
            PlayerPrefs.Save();
            gameControllerMenu.menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases =
                Enums.CharacterMenuPhases.SHOW_1;
            menuManagerScript.DisableObject(gameControllerMenu.menus.settingsSubMenu);
            menuManagerScript.ShowMenuWithoutClosePreviousMenu(gameControllerMenu.menus.characterMenu);
        }
        else if (Variables.isLevelUnlocked[8] == 1 && Variables.isCharacterMenuShown2x == 0)
        {
            Variables.isCharacterMenuShown2x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown2x", Variables.isCharacterMenuShown2x);
            PlayerPrefs.Save();
            gameControllerMenu.menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases =
                Enums.CharacterMenuPhases.SHOW_2;
            menuManagerScript.DisableObject(gameControllerMenu.menus.settingsSubMenu);
            menuManagerScript.ShowMenuWithoutClosePreviousMenu(gameControllerMenu.menus.characterMenu);
        }
        else
        {
            // Shows the rate-us menu at most once, when remindMeLater is 1. ShowCharacterMenu
            // starts afterwards either way.
            if (GeneralSettings.remindMeLater == 1 && GeneralSettings.rateUsOneShown == 0)
            {
                GeneralSettings.rateUsOneShown = 1;
                PlayerPrefs.SetInt("rateUsOneShown", 1);
                PlayerPrefs.Save();

                gameControllerMenu.ShowRateUsMenu();
            }

            StartCoroutine(ShowCharacterMenu(0f));

        }
    }

    /// <summary>
    /// After the delay, checks whether world 0 has at least 35 stars and the third popup has not
    /// been shown. If so, it sets all three shown flags, so the SHOW_1 and SHOW_2 popups can no
    /// longer appear. It then saves and opens the character menu in the SHOW_3 phase on top of the
    /// current menu, after disabling the settings submenu.
    /// </summary>
    private IEnumerator ShowCharacterMenu(float delay)
    {
        yield return new WaitForSeconds(delay);

        if (GeneralSettings.starsInWorld[0] >= 35 &&
            Variables.isCharacterMenuShown3x == 0)
        {
            Variables.isCharacterMenuShown1x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown1x", Variables.isCharacterMenuShown1x);
            Variables.isCharacterMenuShown2x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown2x", Variables.isCharacterMenuShown2x);
            Variables.isCharacterMenuShown3x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown3x", Variables.isCharacterMenuShown3x);
            PlayerPrefs.Save();

            gameControllerMenu.menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases =
                Enums.CharacterMenuPhases.SHOW_3;

            menuManagerScript.DisableObject(gameControllerMenu.menus.settingsSubMenu);
            menuManagerScript.ShowMenuWithoutClosePreviousMenu(gameControllerMenu.menus.characterMenu);
        }
    }

    /// <summary>
    /// Maps level indices 1 to 8 to their PlayerPrefs keys; any other index writes only the count.
    /// There is no Save call here, so the values reach disk on a later PlayerPrefs.Save or when
    /// Unity saves on a normal quit.
    /// </summary>
    private void SetPlayerPrefs(int level)
    {
        switch (level)
        {
            case 1:
                PlayerPrefs.SetInt("levelTwoUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 2:
                PlayerPrefs.SetInt("levelTwoTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 3:
                PlayerPrefs.SetInt("levelThreeUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 4:
                PlayerPrefs.SetInt("levelThreeTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 5:
                PlayerPrefs.SetInt("levelFourUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 6:
                PlayerPrefs.SetInt("levelFourTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 7:
                PlayerPrefs.SetInt("levelFiveUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 8:
                PlayerPrefs.SetInt("levelFiveTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
        }

        PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldOne", GeneralSettings.numberOfUnlockedLevelInWorldOne);
    }

    /// <summary>
    /// Clears keysToRepeat only when switching to a different level, so replaying the same level
    /// keeps them. currentLevel is set before the scene load starts.
    /// </summary>
    public void LoadLevel(int currentLevel)
    {
        if (GeneralSettings.currentLevel != currentLevel)
        {
            GeneralSettings.keysToRepeat.Clear();
        }

        GeneralSettings.currentLevel = currentLevel;
        
        SoundManager.Instance.SoundClickPlay();
        SceneManager.LoadScene("Loading");

        
    }

    /// <summary>
    /// Forces a full garbage collection every time this component is disabled, including when the
    /// scene unloads.
    /// </summary>
    private void OnDisable()
    {
        System.GC.Collect();
    }
}
