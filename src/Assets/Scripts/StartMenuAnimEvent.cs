/*
 * Gives one callback that has the shared sound manager play the ready-go countdown sound.
 */
using UnityEngine;

public class StartMenuAnimEvent : MonoBehaviour 
{
	public void StartAnimationSound()
	{
		SoundManager.Instance.SoundReadyGoCountdown();
	}
}
