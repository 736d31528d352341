/*
 * Drives the camera for a three-step tutorial: a two-finger gesture animates the orthographic size
 * between 2.5 and 5.1, and a one-finger drag pans while zoomed in, keeping the view inside the
 * background's BoxCollider2D. Update does nothing while the tutorial menu is active, so each step
 * runs only between menu screens, and finishing a zoom or a drag shows that menu again. The
 * current step is held in tutorialPhase, which OnDisable advances. Gesture flags set when a zoom
 * or drag starts are cleared by Wait once all touches lift.
 */
using UnityEngine;
using System.Collections;

public class CameraZoomTutorial : MonoBehaviour
{
    public GameControllerTutorial gameController;
    public GameObject background;

    /// <summary>
    /// isStartZoomingIn and isStartZoomingOut stop a second zoom coroutine from starting while one
    /// runs; each is cleared at the end of its coroutine and by Wait.
    /// </summary>
    private bool isStartZoomingIn = false;
    private bool isDragging = false;
    private bool isStartZoomingOut = false;
    private bool isMousePressed = false;
    private Camera linkedCamera;
    private BoxCollider2D boxCollider;

    private const float minCameraSize = 2.5f;
    private const float maxCameraSize = 5.1f;
    private const float zoomFactor = 0.1f;
    private bool isMidPointCalculated = false;
    /// <summary>
    /// origin is the world point under the finger when a pan begins; difference is the finger's
    /// current world position measured from the camera.
    /// </summary>
    private Vector3 origin;
    private Vector3 difference;
    /// <summary>
    /// elapsedTime is shared by ZoomIn and ZoomOut and reset to 0 when either finishes; totalTime
    /// is the length of one zoom in seconds.
    /// </summary>
    private float elapsedTime = 0;
    /// <summary>
    /// Starts at ZOOM_IN; only OnDisable moves it on.
    /// </summary>
    private Enums.TutorialPhases tutorialPhase = Enums.TutorialPhases.ZOOM_IN;
    private float totalTime = 0.5f;

    // Use this for initialization
    void Start()
    {
        linkedCamera = GetComponent<Camera>();
        boxCollider = background.GetComponent<BoxCollider2D>();

        // orthographicSize is half the view height, so the full visible height is twice it and the
        // width follows the screen aspect. Example: size 5.1 on a 1920x1080 screen gives height
        // 10.2 and width about 18.13, and the background collider takes that size, becoming the
        // area that zooms and pans are clamped to.
        float camHeight = linkedCamera.orthographicSize * 2;
        float camWidth = camHeight * Screen.width / Screen.height;
        boxCollider.size = new Vector2(camWidth, camHeight);
        Input.multiTouchEnabled = true;
        isMousePressed = isStartZoomingIn = isDragging = isStartZoomingOut = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Gestures are ignored while the tutorial menu is showing; the zoom and pan handlers show
        // it themselves when a step is done, which halts input until it closes.
        if (gameController.firstOtherRunElements.tutorialMenu.activeInHierarchy)
            return;

        if (tutorialPhase == Enums.TutorialPhases.ZOOM_IN || tutorialPhase == Enums.TutorialPhases.ZOOM_OUT)
        {
            CheckForMultiTouch();
        }
        else if (tutorialPhase == Enums.TutorialPhases.PAN)
        {
            DragImage();
        }
    }

    void DragImage()
    {
        // isMousePressed marks a press begun during the PAN step; the pan below needs it, and
        // releasing after a drag ends the step by showing the tutorial menu.
        if (Input.GetMouseButtonDown(0))
        {
            isMousePressed = true;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (isDragging)
            {
                isMousePressed = false;
                gameController.menuManager.ShowMenu(gameController.firstOtherRunElements.tutorialMenu);
            }
        }
        // Panning needs an active press, exactly one moving touch and a camera zoomed in below the
        // maximum size 5.1.
        if (isMousePressed && Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Moved && linkedCamera.orthographicSize < maxCameraSize)
        {
            isDragging = true;
            difference = (linkedCamera.ScreenToWorldPoint(Input.mousePosition)) - transform.position;

            // origin is taken only while the shared flag Variables.isMovingZoomedImage is false,
            // and the flag is then set so the following frames keep the same origin.
            if (!Variables.isMovingZoomedImage)
            {
                Variables.isMovingZoomedImage = true;

                origin = linkedCamera.ScreenToWorldPoint(Input.mousePosition);
            }
            if (Variables.isMovingZoomedImage)
            {
                // Placing the camera at origin minus difference moves it against the finger, so
                // the world point first touched stays under it.
                transform.position = origin - difference;
                // Here camHeight and camWidth are half-extents, since orthographicSize is half the
                // height; clamping the centre between bounds.min plus and bounds.max minus them
                // keeps every edge of the view inside the background. Example: size 2.5 at 16:9
                // gives half-width about 4.44, so with bounds x from -9 to 9 the camera x stays
                // within about ±4.56.
                float camHeight = linkedCamera.orthographicSize;
                float camWidth = camHeight * Screen.width / Screen.height;
                Vector3 camPos = transform.position;
                Bounds boundsValues = boxCollider.bounds;
                transform.position = new Vector3(Mathf.Clamp(camPos.x, boundsValues.min.x + camWidth, boundsValues.max.x - camWidth), Mathf.Clamp(camPos.y, boundsValues.min.y + camHeight, boundsValues.max.y - camHeight), camPos.z);
            }
        }
        else
        {
            // Waiting untill all the touches are gone
            StartCoroutine(Wait());
        }
    }

    void CheckForMultiTouch()
    {
        // A zoom starts only when both touches move in the same frame, and only from a resting
        // size: exactly 2.5 starts ZoomOut toward 5.1, exactly 5.1 starts ZoomIn toward 2.5. The
        // direction of the pinch is not read. The exact comparisons work because each coroutine's
        // last step sets the size exactly to its target.
        if (Input.touchCount == 2 && Input.GetTouch(0).phase == TouchPhase.Moved && Input.GetTouch(1).phase == TouchPhase.Moved)
        {
            if (linkedCamera.orthographicSize == minCameraSize && isStartZoomingOut == false && isStartZoomingIn == false)
            {
                isStartZoomingOut = true;
                StartCoroutine(ZoomOut());
            }
            else if (linkedCamera.orthographicSize == maxCameraSize && isStartZoomingIn == false && isStartZoomingOut == false)
            {
                isStartZoomingIn = true;
                StartCoroutine(ZoomIn());
            }
        }
        else if (Input.touchCount == 2)
        {
            // When either finger lifts or is cancelled, Wait clears the gesture flags once no
            // touches remain.
            if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(1).phase == TouchPhase.Ended || Input.GetTouch(1).phase == TouchPhase.Canceled)
            {
                StartCoroutine(Wait());
            }
        }
    }

    /// <summary>
    /// Each frame lerps from the current size toward 5.1 by elapsedTime/totalTime, so the steps
    /// ease out; once elapsedTime reaches 0.5 s the fraction is at least 1, Lerp clamps it and the
    /// size lands exactly on 5.1. Example: at 60 fps the first frame covers about 3.3% of the
    /// remaining distance.
    /// </summary>
    IEnumerator ZoomOut()
    {
        while (elapsedTime < totalTime)
        {
            elapsedTime += Time.deltaTime;

            float orthSize = Mathf.Lerp(linkedCamera.orthographicSize, maxCameraSize, (elapsedTime / totalTime));
            // The position is clamped again each step because a larger view needs its centre
            // further from the background edges.
            if (linkedCamera.orthographicSize < maxCameraSize)
            {
                linkedCamera.orthographicSize = orthSize;

                float camHeight = linkedCamera.orthographicSize;
                float camWidth = camHeight * Screen.width / Screen.height;
                Vector3 camPos = transform.position;
                Bounds boundsValues = boxCollider.bounds;
                transform.position = new Vector3(Mathf.Clamp(camPos.x, boundsValues.min.x + camWidth, boundsValues.max.x - camWidth), Mathf.Clamp(camPos.y, boundsValues.min.y + camHeight, boundsValues.max.y - camHeight), camPos.z);
            }
            yield return null;
        }
        // Resetting elapsedTime lets the next zoom, in either direction, start from zero.
        elapsedTime = 0f;
        isStartZoomingOut = false;

        gameController.menuManager.ShowMenu(gameController.firstOtherRunElements.tutorialMenu);
    }

    /// <summary>
    /// Mirror of ZoomOut, easing the size down to exactly 2.5 and clamping the position every
    /// frame.
    /// </summary>
    IEnumerator ZoomIn()
    {
        while (elapsedTime < totalTime)
        {
            elapsedTime += Time.deltaTime;
            float orthSize = Mathf.Lerp(linkedCamera.orthographicSize, minCameraSize, (elapsedTime / totalTime));
            if (linkedCamera.orthographicSize > minCameraSize)
            {
                linkedCamera.orthographicSize = orthSize;

                float camHeight = linkedCamera.orthographicSize;
                float camWidth = camHeight * Screen.width / Screen.height;
                Vector3 camPos = transform.position;
                Bounds boundsValues = boxCollider.bounds;
                transform.position = new Vector3(Mathf.Clamp(camPos.x, boundsValues.min.x + camWidth, boundsValues.max.x - camWidth), Mathf.Clamp(camPos.y, boundsValues.min.y + camHeight, boundsValues.max.y - camHeight), camPos.z);
            }
            yield return null;
        }
        elapsedTime = 0f;
        isStartZoomingIn = false;

        gameController.menuManager.ShowMenu(gameController.firstOtherRunElements.tutorialMenu);
    }

    /// <summary>
    /// Polls each frame until no touch remains, then clears the zoom and drag flags so the next
    /// gesture starts fresh; isMousePressed is left as it is.
    /// </summary>
    IEnumerator Wait()
    {
        while (Input.touchCount > 0)
        {
            yield return null;
        }
        isStartZoomingIn = isDragging = isStartZoomingOut = false;
    }

    /// <summary>
    /// Each disable moves the step one place round the cycle ZOOM_IN, PAN, ZOOM_OUT and back to
    /// ZOOM_IN; any other value restarts at ZOOM_IN. ZOOM_IN and ZOOM_OUT are handled alike in
    /// Update, the zoom direction coming from the current camera size.
    /// </summary>
    private void OnDisable()
    {
        switch (tutorialPhase)
        {
            case Enums.TutorialPhases.ZOOM_IN:
                tutorialPhase = Enums.TutorialPhases.PAN;
                break;
            case Enums.TutorialPhases.PAN:
                tutorialPhase = Enums.TutorialPhases.ZOOM_OUT;
                break;
            case Enums.TutorialPhases.ZOOM_OUT:
                tutorialPhase = Enums.TutorialPhases.ZOOM_IN;
                break;
            default:
                tutorialPhase = Enums.TutorialPhases.ZOOM_IN;
                break;
        }
    }
}
