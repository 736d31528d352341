/*
 * Static helpers for UI and scene state. One helper runs the Thai text adjustment over every
 * loaded Text when the saved language is Thai. Another pair turns 2D colliders off and back on
 * through a shared list, so only colliders this class turned off are turned back on. The last
 * toggles the menu's buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class HelperClass
{
	// Colliders turned off by DisableCollidersOnScene, turned back on by EnableCollidersOnScene
	static List<Collider2D> disabledColliders = new List<Collider2D>();

	public static void AdjustThaiLanguageForAllTextComponents()
	{
		if (PlayerPrefs.GetString("choosenLanguage") == "_th")
		{
			// FindObjectsOfTypeAll also returns inactive Text objects, so hidden panels are
			// adjusted too; each call runs Adjust again on text it has already adjusted.
			Text[] texts = Resources.FindObjectsOfTypeAll<Text>();
			for (int i = 0; i < texts.Length; i++)
			{
				texts[i].text = ThaiFontAdjuster.Adjust(texts[i].text);
			}
		}
	}

	public static void DisableCollidersOnScene(GameObject[] objects)
	{
		for (int i = 0; i < objects.Length; i++)
		{
			Collider2D collider = objects[i].GetComponent<Collider2D>();
			// Only colliders that were enabled are recorded, so one that was already off stays off
			// after EnableCollidersOnScene.
			if (collider != null && collider.enabled)
			{
				collider.enabled = false;
				disabledColliders.Add(collider);
			}
		}
	}

	public static void EnableCollidersOnScene(GameObject[] objects)
	{
		for (int i = 0; i < objects.Length; i++)
		{
			Collider2D collider = objects[i].GetComponent<Collider2D>();
			// Remove returns false for a collider that is not in the list, so colliders disabled
			// elsewhere are left off.
			if (collider != null && disabledColliders.Remove(collider))
			{
				collider.enabled = true;
			}
		}
	}

	// Flips the interactivity of every button in the menu, but the one given
	public static void EnableOrDisableButtonsInteractivityInMenu(GameObject menu, GameObject exceptButton)
	{
		Button[] buttons = menu.GetComponentsInChildren<Button>(true);
		for (int i = 0; i < buttons.Length; i++)
		{
			if (buttons[i].gameObject != exceptButton)
			{
				// Each button's state is flipped rather than set, so a second call with the same
				// arguments restores the earlier states.
				buttons[i].interactable = !buttons[i].interactable;
			}
		}
	}
}
