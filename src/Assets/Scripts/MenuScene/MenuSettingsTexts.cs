/*
 * Collects the text components of the language, settings, quit, rating and network menus into one
 * serializable group, so a component holding it gets them all as a single inspector field.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MenuSettingsTexts
{
    /// <summary>
    /// One text for each selectable language entry, followed by the heading of the language list.
    /// </summary>
    public Text lngEnglish;
    public Text lngFrench;
    public Text lngGerman;
    public Text lngRussian;
    public Text lngItalian;
    public Text lngSpanish;
    public Text lngPortuguese;
    public Text lngTurkish;
    public Text lngPolish;
    public Text lngSerbian;
    public Text lngChinese;

    public Text lngDanish;
    public Text lngDutch;
    public Text lngFinnish;
    public Text lngGreek;
    public Text lngIndonesian;
    public Text lngJapanese;
    public Text lngKorean;
    public Text lngNorwegian;
    public Text lngSwedish;
    public Text lngThai;
    public Text lngVietnamese;
    public Text lngMalay;
    public Text selectYourLanguage;

    public Text settings;
    public Text languageBtn;

    /// <summary>
    /// Labels of the quit dialog buttons, then the rating prompt texts.
    /// </summary>
    public Text quitYes;
    public Text quitNo;

    public Text rateThisApp;
    public Text rateBtn;
    public Text remindLater;
    public Text thanksForRating;

    /// <summary>
    /// Texts for social sign-in, sharing, the Wi-Fi prompt and links to more games.
    /// </summary>
    public Text settingsFacebookLogInOut;
    public Text wiFiNetworkText;
    public Text wifiNetworkBtn;
    public Text facebookShare;
    public Text facebookLike;
    public Text facebookLoggedInText;
    public Text moreSimilarGamesText;
}
