/*
 * Runs the tutorial hidden-object level. Start gives six scene objects their localized words, then
 * builds a name-to-word dictionary on the shared GameControllerTutorial and fills the three item
 * labels. After that, Update sends each single-finger release through FindHiddenObjects, which
 * raycasts at the pointer. A hit on a listed hidden object scores it, updates the item list and
 * combo, and may reopen the TutorialMenu for its next phase. Each frame, Win ends the level once
 * the found count reaches the tutorial target. Update does nothing while the tutorial menu is
 * active, so the menu and the game take turns with input, and Variables.startGame switches the
 * whole loop on and off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class TutorialGame : MonoBehaviour
{
    public GameControllerTutorial gameController;
    public HighScoreMenu highScoreScript;


    /// <summary>
    /// Snapshot of the dictionary keys; its first three entries feed the three item labels.
    /// </summary>
    private List<string> keys;
    private string key;
    private string value;
    /// <summary>
    /// Transform hit by the latest raycast, compared by name against the skip list and against the
    /// hidden objects.
    /// </summary>
    private Transform result;
    /// <summary>
    /// Score per found object, set to 10000 in Start and passed to AddScore on every find.
    /// </summary>
    private int pointsPerObject;
    /// <summary>
    /// Animator id for "Invisible", fired as a trigger on the tutorial's cutout circle to hide it
    /// after a find.
    /// </summary>
    private int cutoutCircleinvisibleStateHash;

    private bool isStartZooming;

    private Transform pivot;

    /// <summary>
    /// Assignment is by index, so hiddenObjectsInThisGame needs at least six entries, and element
    /// order decides which word each object gets. StartGame must come after these lines because it
    /// copies translatedWord into the dictionary.
    /// </summary>
    void Start() {
        key = value = string.Empty;
        pointsPerObject = 10000;

        cutoutCircleinvisibleStateHash = Animator.StringToHash("Invisible");
        gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.locomotive;
        gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
        gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.buddha;
        gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pitcher;
        gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.sausage;
        StartGame();
    }


    void StartGame() {
        Variables.startGame = true;
        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);
        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++) {
            // For Thai ("_th") the word is replaced by ThaiFontAdjuster's output before it is
            // stored, so both the object and the dictionary hold the adjusted text.
            if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord =
                    ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }
            // Dictionary.Add throws on a repeated key, so every hidden object needs a distinct
            // hiddenObjectName.
            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].
                                                       GetComponent<HiddenObject>().hiddenObjectName,
                                                       gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }

        keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

        // Needs at least three dictionary entries; the labels show the words for the first three
        // keys in keys.
        gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
        gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
        gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];

        for (int i = 0; i < 3; i++) {
            gameController.EnableCollider();
        }
        // This runs after the EnableCollider calls, so HelperClass's disable pass over the hidden
        // objects is the last collider change made here.
        HelperClass.DisableCollidersOnScene(gameController.hiddenObjectsInThisGame);
    }

    void Update() {
        if (Variables.startGame) {
            // While the tutorial menu is open, neither Win nor touch handling runs, so taps on the
            // menu cannot find objects.
            if (gameController.firstOtherRunElements.tutorialMenu.activeInHierarchy) {
                return;
            }
            Win();
            // Only a single-finger touch counts, and only on release or cancel, so a two-finger
            // pinch or a held finger never triggers a find.
            if (Input.touchCount == 1) {
                if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled) {
                    FindHiddenObjects();
                }
            }

            // Combo timing advances every frame while a combo is active.
            if (gameController.combos.isCombo) {
                gameController.ComboByTime();
            }
        }
    }

    void Win() {
        // Exact match against the tutorial target. SetWinParameters clears startGame, so Update
        // stops calling Win and the win runs once.
        if (gameController.numberOfHiddenObjects == (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_TUTORIAL) {
            SetWinParameters();
        }
    }


    private void SetWinParameters() {
        Variables.startGame = false;
        gameController.ResetCombo();
        // Coins grow by the fixed end-of-level amount and the first level's points by this run's
        // pointsSum. Both are written to PlayerPrefs under "coins" and "pointsInLevelOne", and
        // Save flushes them to disk.
        GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
        GeneralSettings.points[0] = GeneralSettings.points[0] + gameController.pointsSum;

        PlayerPrefs.SetInt("coins", GeneralSettings.coins);
        PlayerPrefs.SetInt("pointsInLevelOne", GeneralSettings.points[0]);

        PlayerPrefs.Save();
        StartCoroutine(CallFinishLevelHolder());
    }


    private IEnumerator CallFinishLevelHolder() {

        // Waits 1.1 seconds before hiding the grandparent of this transform and showing the
        // high-score menu.
        yield return new WaitForSeconds(1.1f);
        this.transform.parent.transform.parent.gameObject.SetActive(false);
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        highScoreScript.FinishHolderInHighScoreMenu();
       
        AnimatorStateInfo highScoreMenuAnim;
        // Polls once per frame until layer 0 of the high-score menu's animator reports a
        // normalizedTime of at least 1, meaning its current state has played through once, and
        // then this object is deactivated.
        do {
            yield return null;
            highScoreMenuAnim = gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        } while (highScoreMenuAnim.normalizedTime < 1.0f);

        this.gameObject.SetActive(false);

    }



    void FindHiddenObjects() {
        // Raycasts at the pointer position. A hit on any of the names below (background, buttons,
        // border pieces, the tutorial menu) is ignored.
        result = gameController.RaycastFunct2D(Input.mousePosition);
        if (result.name.Equals("Background") ||
            result.name.Equals("Buttons") ||
            result.name.Equals("BuyCoins") ||
            result.name.Equals("BlackBackground") ||
            result.name.Equals("Leftide") ||
            result.name.Equals("Rightide") ||
            result.name.Equals("Topide") ||
            result.name.Equals("Downide") ||
            result.name.Equals("TutorialMenu"))
        {
            return;
        }
        // Matching is by GameObject name, and the loop does not stop at the first match.
        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++) {
            if (gameController.hiddenObjectsInThisGame[i].name.Equals(result.name)) {
                gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();
                SetBingo(result.name, gameController.hiddenObjectsInThisGame[i]);
                // Turning the collider off keeps the same object from being hit and counted again.
                gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;

                gameController.numberOfHiddenObjects = gameController.numberOfHiddenObjects + 1;

                gameController.AddScore(pointsPerObject);

                key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;
                gameController.ChangeObjectInList(key, value);

                gameController.FillCombo();
                // With sound on (soundOnOff equal to 1), an AudioSource on the object or its
                // children is played in preference to the generic correct sound.
                if (SoundManager.Instance.soundOnOff == 1) {
                    if (result.gameObject.GetComponentInChildren<AudioSource>() == null) {
                        SoundManager.Instance.SoundCorrectPlay();
                    } else {
                        result.gameObject.GetComponentInChildren<AudioSource>().Play();
                    }
                }
                gameController.DisableHint();
                // Reopens the tutorial menu after a find unless the phase is PAN or ZOOM_OUT, or
                // the phase is DEFAULT with Counter above zero. For example, in HINT the menu
                // comes back, while in DEFAULT with Counter 1 play continues without it.
                if (gameController.firstOtherRunElements.tutorialMenu.GetComponent<TutorialMenu>().TutorialPhases != Enums.TutorialPhases.DEFAULT || gameController.firstOtherRunElements.tutorialMenu.GetComponent<TutorialMenu>().Counter == 0) {
                    if (gameController.firstOtherRunElements.tutorialMenu.GetComponent<TutorialMenu>().TutorialPhases != Enums.TutorialPhases.PAN && gameController.firstOtherRunElements.tutorialMenu.GetComponent<TutorialMenu>().TutorialPhases != Enums.TutorialPhases.ZOOM_OUT) {
                        gameController.menuManager.ShowMenu(gameController.firstOtherRunElements.tutorialMenu);
                        gameController.firstOtherRunElements.tutorialMenu.GetComponent<TutorialMenu>().cutoutCircleAnimator.SetTrigger(cutoutCircleinvisibleStateHash);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves the bingo effect to the object's "AnimationHolder/Pivot" child, or to the object
    /// itself when that child is missing. It then restarts the bingo animation from time 0 and
    /// labels it with the active combo multiplier.
    /// </summary>
    private void SetBingo(string result, GameObject hiddenObject) {

        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");
        gameController.bingos.bingo.transform.position = pivot != null ? pivot.position : hiddenObject.transform.position;

        //play bingo every time
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

      

        // The first true flag wins, checked from 2x up to 6x; with no flag set the label reads
        // "X1".
        if (gameController.combos.combo2x) {
            gameController.bingos.bingoMultiplierText.text = "X2";
        } else if (gameController.combos.combo3x) {
            gameController.bingos.bingoMultiplierText.text = "X3";
        } else if (gameController.combos.combo4x) {
            gameController.bingos.bingoMultiplierText.text = "X4";
        } else if (gameController.combos.combo5x) {
            gameController.bingos.bingoMultiplierText.text = "X5";
        } else if (gameController.combos.combo6x) {
            gameController.bingos.bingoMultiplierText.text = "X6";
        } else {
            gameController.bingos.bingoMultiplierText.text = "X1";
        }
    }

    /// <summary>
    /// Unity calls Reset in the editor when the component is added or reset. It wires both
    /// references by finding the object named "GameController" and the "HighScoreMenu" child of
    /// "Canvas".
    /// </summary>
    void Reset() {
        gameController = GameObject.Find("GameController").GetComponent<GameControllerTutorial>();
        highScoreScript = GameObject.Find("Canvas").transform.Find("HighScoreMenu").GetComponent<HighScoreMenu>();
    }
}
