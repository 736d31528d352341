/*
 * Keeps one persistent component that swaps the font of every UI Text found by
 * Resources.FindObjectsOfTypeAll, which also returns inactive objects and loaded assets. The swap
 * is between parallel font sets, normal, Thai and Chinese, chosen by the PlayerPrefs key
 * "choosenLanguage". Slot k in one set maps to slot k in another, for slots 0 to 5. The
 * PlayerPrefs flag "whoseThai" records that special fonts were applied, so switching back to
 * normal fonts happens once after leaving those languages. ChangeFontForThai handles Thai only,
 * and ChangeFontForThai_iOS handles Thai and Chinese.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FontManager : MonoBehaviour {
	public static FontManager Instance { get; private set; }
	static FontManager _instance;

	/// <summary>
	/// Each array must hold at least six fonts, because slots 0 to 5 are read directly and a
	/// shorter array throws IndexOutOfRangeException; chineseFonts is read only by the iOS method.
	/// </summary>
	public Font[] normalFonts;
	public Font[] thaiFonts;
	public Font[] chineseFonts;

	public bool usingThaiFont;
		
	void Awake(){
		// A copy that arrives with a later scene destroys its own GameObject, so the first
		// instance and its font references survive scene loads.
		if(Instance != null){
			DestroyImmediate(this.gameObject);
		} else {
			DontDestroyOnLoad(this.gameObject);
			Instance = this;
		}
	}

	public void ChangeFontForThai(){
		// This branch runs on every call while Thai is selected, rescanning all Text objects each
		// time.
		if(PlayerPrefs.GetString("choosenLanguage") == "_th"){
			PlayerPrefs.SetString("whoseThai","true");
			//find text with Components.Text in the scene
			Text[] textsWithGivenFont = Resources.FindObjectsOfTypeAll<Text>();
			for (int i = 0; i < textsWithGivenFont.Length; i++){
				//looping the text ui with text to change it with selected font
				if (textsWithGivenFont[i].font == normalFonts[0]){
					textsWithGivenFont[i].font = thaiFonts[0];
				} else if (textsWithGivenFont[i].font == normalFonts[1]){
					textsWithGivenFont[i].font = thaiFonts[1];
				} else if (textsWithGivenFont[i].font == normalFonts[2]){
					textsWithGivenFont[i].font = thaiFonts[2];
				} else if (textsWithGivenFont[i].font == normalFonts[3]){
					textsWithGivenFont[i].font = thaiFonts[3];
				} else if (textsWithGivenFont[i].font == normalFonts[4]){
					textsWithGivenFont[i].font = thaiFonts[4];
				} else if (textsWithGivenFont[i].font == normalFonts[5]){
					textsWithGivenFont[i].font = thaiFonts[5];
				} else if (System.Array.IndexOf(thaiFonts, textsWithGivenFont[i].font) < 0){
					textsWithGivenFont[i].font = thaiFonts[4];
				}
					//adjust the txt to be readable
				textsWithGivenFont[i].text = ThaiFontAdjuster.Adjust(textsWithGivenFont[i].text);			
			}
		}

		// Runs only when leaving Thai after it was applied; clearing the flag first makes later
		// non-Thai calls skip the scan, and the text is not passed back through Adjust.
		if (PlayerPrefs.GetString("choosenLanguage") != "_th" && PlayerPrefs.GetString("whoseThai") == "true"){
			//the swtich from others to English
			PlayerPrefs.SetString("whoseThai","false");
			Text[] textsWithGivenFont = Resources.FindObjectsOfTypeAll<Text>();
			for (int i = 0; i < textsWithGivenFont.Length; i++){
				if (textsWithGivenFont[i].font == thaiFonts[0]){
					textsWithGivenFont[i].font = normalFonts[0];
				} else if (textsWithGivenFont[i].font == thaiFonts[1]){
					textsWithGivenFont[i].font = normalFonts[1];
				} else if (textsWithGivenFont[i].font == thaiFonts[2]){
					textsWithGivenFont[i].font = normalFonts[2];
				} else if (textsWithGivenFont[i].font == thaiFonts[3]){
					textsWithGivenFont[i].font = normalFonts[3];
				} else if (textsWithGivenFont[i].font == thaiFonts[4]){
					textsWithGivenFont[i].font = normalFonts[4];
				} else if (textsWithGivenFont[i].font == thaiFonts[5]){
					textsWithGivenFont[i].font = normalFonts[5];
				} else if (System.Array.IndexOf(normalFonts, textsWithGivenFont[i].font) < 0){
					textsWithGivenFont[i].font = normalFonts[4];
				}
			}

		}
	}

	public void ChangeFontForThai_iOS(){
		// Thai and Chinese share the single "whoseThai" flag, so the revert pass below runs only
		// after leaving either language.
		if (PlayerPrefs.GetString ("choosenLanguage") == "_th" || PlayerPrefs.GetString ("choosenLanguage") == "_zh") {
			PlayerPrefs.SetString("whoseThai","true");
			//find text with Components.Text in the scene
			Text[] textsWithGivenFont = Resources.FindObjectsOfTypeAll<Text>();
			for (int i = 0; i < textsWithGivenFont.Length; i++){
				//looping the text ui with text to change it with selected font
				if (textsWithGivenFont[i].font == normalFonts[0] || textsWithGivenFont[i].font == chineseFonts[0] || textsWithGivenFont[i].font == thaiFonts[0]){
					// With "_zh" the font is replaced only if it is not already Chinese; with
					// "_th" it is always reassigned.
					if(PlayerPrefs.GetString("choosenLanguage") == "_zh" && textsWithGivenFont[i].font != chineseFonts[0]){
						textsWithGivenFont[i].font = chineseFonts[0];
					}else if(PlayerPrefs.GetString("choosenLanguage") == "_th"){
						textsWithGivenFont[i].font = thaiFonts[0];
					}
				} else if (textsWithGivenFont[i].font == normalFonts[1] || textsWithGivenFont[i].font == chineseFonts[1] || textsWithGivenFont[i].font == thaiFonts[1]){
					if(PlayerPrefs.GetString("choosenLanguage") == "_zh" && textsWithGivenFont[i].font != chineseFonts[1]){
						textsWithGivenFont[i].font = chineseFonts[1];
					}else if(PlayerPrefs.GetString("choosenLanguage") == "_th"){
						textsWithGivenFont[i].font = thaiFonts[1];
					}
				} else if (textsWithGivenFont[i].font == normalFonts[2] || textsWithGivenFont[i].font == chineseFonts[2] || textsWithGivenFont[i].font == thaiFonts[2]){
					if(PlayerPrefs.GetString("choosenLanguage") == "_zh" && textsWithGivenFont[i].font != chineseFonts[2]){
						textsWithGivenFont[i].font = chineseFonts[2];
					}else if(PlayerPrefs.GetString("choosenLanguage") == "_th"){
						textsWithGivenFont[i].font = thaiFonts[2];
					}
				} else if (textsWithGivenFont[i].font == normalFonts[3] || textsWithGivenFont[i].font == chineseFonts[3] || textsWithGivenFont[i].font == thaiFonts[3]){
					if(PlayerPrefs.GetString("choosenLanguage") == "_zh" && textsWithGivenFont[i].font != chineseFonts[3]){
						textsWithGivenFont[i].font = chineseFonts[3];
					}else if(PlayerPrefs.GetString("choosenLanguage") == "_th"){
						textsWithGivenFont[i].font = thaiFonts[3];
					}
				} else if (textsWithGivenFont[i].font == normalFonts[4] || textsWithGivenFont[i].font == chineseFonts[4] || textsWithGivenFont[i].font == thaiFonts[4]){
					if(PlayerPrefs.GetString("choosenLanguage") == "_zh" && textsWithGivenFont[i].font != chineseFonts[4]){
						textsWithGivenFont[i].font = chineseFonts[4];
					}else if(PlayerPrefs.GetString("choosenLanguage") == "_th"){
						textsWithGivenFont[i].font = thaiFonts[4];
					}
				} else if (textsWithGivenFont[i].font == normalFonts[5] || textsWithGivenFont[i].font == chineseFonts[5] || textsWithGivenFont[i].font == thaiFonts[5]){
					if(PlayerPrefs.GetString("choosenLanguage") == "_zh" && textsWithGivenFont[i].font != chineseFonts[5]){
						textsWithGivenFont[i].font = chineseFonts[5];
					}else if(PlayerPrefs.GetString("choosenLanguage") == "_th"){
						textsWithGivenFont[i].font = thaiFonts[5];
					}
				} else {
					// Fonts not in slots 0 to 5 of any set, including later entries of these
					// arrays, go to slot 4 of the target set.
					textsWithGivenFont[i].font = PlayerPrefs.GetString("choosenLanguage") == "_zh" ? chineseFonts[4] : thaiFonts[4];
				}
				//adjust the txt to be readable
				textsWithGivenFont[i].text = ThaiFontAdjuster.Adjust(textsWithGivenFont[i].text);			
			}
		}

		// Reverts only when the flag says special fonts were applied; Text using normal fonts is
		// left alone unless its font is not in normalFonts.
		if (PlayerPrefs.GetString("choosenLanguage") != "_th" && PlayerPrefs.GetString("choosenLanguage") != "_zh" && PlayerPrefs.GetString("whoseThai") == "true"){
			//the swtich from others to English
			PlayerPrefs.SetString("whoseThai","false");
			Text[] textsWithGivenFont = Resources.FindObjectsOfTypeAll<Text>();
			for (int i = 0; i < textsWithGivenFont.Length; i++){
				if (textsWithGivenFont[i].font == thaiFonts[0] || textsWithGivenFont[i].font == chineseFonts[0]){
					textsWithGivenFont[i].font = normalFonts[0];
				} else if (textsWithGivenFont[i].font == thaiFonts[1] || textsWithGivenFont[i].font == chineseFonts[1]){
					textsWithGivenFont[i].font = normalFonts[1];
				} else if (textsWithGivenFont[i].font == thaiFonts[2] || textsWithGivenFont[i].font == chineseFonts[2]){
					textsWithGivenFont[i].font = normalFonts[2];
				} else if (textsWithGivenFont[i].font == thaiFonts[3] || textsWithGivenFont[i].font == chineseFonts[3]){
					textsWithGivenFont[i].font = normalFonts[3];
				} else if (textsWithGivenFont[i].font == thaiFonts[4] || textsWithGivenFont[i].font == chineseFonts[4]){
					textsWithGivenFont[i].font = normalFonts[4];
				} else if (textsWithGivenFont[i].font == thaiFonts[5] || textsWithGivenFont[i].font == chineseFonts[5]){
					textsWithGivenFont[i].font = normalFonts[5];
				} else if (System.Array.IndexOf(normalFonts, textsWithGivenFont[i].font) < 0){
					textsWithGivenFont[i].font = normalFonts[4];
				}
			}
		}
	}
}
