/*
 * Drives a step-by-step tutorial overlay as a phase machine stored in TutorialPhases. Each time
 * the menu is enabled, OnEnable picks the sentence and focus target for the current phase and
 * types the sentence out. Once the text is finished or skipped, the continue button becomes
 * usable, and PlayFocusBtn places the cutout circle and usually deactivates the menu. OnDisable
 * then moves to the next phase: HIDDEN_OBJECTS, HINT, then ZOOM_IN, PAN, ZOOM_OUT and DEFAULT on
 * phones, or HINT straight to DEFAULT on tablets. TutorialGame reads TutorialPhases and Counter to
 * decide whether to show the menu again after a find.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class TutorialMenu : MonoBehaviour {
    public GameControllerTutorial gameController;
    public Text frameText;
    public Animator cutoutCircleAnimator;

    public Transform focusedHint;
    public Transform centerTransform;
    public Transform objectWordToFocus;
    public GameObject blackBackground;
    public CameraZoomTutorial cameraZoomTutorialScript;
    public CameraZoom cameraZoomScript;
    public Animator zoomHandAnimator;
    public Animator tapHandAnimator;
    public Transform positionForTapHand;
    public Transform positionForPanHand;
    public GameObject skipText;
    public GameObject TapToContinueText;
    public Button nextStepInTutorialButton;
    public TutorialFocusElementMover tutorialFocusElementScript;

    public ParticleSystem magicParticle;

    private Transform focusedObject;
    /// <summary>
    /// Current phase. OnDisable advances it, and OnEnable, PlayFocusBtn and PlayFocusAnimation
    /// branch on it.
    /// </summary>
    private Enums.TutorialPhases tutorialPhases;
    private int tutorialFocusAnimStateHash;
    private int tutorialFocusAnimIdleStateHash;
    private string str;
    /// <summary>
    /// Counts enables in ZOOM_OUT and DEFAULT. It reaches 2 at the final DEFAULT step on phones and
    /// 1 on tablets, and PlayFocusBtn closes the tutorial at that value.
    /// </summary>
    private int counter;
    private int zoomInHandStateHash;
    private int zoomOutHandStateHash;
    private int panHandStateHash;
    private int cutoutCircleZoomInAndMoveStateHash;
    private int cutoutCircleZoomInStateHash;
    private int cutoutCircleinvisibleStateHash;

    /// <summary>
    /// Seconds between typed characters; a 50-character sentence takes at least one second to
    /// appear.
    /// </summary>
    private float waitTime = 0.02f;

    /// <summary>
    /// Full text of the current phase, kept so SkipText can show it at once.
    /// </summary>
    private string sentence = string.Empty;
    public Enums.TutorialPhases TutorialPhases {
        get {
            return tutorialPhases;
        }
        set {
            tutorialPhases = value;
        }
    }

    public int Counter {
        get {
            return counter;
        }
        set {
            counter = value;
        }
    }

    void Awake() {
        FontManager.Instance.ChangeFontForThai();
    }

	void Start() {
        Counter = 0;
        tutorialFocusAnimStateHash = Animator.StringToHash("Base Layer.MaskHoleAnimation");
        tutorialFocusAnimIdleStateHash = Animator.StringToHash("Base Layer.MaskHoleIdleAnimation");
        zoomInHandStateHash = Animator.StringToHash("Base Layer.TutorialZoomInHand");
        zoomOutHandStateHash = Animator.StringToHash("Base Layer.TutorialZoomOutHand");
        panHandStateHash = Animator.StringToHash("Base Layer.TutorialTap");

        cutoutCircleZoomInAndMoveStateHash = Animator.StringToHash("ZoomInAndMove");
        cutoutCircleZoomInStateHash = Animator.StringToHash("ZoomIn");
        cutoutCircleinvisibleStateHash = Animator.StringToHash("Invisible");
    }

    /// <summary>
    /// The continue button stays non-interactable until the sentence is fully shown, either by
    /// AnimateText finishing or by SkipText.
    /// </summary>
    void OnEnable() {
        TapToContinueText.SetActive(false);
        nextStepInTutorialButton.interactable = false;
        cutoutCircleAnimator.gameObject.SetActive(true);
        if (magicParticle != null) {
            magicParticle.gameObject.SetActive(true);
            magicParticle.Play();
        }

        switch (TutorialPhases) {
            case Enums.TutorialPhases.HIDDEN_OBJECTS:
                sentence = LanguageManager.tutorialSentenceHiddenObjects;
                // Each case applies ThaiFontAdjuster when the stored language is "_th", just as
                // the game script does for item words.
                if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                    sentence = ThaiFontAdjuster.Adjust(sentence);
                }
                tapHandAnimator.gameObject.SetActive(false);
                focusedObject = gameController.hiddenObjectsInThisGame[0].transform;
                StartCoroutine(AnimateText(sentence, focusedObject));
                break;
            case Enums.TutorialPhases.HINT:
                sentence = LanguageManager.tutorialSentenceHint;
                if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                    sentence = ThaiFontAdjuster.Adjust(sentence);
                }
                tapHandAnimator.gameObject.SetActive(false);
                zoomHandAnimator.gameObject.SetActive(false);
                focusedObject = focusedHint;
                // The hint phase turns off hidden-object colliders so taps cannot find objects
                // while it is explained; OnDisable turns them back on.
                HelperClass.DisableCollidersOnScene(gameController.hiddenObjectsInThisGame);
                StartCoroutine(AnimateText(sentence, focusedObject));
                break;
            case Enums.TutorialPhases.ZOOM_IN:
                sentence = LanguageManager.tutorialSentenceZoomIn;
                if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                    sentence = ThaiFontAdjuster.Adjust(sentence);
                }
                cameraZoomTutorialScript.enabled = true;
                focusedObject = centerTransform;
                HelperClass.DisableCollidersOnScene(gameController.hiddenObjectsInThisGame);
                StartCoroutine(AnimateText(sentence));
                // ZOOM_IN, PAN and ZOOM_OUT all enable the tutorial camera zoom and hide the
                // cutout circle with the Invisible trigger until PlayFocusBtn shows it again.
                cutoutCircleAnimator.SetTrigger(cutoutCircleinvisibleStateHash);
                break;

            case Enums.TutorialPhases.PAN:
                sentence = LanguageManager.tutorialSentencePan;
                if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                    sentence = ThaiFontAdjuster.Adjust(sentence);
                }
                tapHandAnimator.gameObject.SetActive(false);
                zoomHandAnimator.gameObject.SetActive(false);
                cameraZoomTutorialScript.enabled = true;
                focusedObject = centerTransform;
                StartCoroutine(AnimateText(sentence));
                cutoutCircleAnimator.SetTrigger(cutoutCircleinvisibleStateHash);
                break;
            case Enums.TutorialPhases.ZOOM_OUT:
                sentence = LanguageManager.tutorialSentenceZoomOut;
                if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                    sentence = ThaiFontAdjuster.Adjust(sentence);
                }
                tapHandAnimator.gameObject.SetActive(false);
                zoomHandAnimator.gameObject.SetActive(false);
                cameraZoomTutorialScript.enabled = true;
                focusedObject = Camera.main.transform;
                StartCoroutine(AnimateText(sentence));
                // This increment and the one in DEFAULT are what let PlayFocusBtn recognise the
                // last step.
                Counter += 1;
                cutoutCircleAnimator.SetTrigger(cutoutCircleinvisibleStateHash);
                break;
            case Enums.TutorialPhases.DEFAULT:
                sentence = LanguageManager.tutorialSentenceDefault;
                if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                    sentence = ThaiFontAdjuster.Adjust(sentence);
                }
                tapHandAnimator.gameObject.SetActive(false);
                zoomHandAnimator.gameObject.SetActive(false);
                // On tablets, colliders are off while the closing sentence shows; they come back
                // in OnDisable's DEFAULT case.
                if (Variables.isTablet) {
                    HelperClass.DisableCollidersOnScene(gameController.hiddenObjectsInThisGame);
                }
                StartCoroutine(AnimateText(sentence));               
                Counter += 1;
                // DEFAULT hides the cutout circle's object entirely instead of firing the
                // Invisible trigger.
                cutoutCircleAnimator.gameObject.SetActive(false);
                break;
        }
    }
    /// <summary>
    /// Typewriter effect: appends one character per wait and writes the growing prefix to
    /// frameText. It ends by swapping the skip hint for the tap-to-continue text and enabling the
    /// next button.
    /// </summary>
    private IEnumerator AnimateText(string strComplete, Transform fo = null) {
        skipText.SetActive(true);
        int i = 0;
        str = string.Empty;
        // With an empty sentence the loop never runs, so the continue state is set in the same
        // frame.
        while (i < strComplete.Length) {
            str += strComplete[i++];
            frameText.text = str;
            yield return new WaitForSeconds(waitTime);
        }
        skipText.SetActive(false);
        TapToContinueText.SetActive(true);
        nextStepInTutorialButton.interactable = true;
    }

    public void SkipText() {
        // StopAllCoroutines ends the typing coroutine, and any other coroutine on this component,
        // before the full sentence is written out.
        StopAllCoroutines();
        skipText.SetActive(false);
        TapToContinueText.SetActive(true);
        nextStepInTutorialButton.interactable = true;
        frameText.text = sentence;
    }

    /// <summary>
    /// Called by the continue button. PlayFocusAnimation deactivates this object and Unity runs
    /// OnDisable immediately, which advances TutorialPhases, so each later check here sees the
    /// phase that has already moved on. For example, starting in PAN on a phone, the first call
    /// switches the phase to ZOOM_OUT, and the second branch then runs for ZOOM_OUT.
    /// </summary>
    public void PlayFocusBtn() {
        if (TutorialPhases != Enums.TutorialPhases.DEFAULT || Counter == 0) {
            PlayFocusAnimation(focusedObject);
        }

        if (TutorialPhases == Enums.TutorialPhases.PAN || TutorialPhases == Enums.TutorialPhases.ZOOM_OUT || TutorialPhases == Enums.TutorialPhases.DEFAULT) {
            if (!Variables.isTablet) {
                cameraZoomTutorialScript.enabled = true;
                blackBackground.SetActive(true);
                // A zero anchored position places the circle exactly on the anchor point that
                // SetFocusPosition set.
                cutoutCircleAnimator.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                PlayFocusAnimation(focusedObject);
            }
        }

        if (TutorialPhases == Enums.TutorialPhases.ZOOM_IN) {
            blackBackground.SetActive(true);
            cutoutCircleAnimator.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
            PlayFocusAnimation(focusedObject);
        }

        if (TutorialPhases == Enums.TutorialPhases.DEFAULT && Variables.isTablet) {
            blackBackground.SetActive(true);
            cutoutCircleAnimator.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
            PlayFocusAnimation(focusedObject);
           
        }
        // Last step: Counter is 2 here on phones (incremented in ZOOM_OUT and DEFAULT) and 1 on
        // tablets (DEFAULT only, since tablets skip ZOOM_OUT). The tutorial camera script is
        // turned off, the regular CameraZoom is turned on for phones, and the menu closes.
        if ((TutorialPhases == Enums.TutorialPhases.DEFAULT && Counter == 2) ||
            (TutorialPhases == Enums.TutorialPhases.DEFAULT && Counter == 1 && Variables.isTablet)) {

            
            cameraZoomTutorialScript.enabled = false;
            if (!Variables.isTablet) {
                cameraZoomScript.enabled = true;
            }
            blackBackground.SetActive(false);
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// HIDDEN_OBJECTS always aims at objectWordToFocus and uses ZoomInAndMove plus the focus
    /// script's move. Every other phase aims at fo, or at centerTransform when fo is null, with
    /// ZoomIn. The method ends by deactivating the menu, which runs OnDisable.
    /// </summary>
    public void PlayFocusAnimation(Transform fo = null) {

        switch (TutorialPhases) {
            case Enums.TutorialPhases.HIDDEN_OBJECTS:
                SetFocusPosition(objectWordToFocus);
                cutoutCircleAnimator.SetTrigger(cutoutCircleZoomInAndMoveStateHash);
                break;
            default:
                SetFocusPosition(fo);
                cutoutCircleAnimator.SetTrigger(cutoutCircleZoomInStateHash);
                break;

        }

        if (TutorialPhases == Enums.TutorialPhases.HIDDEN_OBJECTS) {
            cutoutCircleAnimator.GetComponent<TutorialFocusScript>().StartMoveFocusToObject();
        }


        this.gameObject.SetActive(false);
    }

    private void SetFocusPosition(Transform fo = null) {

        if (fo == null) {
            fo = centerTransform;
        }
        // Viewport coordinates run from 0 to 1 across the camera view, so anchoring both min and
        // max there pins the circle over the target; a target at the screen centre gives (0.5,
        // 0.5). The Vector2 conversion drops the depth value.
        Vector2 normalizedPosition = Camera.main.WorldToViewportPoint(fo.position);
        cutoutCircleAnimator.GetComponent<RectTransform>().anchorMin = normalizedPosition;
        cutoutCircleAnimator.GetComponent<RectTransform>().anchorMax = normalizedPosition;
    }
 

    /// <summary>
    /// Advances the phase whenever the menu closes and sets up the gesture hint for the next step:
    /// the zoom hand after ZOOM_IN and ZOOM_OUT, and the tap hand at positionForPanHand after PAN.
    /// </summary>
    void OnDisable() {
        switch (TutorialPhases) {
            case Enums.TutorialPhases.HIDDEN_OBJECTS:
                TutorialPhases = Enums.TutorialPhases.HINT;
                break;
            case Enums.TutorialPhases.HINT:
                // Tablets go from HINT straight to DEFAULT, skipping the zoom and pan steps.
                HelperClass.EnableCollidersOnScene(gameController.hiddenObjectsInThisGame);
                if (Variables.isTablet) {
                    TutorialPhases = Enums.TutorialPhases.DEFAULT;
                } else {
                    TutorialPhases = Enums.TutorialPhases.ZOOM_IN;
                }
                gameController.StartDelayBlockRaycast();
                break;
            case Enums.TutorialPhases.ZOOM_IN:
                zoomHandAnimator.gameObject.SetActive(true);
                zoomHandAnimator.Play(zoomInHandStateHash, -1, 0f);
                TutorialPhases = Enums.TutorialPhases.PAN;
                break;
            case Enums.TutorialPhases.PAN:
                tapHandAnimator.gameObject.transform.position = positionForPanHand.position;
                tapHandAnimator.gameObject.transform.localScale = Vector3.one;
                tapHandAnimator.gameObject.SetActive(true);
                tapHandAnimator.Play(panHandStateHash, -1, 0f);
                cameraZoomTutorialScript.enabled = false;
                TutorialPhases = Enums.TutorialPhases.ZOOM_OUT;
                break;
            case Enums.TutorialPhases.ZOOM_OUT:
                zoomHandAnimator.gameObject.SetActive(true);
                zoomHandAnimator.Play(zoomOutHandStateHash, -1, 0f);
                cameraZoomTutorialScript.enabled = false;
                TutorialPhases = Enums.TutorialPhases.DEFAULT;
                break;
            case Enums.TutorialPhases.DEFAULT:
                HelperClass.EnableCollidersOnScene(gameController.hiddenObjectsInThisGame);
                break;
            // Any other phase value is handled like the end: colliders on and the phase set to
            // DEFAULT.
            default:
                HelperClass.EnableCollidersOnScene(gameController.hiddenObjectsInThisGame);
                TutorialPhases = Enums.TutorialPhases.DEFAULT;
                break;
        }
        // The particle object is hidden here and reactivated by the next OnEnable.
        if (magicParticle != null) {
            magicParticle.gameObject.SetActive(false);
        }
    }
   
}
