/*
 * A character dialog panel that, each time it is enabled, picks a localized sentence for its
 * current phase, types it out one character at a time, then waits for a tap or, in the last phase,
 * a yes/no answer. OnEnable prepares the overlay and starts AnimateText, and SkipText cuts the
 * typing short and reaches the same end state. Closing sends the player to a menu chosen by phase.
 * OnDisable moves the phase from SHOW_1 to SHOW_2 to SHOW_3, so the next enable shows the
 * following step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class CharacterMenu : MonoBehaviour {
    
    public MenuManager menuManager;
    public GameControllerMenu gameControllerMenu;
    public Text frameText;
    public GameObject blackBackground;
    public GameObject skipText;
    public GameObject TapToContinueText;
    public GameObject yesNoButtons;
    public Button nextStepInTutorialButton;
    public ParticleSystem magicParticle;

    /// <summary>
    /// Read by OnEnable to choose the text and by CloseCharacterMenu to choose the target menu, and
    /// advanced only in OnDisable.
    /// </summary>
    private Enums.CharacterMenuPhases characterMenuPhases;

    public Enums.CharacterMenuPhases CharacterMenuPhases {
        get {
            return characterMenuPhases;
        }
        set {
            characterMenuPhases = value;
        }
    }

    /// <summary>
    /// Keeps the full text so SkipText can show all of it after stopping the typing coroutine.
    /// </summary>
    private String sentence = String.Empty;

    private void Awake() {
        FontManager.Instance.ChangeFontForThai();
    }

    private void OnEnable() {
        blackBackground.SetActive(true);
        TapToContinueText.SetActive(false);
        // Stays off until the text is fully shown, so a tap cannot move on while the sentence is
        // still being typed.
        nextStepInTutorialButton.interactable = false;
        if (magicParticle != null) {
            magicParticle.gameObject.SetActive(true);
            magicParticle.Play(true);
        }

        switch (CharacterMenuPhases) {
            case Enums.CharacterMenuPhases.SHOW_1:
                
                // The number inserted is 35 minus the first world's star count. At 34 stars it
                // would be 1, so the singular text is used. At 30 stars every "2" in the plural
                // text becomes "5".
                if (GeneralSettings.starsInWorld[0] == 34) {
                    sentence = LanguageManager.characterMenuShow1_2Singular;
                } else {
                    sentence = LanguageManager.characterMenuShow1_2Plural.Replace("2", (35 - GeneralSettings.starsInWorld[0]) + "");
                }

                // Runs after the number is substituted, so the adjusted Thai text already includes
                // it.
                if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                    sentence = ThaiFontAdjuster.Adjust(sentence);
                }

                break;
            // Shows the same text as SHOW_1, worked out from the star count as it is now.
            case Enums.CharacterMenuPhases.SHOW_2:

                if (GeneralSettings.starsInWorld[0] == 34) {
                    sentence = LanguageManager.characterMenuShow1_2Singular;
                } else {
                    sentence = LanguageManager.characterMenuShow1_2Plural.Replace("2", (35 - GeneralSettings.starsInWorld[0]) + "");
                }

                if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                    sentence = ThaiFontAdjuster.Adjust(sentence);
                }

                break;
            case Enums.CharacterMenuPhases.SHOW_3:
                sentence = LanguageManager.characterMenuShow3;

                if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                    sentence = ThaiFontAdjuster.Adjust(sentence);
                }

                break;
            case Enums.CharacterMenuPhases.SHOW_4:

                // Whether an asset bundle is loaded also decides how QuitGameButton reads the
                // yes/no answer.
                if (AssetsController.Instance.getAssetBundle() != null) {
                    sentence = LanguageManager.characterMenuMoreSimilarGames;
                } else {
                    sentence = LanguageManager.quitGame;
                }

                if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                    sentence = ThaiFontAdjuster.Adjust(sentence);
                }

                break;
        }

        // If the phase matches no case, the previous sentence is typed again.
        StartCoroutine(AnimateText(sentence));
    }

    /// <summary>
    /// Adds one character every 0.02 seconds, so a 50-character sentence takes about one second,
    /// then turns on the tap prompt or, for SHOW_4, the yes/no buttons.
    /// </summary>
    IEnumerator AnimateText(string strComplete, Transform fo = null) {
        skipText.SetActive(true);
        int i = 0;
        string str = string.Empty;
        float waitTime = 0.02f;
        while (i < strComplete.Length) {
            str += strComplete[i++];
            frameText.text = str;
            yield return new WaitForSeconds(waitTime);
        }
        skipText.SetActive(false);
        TapToContinueText.SetActive(true);
        nextStepInTutorialButton.interactable = true;
        // In SHOW_4 the yes/no buttons replace the tap prompt and the continue button.
        if (CharacterMenuPhases == Enums.CharacterMenuPhases.SHOW_4) {
            nextStepInTutorialButton.interactable = false;
            TapToContinueText.SetActive(false);
            yesNoButtons.SetActive(true);
        }
    }

    public void SkipText() {
        // Stops every coroutine on this component, not only the typing one.
        StopAllCoroutines();
        skipText.SetActive(false);
        TapToContinueText.SetActive(true);
        nextStepInTutorialButton.interactable = true;
        frameText.text = sentence;
        if (CharacterMenuPhases == Enums.CharacterMenuPhases.SHOW_4) {
            nextStepInTutorialButton.interactable = false;
            TapToContinueText.SetActive(false);
            yesNoButtons.SetActive(true);
        }
    }

    public void CloseCharacterMenu() {
        // If the world menu is hidden, level menu 1 becomes current and the world menu is shown.
        // If it is already active, it simply becomes current. In both cases the settings sub menu
        // loses its back button and is enabled.
        if (CharacterMenuPhases == Enums.CharacterMenuPhases.SHOW_3 && !gameControllerMenu.menus.worldMenu.activeInHierarchy) {

            menuManager.CurrentMenu = 
                gameControllerMenu.menus.levelMenu_1.GetComponent<Menu>();
            menuManager.ShowMenu(gameControllerMenu.menus.worldMenu);

            gameControllerMenu.menus.settingsSubMenu.
                GetComponent<SettingsCoinsSubMenu>().RemoveBackButton();
            menuManager.EnableObject(gameControllerMenu.menus.settingsSubMenu);

        } else if (
            CharacterMenuPhases == Enums.CharacterMenuPhases.SHOW_3 &&
                gameControllerMenu.menus.worldMenu.activeInHierarchy) {

            menuManager.CurrentMenu = gameControllerMenu.menus.worldMenu.GetComponent<Menu>();

            gameControllerMenu.menus.settingsSubMenu.
                GetComponent<SettingsCoinsSubMenu>().RemoveBackButton();
            menuManager.EnableObject(gameControllerMenu.menus.settingsSubMenu);

        } else if (CharacterMenuPhases == Enums.CharacterMenuPhases.SHOW_1
            || CharacterMenuPhases == Enums.CharacterMenuPhases.SHOW_2) {

            menuManager.CurrentMenu =
                gameControllerMenu.menus.levelMenu_1.GetComponent<Menu>();

            menuManager.EnableObject(gameControllerMenu.menus.settingsSubMenu);
        }
        // Deactivating runs OnDisable, which advances the phase.
        blackBackground.SetActive(false);
        gameObject.SetActive(false);
    }

    public void QuitGameButton(int yesNo) {

        // Without an asset bundle the answer is swapped, so 1 quits and 0 closes.
        if (AssetsController.Instance.getAssetBundle() == null) {
            if (yesNo == 0) {
                yesNo = 1;
            } else {
                yesNo = 0;
            }
        }

        if (yesNo == 0) {
            Application.Quit();
        } else {
            BannerAndInterstital.Instance.exitButtonClickedYes = false;
            // SHOW_4 matches no branch in CloseCharacterMenu, so that call only hides the overlay
            // and this panel. The menus that follow are opened here instead.
            CloseCharacterMenu();
            if (AssetsController.Instance.getAssetBundle() == null) {
                menuManager.ShowMenu(gameControllerMenu.menus.worldMenu);
                menuManager.EnableObject(gameControllerMenu.menus.settingsSubMenu);
            } else {
                gameControllerMenu.ShowCrossPromoMenu();
            }
        }
        // Called in both branches, including right after the request to quit.
        SoundManager.Instance.SoundClickPlay();
    }


    private void OnDisable() {
        // SHOW_3 and SHOW_4 are left as they are, so those phases repeat each time the panel is
        // shown again.
        switch (CharacterMenuPhases) {
            case Enums.CharacterMenuPhases.SHOW_1:
                CharacterMenuPhases = Enums.CharacterMenuPhases.SHOW_2;
                break;
            case Enums.CharacterMenuPhases.SHOW_2:
                CharacterMenuPhases = Enums.CharacterMenuPhases.SHOW_3;
                break;
        }

        if (magicParticle != null) {
            magicParticle.gameObject.SetActive(false);
        }
    }

}
