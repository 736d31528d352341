/*
 * Fills a native ad panel with the loaded native ad, or with a random cross-promotion game until
 * an ad is available. OnEnable resets two once-only flags and, after the first app start, begins a
 * coroutine that polls every 0.1 seconds. Each poll either refreshes the cover image and texts
 * from the loaded ad, registering the panel for impressions once, or shows one cross promo whose
 * button opens that game's store page. OnDestroy stops the coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[RequireComponent(typeof(CanvasRenderer))]
[RequireComponent(typeof(RectTransform))]
public class NativeAdClass : MonoBehaviour
{

    [Header("Images:")]
    public Image coverImage;

    [Header("Texts:")]
    public Text title;
    public Sprite[] crossPromoImages;

    [Header("Buttons:")]
    public Text callToAction;
    public Button callToActionButton;
    bool isGameObjectRegisteredForImpression;
    bool isCrossPromoPictureShown;
    Coroutine updateCoroutine;

    void OnEnable()
    {
        // These are reset on every enable, so a re-shown panel registers again and may pick a new
        // cross promo.
        isGameObjectRegisteredForImpression = isCrossPromoPictureShown = false;
        // On the first start (numberOfStarts of 1 or less) nothing is polled and the panel keeps
        // its existing content.
        if (GeneralSettings.numberOfStarts > 1)
        {
            updateCoroutine = StartCoroutine(UpdateCoroutine());
        }
    }

    private IEnumerator UpdateCoroutine()
    {
        var delay = new WaitForSeconds(0.1f);
        while (true)
        {
            if ((BannerAndInterstital.Instance.nativeAd != null) && (BannerAndInterstital.Instance.nativeAd.CoverImage != null))
            {
                // The first grandchild is shown for a real ad and hidden for a cross promo.
                gameObject.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                coverImage.sprite = BannerAndInterstital.Instance.nativeAd.CoverImage;
                callToAction.text = BannerAndInterstital.Instance.nativeAd.CallToAction.ToUpper();
                title.text = BannerAndInterstital.Instance.nativeAd.Title.ToUpper();


                // Registration happens once per enable, even though the texts are refreshed on
                // every poll.
                if (!isGameObjectRegisteredForImpression)
                {
                    callToActionButton.onClick.RemoveAllListeners();    // the cross promo's store page, if it was shown first
                    BannerAndInterstital.Instance.nativeAd.RegisterGameObjectForImpression(gameObject, new Button[] { callToActionButton });
                    BannerAndInterstital.Instance.nativeAd.ExternalLogImpression();
                    isGameObjectRegisteredForImpression = !isGameObjectRegisteredForImpression;
                }
            }
            else
            {
                if (!isCrossPromoPictureShown)
                {
                    // The integer Random.Range excludes its upper bound, so with four images the
                    // index is 0 to 3, and any index above 2 uses the fourth game's info.
                    var imageNumber = Random.Range(0, crossPromoImages.Length);
                    coverImage.sprite = crossPromoImages[imageNumber];
                    gameObject.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);

                    var nativeInfo = string.Empty;

                    if (imageNumber == 0)
                    {
                        nativeInfo = GeneralSettings.gameOneNativeInfo;
                        title.text = LanguageManager.CrossPromoGameOne;
                    }
                    else if (imageNumber == 1)
                    {
                        nativeInfo = GeneralSettings.gameTwoNativeInfo;
                        title.text = LanguageManager.CrossPromoGameTwo;
                    }
                    else if (imageNumber == 2)
                    {
                        nativeInfo = GeneralSettings.gameThreeNativeInfo;
                        title.text = LanguageManager.CrossPromoGameThree;
                    }
                    else
                    {
                        nativeInfo = GeneralSettings.gameFourNativeInfo;
                        title.text = LanguageManager.CrossPromoGameFour;

                    }


                    callToActionButton.onClick.RemoveAllListeners();
                    // The lambda captures this pass's nativeInfo, so the button keeps opening the
                    // chosen game while the loop continues.
                    callToActionButton.onClick.AddListener(() => Application.OpenURL(StoreURL(nativeInfo, "NativeCP")));
                    callToAction.text = LanguageManager.playNow;
                    isCrossPromoPictureShown = !isCrossPromoPictureShown;
                }

            }
            yield return delay;
        }
    }

    // Store page of a cross promo game, this app and the campaign as the referrer
    public static string StoreURL(string gameId, string campaign)
    {
        // Example: for package name a.lanredor.b c and campaign NativeCP, the referrer becomes
        // utm_source%3Db%2520c%26utm_campaign%3DNativeCP, using the text after the separator with
        // spaces double-encoded.
        return "market://details?id=" + gameId + "&referrer=utm_source%3D" +
            AndroidNativeFunctions.GetAppInfo().packageName.Split(new string[] { ".lanredor." }, System.StringSplitOptions.None)[1].Replace(" ", "%2520") + "%26utm_campaign%3D" + campaign;
    }


    void OnDestroy()
    {
        if (updateCoroutine != null)
        {
            StopCoroutine(updateCoroutine);
        }
    }
}
