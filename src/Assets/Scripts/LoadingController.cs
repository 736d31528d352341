/*
 * Drives the loading scene. When returning from a game, it unloads the scene asset bundle and
 * opens the menu. Otherwise it shows the level's hint texts and loads the chosen level. World 0
 * levels load straight by scene name. For the other world it waits for AssetsController to finish
 * checking, starts the check and download of the level's scene bundle, and waits until the
 * bundle's load request is done. Meanwhile Update shows the download percentage until
 * TurnOnNetText or TurnOnErrorWhileDownloadingText clears isDownloading.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

//scena "Loading": iz menija u izabrani nivo (svet 2 posle preuzimanja), iz igre nazad u meni
public class LoadingController : MonoBehaviour
{
    public Text loadingText;
    public Text infoText1;
    public Text infoText2;

    private bool isDownloading;

    void Start()
    {
        loadingText.text = LanguageManager.loading;

        if (Variables.isLoadingFromGame)
        {
            AssetsController.Instance.UnloadSceneAssetBundle();
            SceneManager.LoadScene("Menu");
        }
        else
        {
            StartCoroutine(LoadLevel());
        }
    }

    IEnumerator LoadLevel()
    {
        // In world 0, even levels other than 0 are time attack: level 2 is time attack, while 0
        // and 3 are not. In the other world, odd levels are time attack: world2CurrentLevel 1 is
        // time attack and 2 is not.
        bool isTimeAttack = GeneralSettings.currentWorld == 0 ? GeneralSettings.currentLevel != 0 && GeneralSettings.currentLevel % 2 == 0 : GeneralSettings.world2CurrentLevel % 2 != 0;
        infoText1.text = isTimeAttack ? LanguageManager.timeAttackText1 : LanguageManager.regularText1;
        infoText2.text = LanguageManager.regularText2;
        HelperClass.AdjustThaiLanguageForAllTextComponents();

        if (GeneralSettings.currentWorld == 0)
        {
            // Two levels share one scene. currentLevel 1 and 2 load "Level 2" ((1+1)/2+1 = 2,
            // (2+1)/2+1 = 2), and 3 and 4 load "Level 3". Level 0 loads "Tutorial" only while
            // isTutorial is 0, else "Level 1".
            SceneManager.LoadScene(GeneralSettings.currentLevel == 0 && GeneralSettings.isTutorial == 0 ? "Tutorial" : "Level " + ((GeneralSettings.currentLevel + 1) / 2 + 1));
            yield break;
        }

        // Example: world2CurrentLevel 0 and 1 give scene 6, while 2 and 3 give scene 7.
        int levelNumber = GeneralSettings.world2CurrentLevel / 2 + 6;
        while (!AssetsController.Instance.GetCheckingDone())
        {
            yield return null;
        }

        isDownloading = true;
        StartCoroutine(AssetsController.Instance.CheckAsset(true, Enums.TypeOfFilesForDownload.SCENE, levelNumber));
        while (AssetsController.Instance.sceneBundleLoadRequest == null || !AssetsController.Instance.sceneBundleLoadRequest.isDone)
        {
            // Without this check the loop would wait forever once checking ends and no load
            // request was ever made.
            if (AssetsController.Instance.GetCheckingDone() && AssetsController.Instance.sceneBundleLoadRequest == null)
            {
                yield break; // failed: AssetsController takes us back to the menu
            }
            yield return null;
        }

        SceneManager.LoadScene("Level " + levelNumber);
    }

    void Update()
    {
        if (isDownloading)
        {
            // downloadingProgress is read as a 0 to 1 fraction: 0.456 shows 46%.
            loadingText.text = LanguageManager.downloading + " " + Mathf.RoundToInt(AssetsController.Instance.downloadingProgress * 100) + "%";
        }
    }

    public void TurnOnNetText()
    {
        isDownloading = false;
        infoText1.text = LanguageManager.turnOnNetText1;
        infoText2.text = LanguageManager.turnOnNetText2;
    }

    public void TurnOnErrorWhileDownloadingText()
    {
        isDownloading = false;
        infoText1.text = LanguageManager.errorText1;
        infoText2.text = LanguageManager.errorText2;
    }

    public void LoadBackToMenu()
    {
        Variables.isLoadingFromGame = true; // the menu opens the level menu again
        SceneManager.LoadScene("Menu");
    }
}
