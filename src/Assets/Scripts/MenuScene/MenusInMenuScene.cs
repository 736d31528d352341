/*
 * Groups the panel objects of the menu scene, from the logo and world menu to the pop-up dialogs,
 * into one serializable inspector field.
 */
using UnityEngine;

[System.Serializable]
public class MenusInMenuScene
{
    public GameObject snowParticle;
    public GameObject logo;
    public GameObject worldMenu;
    public GameObject settings;
    public GameObject language;

    /// <summary>
    /// One level-select panel for each world.
    /// </summary>
    public GameObject levelMenu_1;
    public GameObject levelMenu_2;

    public GameObject settingsSubMenu;
    public GameObject quitMenu;
    public GameObject videoForCoinsMenu;
    public GameObject rateUsMenu;
    public GameObject turnWiFiOnMenu;
    public GameObject successLogInMenu;
    public GameObject characterMenu;
    public GameObject crosPromoMenu;
}
