using System.Collections;
using UnityEngine;
using UnityEngine.UI;

//pauza posle pet brzih pogresnih dodira: odbrojavanje pa nastavak igre
public class PenaltyPauseMenu : MonoBehaviour
{
	public GameControllerBaseClass gameController;
	public Text countdownText;
	public int penaltySeconds = 5;

	// Called again through SendMessage each time the penalty menu is shown
	void Start()
	{
		StopAllCoroutines();
		Variables.penaltyPauseOn = true;
		StartCoroutine(PenaltyCountdown());
	}

	IEnumerator PenaltyCountdown()
	{
		for (int i = penaltySeconds; i > 0; i--)
		{
			countdownText.text = i.ToString();
			yield return new WaitForSeconds(1.0f);
		}
		countdownText.text = string.Empty;
		Variables.penaltyPauseOn = false;

		gameController.ResumeGame(); // closes the penalty menu and goes on with the game
	}
}
