/*
 * Groups the image and name of one promoted app with its objects and animator for the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class StartCrossPromo
{
    public RawImage appImage;
    public Text appNameText;
    public GameObject[] crossPromoObjects;
    public Animator crossPromoAnimator;
}
