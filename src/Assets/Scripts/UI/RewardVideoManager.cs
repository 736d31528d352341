/*
 * Keeps one persistent instance that reacts to a reward video result passed as a string. Only the
 * exact text "true" grants 100 coins, saves them to PlayerPrefs and shows "+100"; anything else
 * shows the localized not-available message. Both paths look up a "Coins Win" object in the
 * current scene and, if it exists, replay its animation from the start with text sized for the
 * message.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardVideoManager : MonoBehaviour {
    private static RewardVideoManager _instance;
    public static RewardVideoManager Instance { get; private set; }

    GameObject coinsWin;
    Animator coinsWinAnimator;
    Text coinsWinText;
    int coinsWinStateHash;

	void Awake()
	{
        // First we check if there are any other instances conflicting
        if (Instance != null)
        {
            // If that is the case, we destroy other instances
            DestroyImmediate(gameObject);
        }
        else
        {
            // Here we save our singleton instance
            
            DontDestroyOnLoad(gameObject);
            Instance = this;

            // The state hash is computed once and reused by both result branches.
            coinsWinStateHash = Animator.StringToHash("Base Layer.CoinsWinAnimation");
        }
 	}

	public void RewardVideoCompleted(string videoShown)
	{
        if (videoShown.Equals("true"))
        {
            GeneralSettings.rewardVideoShown = true;
            coinsWin = GameObject.Find("Coins Win");

            if (coinsWin != null)
            {
                coinsWinText = coinsWin.transform.Find("AnimationHolder/Text").GetComponent<Text>();
                coinsWinText.text = "+100";
                coinsWinText.lineSpacing = 1;
                coinsWinText.resizeTextMaxSize = 60;

                coinsWinAnimator = coinsWin.transform.Find("AnimationHolder").GetComponent<Animator>();
                coinsWinAnimator.Play(coinsWinStateHash, -1, 0f);
            }

            // Coins are granted even when no Coins Win object is found.
            GeneralSettings.coins += 100;
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.Save();
        }

        else
        {
            GeneralSettings.rewardVideoShown = false;

            coinsWin = GameObject.Find("Coins Win");

            if (coinsWin != null)
            {
                coinsWinText = coinsWin.transform.Find("AnimationHolder/Text").GetComponent<Text>();
                coinsWinText.text = LanguageManager.VideoNotAvailable;
                // Thai text goes through the adjuster only when the saved language code is _th.
                if (PlayerPrefs.GetString("choosenLanguage") == "_th")
                {
                    coinsWinText.text = ThaiFontAdjuster.Adjust(coinsWinText.text);
                }
                coinsWinText.lineSpacing = 0.9f;
                coinsWinText.resizeTextMaxSize = 40;

                coinsWinAnimator = coinsWin.transform.Find("AnimationHolder").GetComponent<Animator>();
                coinsWinAnimator.Play(coinsWinStateHash, -1, 0f);
            }
        }
     
	}

}
