/*
 * Drives the tutorial cutout circle: after its own Animator finishes its current state and a
 * one-second pause, it glides onto the first hidden object, triggers the ZoomIn2 zoom, enables the
 * scene colliders and shows a tap hand just below the object. At the end it turns off its own
 * CircleCollider2D. The hashes are set in Start, so the coroutine relies on Start having run
 * first.
 */
using UnityEngine;
using System.Collections;

public class TutorialFocusScript : MonoBehaviour
{
    public Animator tapHandAnimator;
    public GameControllerTutorial gameController;
    public Transform positionForTapHand;
    public CanvasGroup blackBackgroundCanvasGroup;

    int tapHandStateHash;
    int cutoutCircleAnimateIn2StateHash;

    // Use this for initialization
    void Start()
    {
        tapHandStateHash = Animator.StringToHash("Base Layer.TutorialMoveHand");
        // ZoomIn2 is used as a trigger, while the hand hash is a full state path used with Play.
        cutoutCircleAnimateIn2StateHash = Animator.StringToHash("ZoomIn2");
    }

    public void StartMoveFocusToObject()
    {
        StartCoroutine("MoveFocusToObject");
    }

    IEnumerator MoveFocusToObject()
    {
        AnimatorStateInfo stateInfo;

        do
        {
            yield return null;
            {
                stateInfo = GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
            }
        } while (stateInfo.normalizedTime < 1);
        yield return new WaitForSeconds(1f);

        // Moves at 200 world units per second until within 1 unit of hiddenObjectsInThisGame[0].
        while (Vector3.Distance(transform.position, gameController.hiddenObjectsInThisGame[0].transform.position) > 1)
        {
            yield return null;
            float smoothFactor = 200f;
            transform.position = Vector3.MoveTowards(transform.position, gameController.hiddenObjectsInThisGame[0].transform.position, Time.deltaTime * smoothFactor);

            var viewportPoint = Camera.main.WorldToViewportPoint(transform.position);
        }
        GetComponent<Animator>().SetTrigger(cutoutCircleAnimateIn2StateHash);

        yield return new WaitForSeconds(0.5f);

        // ENABLE COLLIDERS
        HelperClass.EnableCollidersOnScene(gameController.hiddenObjectsInThisGame);

        // The hand is anchored at the object's viewport position lowered by 0.1, a tenth of the
        // screen height, and a zero anchoredPosition puts it exactly on that anchor. Example: an
        // object at viewport (0.5, 0.6) gives an anchor of (0.5, 0.5).
        var tapHandPosition = Camera.main.WorldToViewportPoint(gameController.hiddenObjectsInThisGame[0].transform.position);
        Vector2 threshold = new Vector2(tapHandPosition.x, tapHandPosition.y-0.1f);
        tapHandAnimator.gameObject.GetComponent<RectTransform>().anchorMin = threshold;
        tapHandAnimator.gameObject.GetComponent<RectTransform>().anchorMax = threshold;
        tapHandAnimator.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);

        GetComponent<CircleCollider2D>().enabled = false;
        tapHandAnimator.gameObject.SetActive(true);
        tapHandAnimator.Play(tapHandStateHash, -1, 0f);
    }
}
