/*
 * Relays calls by method name, such as animation events, to the shared SoundManager.Instance, one
 * sound method for each public method.
 */
using UnityEngine;

//pozivi iz animacije logoa
public class LogoAnimationAnimEvent : MonoBehaviour
{
    public void LogoSound()
    {
        SoundManager.Instance.SoundLogoPlay();
    }

    public void EyeBlinkSound()
    {
        SoundManager.Instance.SoundEyeBlink();
    }

    public void ShowStartButtonSound()
    {
        SoundManager.Instance.SoundShowStartButton();
    }
}
