/*
 * Runs the tutorial level's play state: score with combo multipliers, the three-slot list of
 * objects to find, hints, pausing and music. Found objects arrive through ChangeObjectInList,
 * which refills the matching slot from hiddenObjectsDictionary and, through EnableCollider,
 * enables the next object's collider and removes its entry, so the dictionary works as a queue of
 * objects still to reveal. The combo bar is raised by FillCombo, drained by ComboByTime and read
 * by AddScore. Pausing hides the game after the pause menu's animation; resuming restores the
 * shared startGame and pauseOn flags only once that menu has closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inspector groups of scene references for the gameplay UI; the fields hidden from the inspector
/// hold runtime state.
/// </summary>
[System.Serializable]
public class ItemsTutorial
{
    public Image item1;
    public Image item2;
    public Image item3;
    public Image item4;
    public Text item1text;
    public Text item2text;
    public Text item3text;
    public GameObject item1AnimHolder;
    public GameObject item2AnimHolder;
    public GameObject item3AnimHolder;
}

/// <summary>
/// FillCombo and ComboByTime clear lower multiplier flags as a higher one is set, and AddScore
/// reads the first true flag from 2x to 6x; comboFull.fillAmount, from 0 to 1, is the time left on
/// that multiplier.
/// </summary>
[System.Serializable]
public class CombosTutorial
{
    public Image comboFull;
    [HideInInspector]
    public bool combo2x = false;
    [HideInInspector]
    public bool combo3x = false;
    [HideInInspector]
    public bool combo4x = false;
    [HideInInspector]
    public bool combo5x = false;
    [HideInInspector]
    public bool combo6x = false;
    [HideInInspector]
    public bool isCombo = false;
}

[System.Serializable]
public class MenusTutorial
{
    public GameObject gamePlayMenu;
    public GameObject highScoreMenu;
    public GameObject pauseMenu;
}

[System.Serializable]
public class HintTutorial
{
    public Text coinsForHintText;
    public Button btnHint;
    [HideInInspector]
    public bool hintOn = false;
    [HideInInspector]
    public int lostCoinsState;
    public Animator lostCoinsAnimator;
}

[System.Serializable]
public class BingoTutorial
{
    public GameObject bingo;
    public Text bingoMultiplierText;
    public Animator bingoAnimator;
    [HideInInspector]
    public int bingoStateHash;
}

[System.Serializable]
public class FirstOtherRunElements
{
    public GameObject tutorialMenu;
    public GameObject blackBackground;
    public GameObject[] tutorialMenus;
    /// <summary>
    /// Filled in Awake with the hash of the cutout circle's ZoomIn trigger, which Hint sets.
    /// </summary>
    public int cutoutCircleZoomInStateHash;
}

public class GameControllerTutorial : MonoBehaviour
{
    public MenuManager menuManager;
    public CameraZoom cameraZoomScript;
    public GameObject game;

    public ItemsTutorial items;

    public CombosTutorial combos;

    public MenusTutorial menus;

    public HintTutorial hints;

    public BingoTutorial bingos;

    public FirstOtherRunElements firstOtherRunElements;

    /// <summary>
    /// Every change to pointsSum in this class is copied into GeneralSettings.pointsSum.
    /// </summary>
    [HideInInspector]
    public int pointsSum;
    /// <summary>
    /// FillCombo does nothing while this is 0; Awake sets it to 0.
    /// </summary>
    [HideInInspector]
    public int numberOfHiddenObjects;
    /// <summary>
    /// Entries still to reveal: the key picks the scene object in EnableCollider, the value is the
    /// text shown in an item slot. It is not created in this class, so it must be assigned before
    /// ChangeObjectInList or EnableCollider runs.
    /// </summary>
    [HideInInspector]
    public Dictionary<string, string> hiddenObjectsDictionary;
    /// <summary>
    /// Indices 0 to 5 match the keys in EnableCollider; the tutorial hint uses index 1 and the
    /// focus scripts move to index 0.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame;

    // Use this for initialization
    void Awake()
    {
        // Prosledjivanje u klasu gde se cuva score radi prikazivanja na score tabeli
        GeneralSettings.pointsSum = pointsSum = numberOfHiddenObjects = 0;
        items.item1text.text = items.item2text.text = items.item3text.text = string.Empty;

        // Animator hashes are computed once; the Base Layer paths are used to play states, while
        // the cutout circle hash is used as a trigger in Hint.
        bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");
        hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
        firstOtherRunElements.cutoutCircleZoomInStateHash = Animator.StringToHash("ZoomIn");

        // Shows the game root and raises the shared startGame flag, which PauseGame clears and
        // WaitForPauseMenuToClose sets again.
        game.SetActive(true);
        Variables.startGame = true;

        // The combo bar starts empty with no multiplier.
        combos.comboFull.fillAmount = 0;
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;

        // Swaps menu music for game music; the ambient AudioSource on this object plays only when
        // musicOnOff is 1 and the component exists.
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        //Play background ambient Sound
        if (SoundManager.Instance.musicOnOff == 1 && this.GetComponent<AudioSource>() != null)
        {
            this.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Polls the animator's layer 0 state after each frame until normalizedTime reaches 1, meaning
    /// it has played through once, then hides the game and stops every coroutine on this component,
    /// including WaitForPauseMenuToClose and DelayBlockRaycast, before clearing combo and hint and
    /// returning to menu music.
    /// </summary>
    public IEnumerator WaitForAnimation(Animator animator)
    {
        AnimatorStateInfo stateInfo;
        do
        {
            yield return null;
            {
                stateInfo = animator.GetCurrentAnimatorStateInfo(0);
            }

        } while (stateInfo.normalizedTime < 1);

        game.SetActive(false);
        StopAllCoroutines();
        ResetCombo();
        DisableHint();
        SoundManager.Instance.BackgroundMusicStop();
        SoundManager.Instance.BackgroundMenuMusicPlay();
        //Stop background ambient Sound
        if (SoundManager.Instance.musicOnOff == 1 && this.GetComponent<AudioSource>() != null)
        {
            this.GetComponent<AudioSource>().Stop();
        }
    }

    public void PauseGame()
    {
        SoundManager.Instance.SoundClickPlay();
        menuManager.ShowMenu(menus.pauseMenu);
        Variables.startGame = false;
        Variables.pauseOn = true;
        // Started by name because StopCoroutine("WaitForAnimation") in ResumeGame only stops
        // coroutines started by that string.
        StartCoroutine("WaitForAnimation", menus.pauseMenu.GetComponent<Animator>());
    }

    /// <summary>
    /// Reverses PauseGame: stops a pending WaitForAnimation, shows the game again if that coroutine
    /// already hid it, and restarts game music; the pause flags are restored later by
    /// WaitForPauseMenuToClose.
    /// </summary>
    public void ResumeGame()
    {
        menuManager.EnableObject(menus.gamePlayMenu);
        menuManager.CloseMenu(menus.pauseMenu);
        StopCoroutine("WaitForAnimation");
        StartCoroutine(WaitForPauseMenuToClose());
        if (!game.activeSelf)
        {
            game.SetActive(true);
        }
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();

        if (SoundManager.Instance.musicOnOff == 1 && this.GetComponent<AudioSource>() != null)
        {
            this.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Checks after at least one frame, then every frame until the pause menu is inactive, so play
    /// resumes only after the menu manager has deactivated it.
    /// </summary>
    IEnumerator WaitForPauseMenuToClose()
    {
        do
        {
            yield return null;
        } while (menus.pauseMenu.activeSelf);
        Variables.startGame = true;
        Variables.pauseOn = false;
    }

    // If there is a few items on the list of items to find, make one animation holder to play it for each of this objects
    public void ChangeObjectInList(string key, string value)
    {
        // Slots are checked in order 1 to 3 and only the first slot whose text equals value is
        // refilled; if none matches nothing changes.
        if (items.item1text.text.Equals(value))
        {
            SetAndRemoveText(items.item1text, items.item1AnimHolder);
        }
        else if (items.item2text.text.Equals(value))
        {
            SetAndRemoveText(items.item2text, items.item2AnimHolder);
        }
        else if (items.item3text.text.Equals(value))
        {
            SetAndRemoveText(items.item3text, items.item3AnimHolder);
        }
    }

    /// <summary>
    /// First() is read before EnableCollider removes that same first entry, so the new slot text
    /// and the enabled collider belong to one object; calling them in the other order would show
    /// the entry after it. With the dictionary empty the slot is cleared and its disappear
    /// animation plays.
    /// </summary>
    private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            itemText.text = hiddenObjectsDictionary.First().Value;
            itemAnimationHolder.GetComponent<Animation>().Play("ItemsAnimation");
        }
        else
        { 
            itemText.text = string.Empty;
            itemAnimationHolder.GetComponent<Animation>().Play("ItemsDisapearAnimation");
        }
        EnableCollider();
    }

    /// <summary>
    /// Enables the Collider2D of the scene object named by the first key and removes that entry; an
    /// unknown key is still removed but enables nothing. Example: a first key of Buddha enables
    /// hiddenObjectsInThisGame[2]. An empty dictionary does nothing.
    /// </summary>
    public void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        { 
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Locomotive":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;

                case "Lamp":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;

                case "Buddha":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;

                case "Pitcher":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;

                case "Apple":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;

                case "Sausage":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                default:
                    break;
            }
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    /// <summary>
    /// The multiplier is the first true flag from 2x to 6x, else 1. Example: combo3x with 10 points
    /// per object adds 30.
    /// </summary>
    public void AddScore(int pointsPerObject)
    {
        if (combos.combo2x)
        {
            pointsSum += 2 * pointsPerObject;
        }
        else if (combos.combo3x)
        {
            pointsSum += 3 * pointsPerObject;
        }
        else if (combos.combo4x)
        {
            pointsSum += 4 * pointsPerObject;
        }
        else if (combos.combo5x)
        {
            pointsSum += 5 * pointsPerObject;
        }
        else if (combos.combo6x)
        {
            pointsSum += 6 * pointsPerObject;
        }
        else
        {
            pointsSum += pointsPerObject;
        }
        GeneralSettings.pointsSum = pointsSum;
    }

    /// <summary>
    /// Marks a combo and, only when numberOfHiddenObjects is above 0, steps the multiplier: an
    /// empty bar starts 2x, a partly drained bar moves up one step and refills to 1, and 6x stays
    /// 6x. A bar still at exactly 1 changes nothing, so a second call before ComboByTime has
    /// drained any of it adds no step.
    /// </summary>
    public void FillCombo()
    {
        combos.isCombo = true;

        if (numberOfHiddenObjects > 0)
        {
            if (combos.comboFull.fillAmount == 0)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo2x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = false;
                combos.combo3x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo3x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = false;
                combos.combo4x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo4x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = combos.combo4x = false;
                combos.combo5x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo5x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo6x == true)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
        }
    }

    /// <summary>
    /// Drains the bar by about a third times Time.deltaTime, so called once per frame a full bar
    /// empties in about 3 seconds (about 0.0056 per frame at 60 fps); at 0 or below every
    /// multiplier flag clears. Each branch also clears flags below the active one, and with no
    /// multiplier isCombo is cleared.
    /// </summary>
    public void ComboByTime()
    {
        if (combos.combo2x == true)
        {
            combos.comboFull.fillAmount -= (0.333333335f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        }
        else if (combos.combo3x == true)
        {
            combos.combo2x = false;
            combos.comboFull.fillAmount -= (0.333333335f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        }
        else if (combos.combo4x == true)
        {
            combos.combo2x = combos.combo3x = false;
            combos.comboFull.fillAmount -= (0.333333335f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        }
        else if (combos.combo5x == true)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = false;
            combos.comboFull.fillAmount -= (0.333333335f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        }
        else if (combos.combo6x == true)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
            combos.comboFull.fillAmount -= (0.333333335f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        }
        else
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.isCombo = false;
        }
    }

    /// <summary>
    /// Drops the multiplier and empties the bar; isCombo is left as it is.
    /// </summary>
    public void ResetCombo()
    {
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        combos.comboFull.fillAmount = 0;
    }

    /// <summary>
    /// A hint is placed only when none is showing; ResetCombo and the click sound run either way,
    /// so pressing hint always ends the current combo.
    /// </summary>
    public void Hint()
    {
        if (!hints.hintOn)
        {
            // Shows the hint cost and replays the lost-coins animation from its start on layer -1.
            hints.coinsForHintText.text = "-" + GeneralSettings.coinsForHint;
            hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);
            //If its that part of the first run when box with image shows we must show targeted object on the image and not on the original scene
            if (firstOtherRunElements.tutorialMenu.GetComponent<TutorialMenu>().TutorialPhases != Enums.TutorialPhases.DEFAULT || firstOtherRunElements.tutorialMenu.GetComponent<TutorialMenu>().Counter == 0)
            {
                // On the tutorial path the cutout circle zooms in and the black background blocks
                // raycasts, which DelayBlockRaycast lifts one second after StartDelayBlockRaycast
                // is called.
                firstOtherRunElements.tutorialMenu.GetComponent<TutorialMenu>().cutoutCircleAnimator.SetTrigger(firstOtherRunElements.cutoutCircleZoomInStateHash);
                firstOtherRunElements.blackBackground.GetComponent<CanvasGroup>().blocksRaycasts = true;
                HintTheObjectForTutorial();
            }
            else if (Variables.isZoomedIn)
            {
                // When zoomed in, HintTheObject runs from the callback handed to StartZoomingOut
                // rather than straight away.
                cameraZoomScript.StartZoomingOut(() =>
                {
                    HintTheObject();
                });
            }
            else
            {
                HintTheObject();
            }
        }
        ResetCombo();
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// Places a pooled hint marker on hiddenObjectsInThisGame[1], the slot EnableCollider uses for
    /// the Lamp key, preferring the position of its AnimationHolder/Pivot child. If the pool
    /// returns null nothing changes and hintOn stays false, so the hint can be asked for again.
    /// </summary>
    void HintTheObjectForTutorial()
    {
        if (hiddenObjectsInThisGame[1] != null)
        {
            GameObject hintForObject = HintObjectPooler.instance.GetPooledObject();

            if (hintForObject == null) return;

            hints.hintOn = true;

            Transform pivotTransform = hiddenObjectsInThisGame[1].transform.Find("AnimationHolder/Pivot");
            hintForObject.transform.position = pivotTransform != null ? pivotTransform.position : hiddenObjectsInThisGame[1].transform.position;
            hintForObject.transform.rotation = hiddenObjectsInThisGame[1].transform.rotation;

            hintForObject.SetActive(true);

            firstOtherRunElements.blackBackground.SetActive(true);
            firstOtherRunElements.tutorialMenu.GetComponent<TutorialMenu>().PlayFocusAnimation(hiddenObjectsInThisGame[1].transform);

            // The hint button is disabled only once the marker is active in the hierarchy, which
            // also needs its parents active.
            if (hintForObject.activeInHierarchy)
            {
                DisableBtnHint();
            }
        }
    }

    /// <summary>
    /// Gives the hint to the first child of the HiddenObjects-tagged object whose Collider2D is
    /// enabled, one marker per call; with no such child or no tagged object nothing happens.
    /// </summary>
    void HintTheObject()
    {
        GameObject hiddenObjects = GameObject.FindGameObjectWithTag("HiddenObjects");
        if (hiddenObjects != null)
        {
            int hiddenObjectsCount = hiddenObjects.transform.childCount;
            for (int i = 0; i < hiddenObjectsCount; i++)
            {
                if (hiddenObjects.transform.GetChild(i).GetComponent<Collider2D>().enabled)
                {
                    GameObject hintForObject = HintObjectPooler.instance.GetPooledObject();

                    if (hintForObject == null) return;

                    hints.hintOn = true;

                    Transform pivotTransform = hiddenObjects.transform.GetChild(i).transform.Find("AnimationHolder/Pivot");
                    hintForObject.transform.position = pivotTransform != null ? pivotTransform.position : hiddenObjects.transform.GetChild(i).transform.position;
                    hintForObject.transform.rotation = hiddenObjects.transform.GetChild(i).transform.rotation;

                    hintForObject.SetActive(true);

                    if (hintForObject.activeInHierarchy)
                    {
                        DisableBtnHint();
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Clears hintOn and deactivates the objects tagged Hint, then re-enables the button;
    /// FindGameObjectsWithTag returns only active objects, so markers already hidden are not
    /// touched.
    /// </summary>
    public void DisableHint()
    {
        hints.hintOn = false;
        GameObject[] hintObjects = GameObject.FindGameObjectsWithTag("Hint");
        if (hintObjects != null)
        {
            for (int i = 0; i < hintObjects.Length; i++)
            {
                hintObjects[i].SetActive(false);
            }
            //Enable Button Hint
            EnableBtnHint();
        }
    }

    void EnableBtnHint()
    {
        hints.btnHint.interactable = true;
    }

    void DisableBtnHint()
    {
        hints.btnHint.interactable = false;
    }

    /// <summary>
    /// Started by name; one second later clicks pass through the black background again, lifting
    /// the block set in Hint.
    /// </summary>
    public void StartDelayBlockRaycast()
    {
        StartCoroutine("DelayBlockRaycast");
    }

    IEnumerator DelayBlockRaycast()
    {
        yield return new WaitForSeconds(1f);
        firstOtherRunElements.blackBackground.GetComponent<CanvasGroup>().blocksRaycasts = false;
    }

    /// <summary>
    /// Converts a screen point to world space with Camera.main and casts a zero-length ray, which
    /// finds the 2D collider at that point; returns its transform, or null when the point is over
    /// no collider.
    /// </summary>
    public Transform RaycastFunct2D(Vector3 v)
    {
        Vector2 theMousePos;
        RaycastHit2D hit2D;

        theMousePos = Camera.main.ScreenToWorldPoint(v);
        hit2D = Physics2D.Raycast(theMousePos, Vector2.zero);

        if (hit2D.collider != null)
        {
            return hit2D.transform;
        }
        return null;
    }
}
