using UnityEngine;

public class MenuManager : MonoBehaviour
{
	public Menu CurrentMenu;

	// Closes the current menu and opens the given one
	public void ShowMenu(GameObject menu)
	{
		if (CurrentMenu != null && CurrentMenu.gameObject != menu)
		{
			CurrentMenu.Close();
		}
		ShowMenuWithoutClosePreviousMenu(menu);
	}

	public void ShowMenuWithoutClosePreviousMenu(GameObject menu)
	{
		CurrentMenu = menu.GetComponent<Menu>();
		CurrentMenu.Open();
	}

	public void CloseMenu(GameObject menu)
	{
		menu.GetComponent<Menu>().Close();
	}

	public void EnableObject(GameObject obj)
	{
		obj.SetActive(true);
	}

	public void DisableObject(GameObject obj)
	{
		obj.SetActive(false);
	}
}
