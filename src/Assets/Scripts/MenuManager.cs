using System.Collections.Generic;
using UnityEngine;

public class MenuManager : MonoBehaviour
{
	public Menu CurrentMenu;

	// Menus that stay open under the ones shown over them
	private List<Menu> menusUnder = new List<Menu>();

	// Closes the current menu and the ones under it, and opens the given one
	public void ShowMenu(GameObject menu)
	{
		// A menu asked to show itself is left open rather than closed and opened again.
		if (CurrentMenu != null && CurrentMenu.gameObject != menu)
		{
			CurrentMenu.Close();
		}
		menusUnder.ForEach(under => under.Close());    // the given one, if under, is opened again below
		menusUnder.Clear();
		Open(menu);
	}

	/// <summary>
	/// Opens the menu over the current one, which stays open and becomes current again when this
	/// one is closed with CloseMenu.
	/// </summary>
	public void ShowMenuWithoutClosePreviousMenu(GameObject menu)
	{
		menusUnder.Add(CurrentMenu);
		Open(menu);
	}

	// Closes the menu; when it was shown over another, that one is current again
	public void CloseMenu(GameObject menu)
	{
		Menu closing = menu.GetComponent<Menu>();
		closing.Close();
		if (closing == CurrentMenu && menusUnder.Count > 0)
		{
			CurrentMenu = menusUnder[menusUnder.Count - 1];
			menusUnder.RemoveAt(menusUnder.Count - 1);
		}
	}

	public void EnableObject(GameObject obj)
	{
		obj.SetActive(true);
	}

	public void DisableObject(GameObject obj)
	{
		obj.SetActive(false);
	}

	void Open(GameObject menu)
	{
		CurrentMenu = menu.GetComponent<Menu>();
		CurrentMenu.Open();
	}
}
