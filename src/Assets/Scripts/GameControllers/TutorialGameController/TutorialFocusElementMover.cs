/*
 * Moves a tutorial focus UI element onto the first hidden object and then shows a tapping hand.
 * One coroutine runs the sequence: wait for tutorialFocusAnimator's current state to finish, play
 * the second mask-hole animation on this object's Animator, glide toward the object while pinning
 * the RectTransform anchors to its viewport point, enable the scene colliders, and start the hand
 * animation at positionForTapHand.
 */
using UnityEngine;
using System.Collections;

public class TutorialFocusElementMover : MonoBehaviour {

    public GameControllerTutorial gameController;

    public Animator tutorialFocusAnimator;
    public Animator tapHandAnimator;

    public Transform positionForTapHand;

    int tutorialFocusAnimStateHash2;
    int tapHandStateHash;

    // Use this for initialization
    void Start ()
    {
        // The hashes are set in Start, so the Play calls in the coroutine rely on Start having run
        // first.
        tutorialFocusAnimStateHash2 = Animator.StringToHash("Base Layer.MaskHoleAnimation2");
        tapHandStateHash = Animator.StringToHash("Base Layer.TutorialMoveHand");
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
                stateInfo = tutorialFocusAnimator.GetCurrentAnimatorStateInfo(0);
            }
        } while (stateInfo.normalizedTime < 1);
        yield return new WaitForSeconds(0.5f);

        GetComponent<Animator>().Play(tutorialFocusAnimStateHash2, -1, 0f);

        yield return new WaitForSeconds(0.5f);

        // Moves at 100 world units per second until within 1 unit; the anchors follow the viewport
        // position, 0 to 1 on each axis, so the element stays over that point on screen.
        while (Vector3.Distance(transform.position, gameController.hiddenObjectsInThisGame[0].transform.position) > 1)
        {
            yield return null;
            float smoothFactor = 100f;
            transform.position = Vector3.MoveTowards(transform.position, gameController.hiddenObjectsInThisGame[0].transform.position, Time.deltaTime * smoothFactor);

            var viewportPoint = Camera.main.WorldToViewportPoint(transform.position);
            GetComponent<RectTransform>().anchorMin = viewportPoint;
            GetComponent<RectTransform>().anchorMax = viewportPoint;
        }

        // ENABLE COLLIDERS
        HelperClass.EnableCollidersOnScene(gameController.hiddenObjectsInThisGame);

        yield return new WaitForSeconds(0.5f);
        tapHandAnimator.gameObject.transform.position = positionForTapHand.position;
        tapHandAnimator.gameObject.SetActive(true);
        tapHandAnimator.Play(tapHandStateHash, -1, 0f);
    }
}
