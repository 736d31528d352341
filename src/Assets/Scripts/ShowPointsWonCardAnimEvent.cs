/*
 * Lets a callback make the linked high score menu show its points-won card.
 */
using UnityEngine;

public class ShowPointsWonCardAnimEvent : MonoBehaviour
{
	public HighScoreMenu highScoreScript;

	public void PlayPointsWon()
	{
		highScoreScript.ShowPointsWonCard();
	}
}
