/*
 * Zooms the level camera between two fixed sizes on a two-finger move, and pans it with one finger
 * while zoomed in, keeping the view inside the background's collider. Shared flags in Variables
 * carry the state: isZooming blocks input until a zoom ends and every finger has lifted,
 * isZoomedIn picks the next zoom's target, and isMovingZoomedImage marks a pan in progress.
 * StartZoomingOut lets other code force a zoom out and be called back when it is done.
 */
using System;
using System.Collections;
using UnityEngine;

//zumiranje (dva prsta) i pomeranje zumirane slike (jedan prst) u nivou, po uzoru na CameraZoomTutorial
public class CameraZoom : MonoBehaviour
{
    public GameObject background;

    private Camera linkedCamera;
    private BoxCollider2D boxCollider;

    private const float minCameraSize = 2.5f;
    private const float maxCameraSize = 5.1f;
    private float totalTime = 0.5f;

    void Start()
    {
        linkedCamera = GetComponent<Camera>();
        boxCollider = background.GetComponent<BoxCollider2D>();

        // The collider is sized to the starting view: with size 5.1 on a 1920x1080 screen it is
        // 10.2 high and 10.2*1920/1080 = 18.13 wide.
        float camHeight = linkedCamera.orthographicSize * 2;
        float camWidth = camHeight * Screen.width / Screen.height;
        boxCollider.size = new Vector2(camWidth, camHeight);
        Input.multiTouchEnabled = true;
        Variables.isZoomedIn = Variables.isZooming = Variables.isMovingZoomedImage = false;
    }

    void Update()
    {
        if (!Variables.startGame || Variables.isZooming)
            return;

        if (Input.touchCount == 2 && Input.GetTouch(0).phase == TouchPhase.Moved && Input.GetTouch(1).phase == TouchPhase.Moved)
        {
            // Zooming toggles rather than tracks the fingers: one pinch zooms all the way to the
            // other size, and isZooming stops further pinches until it ends.
            StartCoroutine(Zoom(Variables.isZoomedIn ? maxCameraSize : minCameraSize, null));
        }
        else if (Input.touchCount == 1 && Variables.isZoomedIn && Input.GetTouch(0).phase == TouchPhase.Moved)
        {
            DragImage(Input.GetTouch(0));
        }
    }

    void DragImage(Touch touch)
    {
        if (!Variables.isMovingZoomedImage)
        {
            Variables.isMovingZoomedImage = true;
            StartCoroutine(WaitForTouchesToEnd());
        }

        // The previous world point minus the current one moves the camera against the finger, so
        // the picture follows it.
        Vector3 difference = linkedCamera.ScreenToWorldPoint(touch.position - touch.deltaPosition) - linkedCamera.ScreenToWorldPoint(touch.position);
        transform.position = new Vector3(transform.position.x + difference.x, transform.position.y + difference.y, transform.position.z);
        ClampToBackground();
    }

    // Zooms out, then calls back (used by the hint)
    public void StartZoomingOut(Action onZoomedOut)
    {
        StopAllCoroutines();
        StartCoroutine(Zoom(maxCameraSize, onZoomedOut));
    }

    IEnumerator Zoom(float targetSize, Action onZoomed)
    {
        Variables.isZooming = true;
        Variables.isZoomedIn = targetSize < maxCameraSize;
        float startSize = linkedCamera.orthographicSize;
        float elapsedTime = 0f;
        while (elapsedTime < totalTime)
        {
            elapsedTime += Time.deltaTime;
            linkedCamera.orthographicSize = Mathf.Lerp(startSize, targetSize, elapsedTime / totalTime);
            ClampToBackground();
            yield return null;
        }

        yield return StartCoroutine(WaitForTouchesToEnd());
        Variables.isZooming = false;

        if (onZoomed != null)
        {
            onZoomed();
        }
    }

    // Waiting untill all the touches are gone, so the gesture is not taken as a tap
    IEnumerator WaitForTouchesToEnd()
    {
        while (Input.touchCount > 0)
        {
            yield return null;
        }
        Variables.isMovingZoomedImage = false;
    }

    void ClampToBackground()
    {
        float camHeight = linkedCamera.orthographicSize;
        float camWidth = camHeight * Screen.width / Screen.height;
        Vector3 camPos = transform.position;
        Bounds boundsValues = boxCollider.bounds;
        // Here camHeight is the half-height, so the centre stays half a view inside the bounds:
        // with bounds x from -9.07 to 9.07 and size 2.5 at 16:9 (half width 4.44), x is held in
        // [-4.62, 4.62].
        transform.position = new Vector3(Mathf.Clamp(camPos.x, boundsValues.min.x + camWidth, boundsValues.max.x - camWidth), Mathf.Clamp(camPos.y, boundsValues.min.y + camHeight, boundsValues.max.y - camHeight), camPos.z);
    }
}
