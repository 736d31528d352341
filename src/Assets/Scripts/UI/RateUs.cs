/*
 * Handles the three choices of the rate prompt, each sending its own rating statistic (0 for rate,
 * 1 for close, 2 for remind later). Remind later and rate store the remind flag both in memory and
 * in PlayerPrefs. Rate also opens the app's store page and plays a thank-you animation before
 * closing. Closing returns to the world menu with its settings submenu or to the main menu,
 * depending on which settings flag is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RateUs : MonoBehaviour
{

    public Animator thankYouAnimation;
    public GameControllerMenu gameControllerMenu;
    public MenuManager menuManagerScript;

    public void RemindMeLater()
    {
        BannerAndInterstital.Instance.SendFlurryRateStats(2);
        GeneralSettings.remindMeLater = 1;

        if (Variables.settingsWorlds)
        {
            menuManagerScript.ShowMenu(gameControllerMenu.menus.worldMenu);
            menuManagerScript.EnableObject(gameControllerMenu.menus.settingsSubMenu);
        }
        else if (Variables.settingsLevels)
        {
            gameControllerMenu.ShowMainMenu();
        }

        PlayerPrefs.SetInt("remindMeLater", 1);
        PlayerPrefs.Save();
    }

    public void RateUsButton()
    {
        // Called here and again when the window closes, so the two calls bracket the thank-you
        // animation.
        HelperClass.EnableOrDisableButtonsInteractivityInMenu(gameObject, null);
        BannerAndInterstital.Instance.SendFlurryRateStats(0);
        GeneralSettings.remindMeLater = 0;

        PlayerPrefs.SetInt("remindMeLater", 0);
        PlayerPrefs.Save();

        Application.OpenURL("https://play.google.com/store/apps/details?id=" + AndroidNativeFunctions.GetAppInfo().packageName);
        StartCoroutine("WaitForThankYouAnimation");
    }

    IEnumerator WaitForThankYouAnimation()
    {

        thankYouAnimation.Play(Animator.StringToHash("Base Layer.CoinsWinAnimation"), -1, 0f);

        // This waits at least one frame so the state info reflects the restarted animation, then
        // keeps waiting until normalizedTime reaches 1.
        do
        {
            yield return null;
        }
        while (thankYouAnimation.GetCurrentAnimatorStateInfo(0).normalizedTime < 1);

        CloseRateUsWindow();
    }

    public void ClickOnExitRateUs()
    {
        BannerAndInterstital.Instance.SendFlurryRateStats(1);
        CloseRateUsWindow();
    }

    public void CloseRateUsWindow()
    {
        if (Variables.settingsWorlds)
        {
            menuManagerScript.ShowMenu(gameControllerMenu.menus.worldMenu);
            menuManagerScript.EnableObject(gameControllerMenu.menus.settingsSubMenu);
        }
        else if (Variables.settingsLevels)
        {
            gameControllerMenu.ShowMainMenu();
        }

        HelperClass.EnableOrDisableButtonsInteractivityInMenu(gameObject, null);
    }

}
