using UnityEngine;
using UnityEngine.UI;

//traka sa novcicima i podesavanjima iznad menija svetova i nivoa
public class SettingsCoinsSubMenu : MonoBehaviour
{
    public Text coinsText;
    public GameObject backButton;

    /// <summary>
    /// The coin count is copied every frame, so any change shows at once.
    /// </summary>
    void Update()
    {
        coinsText.text = GeneralSettings.coins.ToString();
    }

    public void RemoveBackButton()
    {
        backButton.SetActive(false);
    }
}
