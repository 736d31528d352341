/*
 * Drives the world-selection menu. Once the world menu object is active, it sets
 * Variables.worldsOn, writes the first two worlds' star totals into labels and calls
 * UnlockNextWorld. That method unlocks world i when world i - 1 has at least 35 stars, saves the
 * flag and scrolls the strip. UnlockAnim then plays the unlock effect. Star totals and unlock
 * flags are static members of GeneralSettings and Variables.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class MenusInWorlds
{
    public GameObject worldMenu;
    public GameObject settings;
    public GameObject settingsSubMenu;
}

[Serializable]
public class StarsInWorlds
{
    public Text worldOneStars, worldTwoStars;
}

public class GameControllerWorlds : MonoBehaviour
{
    public MenuManager menuManagerScript;
    public RectTransform scrollTransform;
    public MenusInWorlds menus;
    public StarsInWorlds starsInWorlds;

    /// <summary>
    /// worlds is indexed by world number, but starsCard, playButtons, lockInfo, imageAnimator and
    /// lockAnimation are indexed by world number minus one. Element 0 belongs to world 1, and world
    /// 0 has no entry.
    /// </summary>
    public GameObject[] worlds;
    public GameObject[] starsCard;
    public GameObject[] playButtons;
    public GameObject[] lockInfo;

    public Animator[] imageAnimator;
    public Animation[] lockAnimation;

    int unlockLevelsStateHash;
    int unlockedLevelStateHash;
    int distanceBetweenElements;
    float scrollTransformAnchoredPositionX;

    void Awake()
    {
        unlockLevelsStateHash = Animator.StringToHash("Base Layer.UnlockLevels");
        unlockedLevelStateHash = Animator.StringToHash("Base Layer.UnlockedLevelAnimation");
        // This is the card spacing, taken from the first two worlds, and every scroll offset
        // assumes the same spacing between all cards. For example, x = 0 and 800 give 800. It
        // needs at least two worlds.
        distanceBetweenElements = (int) Mathf.Abs(worlds[1].GetComponent<RectTransform>().anchoredPosition.x - worlds[0].GetComponent<RectTransform>().anchoredPosition.x);
    }

    void Start()
    {
        StartCoroutine(StartGameControllerWorlds(menus.worldMenu));
    }

    IEnumerator StartGameControllerWorlds(GameObject worldMenu)
    {
        // Checks once per frame until the menu is active, so the labels and scroll position are
        // read only after it is shown.
        while (!worldMenu.activeSelf)
        {
            yield return null;
        }
        Variables.worldsOn = true;

        starsInWorlds.worldOneStars.text = GeneralSettings.starsInWorld[0] + "/45";
        starsInWorlds.worldTwoStars.text = GeneralSettings.starsInWorld[1] + "/50";
        // The base scroll position is captured once. Every later offset is computed from it, so
        // repeated UnlockNextWorld calls don't stack their shifts.
        scrollTransformAnchoredPositionX = scrollTransform.anchoredPosition.x;

        UnlockNextWorld();
    }

    public void TurnOnWorlds()
    {
        Variables.worldsOn = true;
    }

    void SumStarsInWorld()
    {
        // Only the first numberOfUnlockedLevel… levels are summed. For a currentWorld other than 0
        // or 1, nothing is recomputed and only PlayerPrefs.Save runs.
        switch (GeneralSettings.currentWorld)
        {
            case 0:
                GeneralSettings.starsInWorld[GeneralSettings.currentWorld] = 0;
                for (int i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldOne; i++)
                {
                    GeneralSettings.starsInWorld[0] += GeneralSettings.starsWonInLevel[i];
                }
                PlayerPrefs.SetInt("starsInWorldOne", GeneralSettings.starsInWorld[GeneralSettings.currentWorld]);
                break;
            case 1:
                GeneralSettings.starsInWorld[GeneralSettings.currentWorld] = 0;
                for (int i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldTwo; i++)
                {
                    GeneralSettings.starsInWorld[1] += GeneralSettings.world2StarsWonInLevel[i];
                }
                PlayerPrefs.SetInt("starsInWorldTwo", GeneralSettings.starsInWorld[GeneralSettings.currentWorld]);
                break;
        }
        PlayerPrefs.Save();
    }

    public void UnlockNextWorld()
    {
        for (int i = 1; i < worlds.Length; i++)
        {
            // Example: with 36 stars in world 0 and world 1 still locked, the second branch runs.
            // It sets and saves the flag, moves the strip to base - 1 × distance, and starts the
            // unlock animation after 1 second. On later calls, world 1 takes the third or fourth
            // branch. A flag value other than 0 or 1 matches no branch.
            if (GeneralSettings.starsInWorld[i - 1] < 35 && Variables.isWorldUnlocked[i] == 0)
            {
                lockInfo[i - 1].SetActive(true);
                starsCard[i - 1].SetActive(false);
                playButtons[i - 1].SetActive(false);
            }
            else if (GeneralSettings.starsInWorld[i - 1] >= 35 && Variables.isWorldUnlocked[i] == 0)
            {
                Variables.isWorldUnlocked[i] = 1;
                SetPlayerPrefs(i);
                scrollTransform.anchoredPosition = new Vector2(scrollTransformAnchoredPositionX - i * distanceBetweenElements, scrollTransform.anchoredPosition.y);
                StartCoroutine(UnlockAnim(i, menus.worldMenu, 1f));
            }
            else if (Variables.isWorldUnlocked[i] == 1 && GeneralSettings.currentWorld == i)
            {
                lockInfo[i - 1].SetActive(false);
                starsCard[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);
                scrollTransform.anchoredPosition = new Vector2(scrollTransformAnchoredPositionX - i * distanceBetweenElements, scrollTransform.anchoredPosition.y);
                imageAnimator[i - 1].Play(unlockedLevelStateHash, -1, 0f);
            }
            else if (Variables.isWorldUnlocked[i] == 1 && GeneralSettings.currentWorld != i)
            {
                starsCard[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);
                lockInfo[i - 1].SetActive(false);
                // This branch centres the strip on the current world, not on world i.
                scrollTransform.anchoredPosition = new Vector2(scrollTransformAnchoredPositionX - GeneralSettings.currentWorld * distanceBetweenElements, scrollTransform.anchoredPosition.y);
                imageAnimator[i - 1].Play(unlockedLevelStateHash, -1, 0f);
            }
        }
    }

    IEnumerator UnlockAnim(int i, GameObject worldMenu, float delay)
    {
        yield return new WaitForSeconds(delay);
        
        SoundManager.Instance.SoundLevelUnlock();
        lockAnimation[i - 1].Play();
        imageAnimator[i - 1].Play(unlockLevelsStateHash, -1, 0f);
        // The lock stays visible during this wait; the stars card and play button replace it only
        // afterwards.
        yield return new WaitForSeconds(1.3f);
        lockInfo[i - 1].SetActive(false);
        starsCard[i - 1].SetActive(true);
        playButtons[i - 1].SetActive(true);
    }
    void SetPlayerPrefs(int world)
    {
        // Only world 1 has a key; any other world number writes nothing.
        switch (world)
        {
            case 1:
                PlayerPrefs.SetInt("worldTwoUnlocked", Variables.isWorldUnlocked[world]);
                break;
        }
    }

    public void ClickSoundPlay()
    {
        SoundManager.Instance.SoundClickPlay();
    }
}
