/*
 * Gives callbacks that make the linked high score menu show its stars info card, and that play the
 * finish menu coin reward sound, stopping that sound first if it is already playing.
 */
using UnityEngine;

public class ShowStarsInfoAnimEvent : MonoBehaviour 
{
	public HighScoreMenu highScoreScript;

	public void PlayStarsInfo()
	{
		highScoreScript.ShowStarsInfoCard();
	}

	public void ShowFinishMenuCardSound()
	{
		if (SoundManager.Instance.soundFinishMenuCoinsReward.isPlaying)
		{
			SoundManager.Instance.soundFinishMenuCoinsReward.Stop();
			SoundManager.Instance.SoundFinishMenuCoinsReward();
		}

		else
		{
			SoundManager.Instance.SoundFinishMenuCoinsReward();
		}
	}
}
