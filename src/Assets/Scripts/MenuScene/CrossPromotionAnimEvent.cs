using UnityEngine;

//pozivi iz animacije cross promo menija
public class CrossPromotionAnimEvent : MonoBehaviour
{
    /// <summary>
    /// Called by name from an animation event, so renaming it breaks that event.
    /// </summary>
    public void ShowMenuAnimationSound()
    {
        SoundManager.Instance.SoundShowMenuAnimation();
    }
}
