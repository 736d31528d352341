/*
 * Runs the end-of-level results screen. Once the object is active it switches to the finish music
 * and lights the big stars from the level's saved bar fill. A chain of public steps then checks
 * the run's score against the stored high score and shows the points card. After that, Update
 * grows the star bar toward a target worked out from the level's points. Every method picks
 * between two parallel paths with the same isTutorial/currentWorld test: world one uses the
 * GeneralSettings arrays indexed by currentLevel (cases 0 to 8), and world two uses the world2
 * arrays indexed by world2CurrentLevel (cases 0 to 9). The animated fill is written back into
 * GeneralSettings each frame; SetPlayerPrefs saves it along with stars, game count and high score,
 * and ContinueBtn saves, may show an ad and loads the Loading scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Sits on the results panel. Apart from the Unity callbacks, the work is split into public
/// parameterless steps called from outside this file. The shared static flag
/// Variables.starsInfoInHighScoreOn decides whether Update animates the bar, and only
/// FillStarsInStarsInfoCard raises it.
/// </summary>
public class HighScoreMenu : MonoBehaviour {

	public MenuManager menuManagerScript;
	/// <summary>
	/// Holds the five big star objects. Each one is switched on when the bar reaches its fifth of
	/// the range: 0.2, 0.4, 0.6, 0.8 and 1.
	/// </summary>
	public BigStars bigStars;
	/// <summary>
	/// Holds the per-star animations. They are played only when a star is newly reached during the
	/// fill animation, never when HighScoreMenuStart lights stars from the saved fill.
	/// </summary>
	public BigStarsAnimations bigStarsAnims;
	/// <summary>
	/// Its fillAmount, from 0 to 1, is the star bar, with 0.2 per star. It both triggers star
	/// lighting and is the value stored back as the level's fill.
	/// </summary>
	public Image finishStars;
	/// <summary>
	/// Receives the localized points-won prefix plus the run total in ShowPointsWonCard.
	/// </summary>
	public Text pointsWonText;
	/// <summary>
	/// Receives either the points still missing for the next star or the all-stars message, chosen
	/// in ShowPointsWonCard.
	/// </summary>
	public Text pointsToNextStarFinish;
	/// <summary>
	/// Hidden as the first visible effect of ContinueBtn.
	/// </summary>
	public GameObject btnContinue;
	//animations
	public GameObject highScoreAnimHolder,pointsWonAnimHolder,coinsRewardAnimHolder,starsInfoAnimHolder,nextStarsAnimHolder;
	/// <summary>
	/// Bar target for the current frame, recomputed every animation frame from the level's points.
	/// The bar keeps growing while it is below this value.
	/// </summary>
	private float newFillAmount;
	/// <summary>
	/// Becomes true the first time the bar stops below or at its target, so ShowNextStarInfo is
	/// scheduled only once. Only Awake sets it back to false.
	/// </summary>
	private bool invokeNextStar;
	/// <summary>
	/// Lets ContinueBtn count the game and consider an ad at most once per instance, however many
	/// times it runs.
	/// </summary>
	private bool isInterstitialFired; 

	/// <summary>
	/// Puts both one-shot guards in their initial state before Start runs.
	/// </summary>
	void Awake(){
		invokeNextStar=false;
		isInterstitialFired=false;
	}

	// Use this for initialization
	void Start () {
		// Hands its own GameObject to the coroutine, which waits until that object is active
		// before setting up the screen.
		StartCoroutine (HighScoreMenuStart (this.gameObject));	
	}

	/// <summary>
	/// Sets up sound and the initial star display once, then ends; the animation itself runs from
	/// Update.
	/// </summary>
	IEnumerator HighScoreMenuStart(GameObject highScoreMenu) {
		// Yields one frame at a time while the object is inactive, so setup happens only when the
		// panel is really showing.
		while (highScoreMenu.activeSelf == false) {
			yield return null;
		}
		//stop musics
		SoundManager.Instance.BackgroundMusicStop ();
		SoundManager.Instance.BackgroundMenuMusicStop ();
		//start music in finish menu
		SoundManager.Instance.FinishMenuMusicPlay ();
		// Clears the animation flag so Update leaves the bar alone until FillStarsInStarsInfoCard
		// raises it again.
		Variables.starsInfoInHighScoreOn = false;
		// Takes the world one path whenever isTutorial is 0, even if currentWorld is 1. Otherwise
		// currentWorld 1 selects world two, and any other value sets nothing up.
		if (GeneralSettings.isTutorial == 0 || GeneralSettings.currentWorld == 0) {
			// Starts the bar from the fill saved for this level rather than from zero, so the
			// animation continues from previous progress.
			finishStars.fillAmount = GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel];
			// These are separate ifs, not else-ifs, so every star at or below the saved fill is
			// lit. For example, a saved fill of 0.5 lights stars 1 and 2 with no animation or
			// sound.
			if (finishStars.fillAmount >= 0.2f) {
				bigStars.finishBigStar1.SetActive (true);
			}
			if (finishStars.fillAmount >= 0.4f) {
				bigStars.finishBigStar2.SetActive (true);
			}
			if (finishStars.fillAmount >= 0.6f) {
				bigStars.finishBigStar3.SetActive (true);
			}
			if (finishStars.fillAmount >= 0.8f) {
				bigStars.finishBigStar4.SetActive (true);
			}
			if (finishStars.fillAmount >= 1f) {
				bigStars.finishBigStar5.SetActive (true);
			}
		}
		//world2
		else if(GeneralSettings.currentWorld == 1) {
			// Same restore as world one, but read from the world two fill array at
			// world2CurrentLevel.
			finishStars.fillAmount = GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel];
			if (finishStars.fillAmount >= 0.2f) {
				bigStars.finishBigStar1.SetActive (true);
			}
			if (finishStars.fillAmount >= 0.4f) {
				bigStars.finishBigStar2.SetActive (true);
			}
			if (finishStars.fillAmount >= 0.6f) {
				bigStars.finishBigStar3.SetActive (true);
			}
			if (finishStars.fillAmount >= 0.8f) {
				bigStars.finishBigStar4.SetActive (true);
			}
			if (finishStars.fillAmount >= 1f) {
				bigStars.finishBigStar5.SetActive (true);
			}
		}
	}

	// Update is called once per frame
	void Update () {
		// While the flag is set, the bar advances once per frame. The flag is raised by
		// FillStarsInStarsInfoCard and cleared by HighScoreMenuStart and
		// FinishHolderInHighScoreMenu.
		if (Variables.starsInfoInHighScoreOn) {
			FillStarsInFinishMenu ();
		}
	}

	//animations functions
	public void FinishHolderInHighScoreMenu(){
		// Chained assignment clears the pause, penalty-pause, game-running and star-animation
		// flags together before the high score check.
		Variables.penaltyPauseOn = Variables.pauseOn = Variables.startGame =Variables.starsInfoInHighScoreOn = false;
		// The high score check also decides whether the points card is shown immediately.
		CheckHighScore ();
	}
	//check high score in level
	private void CheckHighScore(){
		// Same world choice as in HighScoreMenuStart.
		if (GeneralSettings.isTutorial == 0 || GeneralSettings.currentWorld == 0) {
			// Strict comparison: a score equal to the stored high score is not a new high score.
			// For example, a stored 5000 and a run of 5000 go to the else branch.
			if (GeneralSettings.pointsSum > GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]) {
				// A new high score shows the high score panel, and in this branch the points card
				// is not opened here.
				highScoreAnimHolder.SetActive (true);
				// Updates only the in-memory high score. It reaches PlayerPrefs later, when
				// SetPlayerPrefs saves the current level.
				GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel] = GeneralSettings.pointsSum;
			} else {
				// With no new record, the high score panel is kept hidden and the points card
				// opens at once.
				highScoreAnimHolder.SetActive (false);
				ShowPointsWonCard ();
			}
		}
		else if(GeneralSettings.currentWorld == 1){
			//world2
			if (GeneralSettings.world2PointsSum > GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]) {
				// World two version of the record check, using the world2 run total and high score
				// array.
				highScoreAnimHolder.SetActive (true);
				GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel] = GeneralSettings.world2PointsSum;
			} else {
				highScoreAnimHolder.SetActive (false);
				ShowPointsWonCard ();
			}
		}
		// Runs after either branch, so the crowd sound plays whether or not a record was set.
		SoundManager.Instance.SoundPeopleInFinishMenu ();
	}
	public void ShowPointsWonCard(){
		// Same world choice as in the other methods.
		if (GeneralSettings.isTutorial == 0 || GeneralSettings.currentWorld == 0) {
			// The "##,#" custom format prints nothing for zero, so zero is written out explicitly.
			// Any other total gets group separators, for example 12345 becomes "12,345" in a
			// culture that uses commas.
			if (GeneralSettings.pointsSum == 0) {
				this.pointsWonText.text = LanguageManager.pointsWon + "0";
			} else {
				this.pointsWonText.text = LanguageManager.pointsWon + GeneralSettings.pointsSum.ToString ("##,#");
			}

			// Works from the level's stored points, not the run total. It walks the five
			// thresholds in order and reports the gap to the first one not yet reached. Because
			// each test is strictly less-than, the gap is always positive and never formats as
			// empty.
			if (GeneralSettings.points [GeneralSettings.currentLevel] < GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel]) {
				// Example: with points 1500 and a first-star threshold of 1000, this test fails;
				// with a second-star threshold of 2000, the next branch shows 2000 - 1500 = 500.
				this.pointsToNextStarFinish.text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel] - GeneralSettings.points [GeneralSettings.currentLevel]).ToString ("##,#");
			} else if (GeneralSettings.points [GeneralSettings.currentLevel] < GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel]) {
				this.pointsToNextStarFinish.text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel] - GeneralSettings.points [GeneralSettings.currentLevel]).ToString ("##,#");
			} else if (GeneralSettings.points [GeneralSettings.currentLevel] < GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel]) {
				this.pointsToNextStarFinish.text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel] - GeneralSettings.points [GeneralSettings.currentLevel]).ToString ("##,#");
			} else if (GeneralSettings.points [GeneralSettings.currentLevel] < GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel]) {
				this.pointsToNextStarFinish.text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel] - GeneralSettings.points [GeneralSettings.currentLevel]).ToString ("##,#");
			} else if (GeneralSettings.points [GeneralSettings.currentLevel] < GeneralSettings.pointsForFifthStarInLevel [GeneralSettings.currentLevel]) {
				this.pointsToNextStarFinish.text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForFifthStarInLevel [GeneralSettings.currentLevel] - GeneralSettings.points [GeneralSettings.currentLevel]).ToString ("##,#");
			} else {
				// Reached only when points are at or above the fifth-star threshold.
				this.pointsToNextStarFinish.text = LanguageManager.youWonAllStars;
			}
		}
		//world2
		else if(GeneralSettings.currentWorld == 1){
			// World two repeats the same zero handling for its own run total.
			if (GeneralSettings.world2PointsSum == 0) {
				this.pointsWonText.text = LanguageManager.pointsWon + "0";
			} else {
				this.pointsWonText.text = LanguageManager.pointsWon + GeneralSettings.world2PointsSum.ToString ("##,#");
			}

			// Same threshold walk as world one, over the world2 points and world2 threshold arrays
			// at world2CurrentLevel.
			if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] < GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel]) {
				this.pointsToNextStarFinish.text = LanguageManager.pointsToNextStar + (GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel] - GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]).ToString ("##,#");
			} else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] < GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel]) {
				this.pointsToNextStarFinish.text = LanguageManager.pointsToNextStar + (GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel] - GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]).ToString ("##,#");
			} else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] < GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel]) {
				this.pointsToNextStarFinish.text = LanguageManager.pointsToNextStar + (GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel] - GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]).ToString ("##,#");
			} else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] < GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel]) {
				this.pointsToNextStarFinish.text = LanguageManager.pointsToNextStar + (GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel] - GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]).ToString ("##,#");
			} else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] < GeneralSettings.world2PointsForFifthStarInLevel [GeneralSettings.world2CurrentLevel]) {
				this.pointsToNextStarFinish.text = LanguageManager.pointsToNextStar + (GeneralSettings.world2PointsForFifthStarInLevel [GeneralSettings.world2CurrentLevel] - GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]).ToString ("##,#");
			} else {
				this.pointsToNextStarFinish.text = LanguageManager.youWonAllStars;
			}
		}
		// The card is activated after both texts are filled in, so it never appears with stale
		// values.
		pointsWonAnimHolder.SetActive (true);
	}
	public void ShowCoinsRewardCard(){
		// Reveals the coins reward panel; it only activates it, and no coins are changed here.
		coinsRewardAnimHolder.SetActive (true);
	}
	public void ShowStarsInfoCard(){
		// Reveals the star info panel. The bar does not move until FillStarsInStarsInfoCard is
		// called.
		starsInfoAnimHolder.SetActive (true);
	}
	public void FillStarsInStarsInfoCard(){
		// Starts the per-frame bar animation by raising the flag that Update polls.
		Variables.starsInfoInHighScoreOn = true;
	}
	public void ShowNextStarInfo(){
		// Called directly and also by name through Invoke from the fill methods. Calling it again
		// on an already active panel only re-activates it.
		nextStarsAnimHolder.SetActive (true);
	}
	//save level progress and recount the stars in the world
	public void SetPlayerPrefs(){
		// Resets the star total for the current world before the per-world helper recounts it from
		// the in-memory per-level stars.
		GeneralSettings.starsInWorld [GeneralSettings.currentWorld] = 0;
		// Same world choice as elsewhere, so the keys written match the arrays the animation
		// updated.
		if (GeneralSettings.isTutorial == 0 || GeneralSettings.currentWorld == 0) {
			SetPlayerPrefsWorldOne ();
		}
		//world2
		else if(GeneralSettings.currentWorld == 1){
			SetPlayerPrefsWorldTwo ();
		}
		// Writes all values set by either helper to storage in one call.
		PlayerPrefs.Save ();
	}

	private void SetPlayerPrefsWorldOne(){
		// Saves only the level just played. Each of the nine world one indices maps to its own set
		// of four keys: stars won, bar fill, game number and high score.
		switch (GeneralSettings.currentLevel) {
		//level one
		case 0:
			// Values come from the arrays the fill animation and CheckHighScore updated earlier on
			// this screen.
			PlayerPrefs.SetInt ("starsWonLevelOne", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelOne", GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("levelOneGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelOne", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
			break;
		//level two
		case 1:
			PlayerPrefs.SetInt ("starsWonLevelTwo", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelTwo", GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("levelTwoGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelTwo", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
			break;
		//level two TA
		case 2:
			PlayerPrefs.SetInt ("starsWonLevelTwoTA", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelTwoTA", GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("levelTwoTAGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelTwoTA", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
			break;
		//level three
		case 3:
			PlayerPrefs.SetInt ("starsWonLevelThree", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelThree", GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("levelThreeGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelThree", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
			break;
		//level three TA
		case 4:
			PlayerPrefs.SetInt ("starsWonLevelThreeTA", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelThreeTA", GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("levelThreeTAGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelThreeTA", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
			break;
		//level four
		case 5:
			PlayerPrefs.SetInt ("starsWonLevelFour", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelFour", GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("levelFourGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelFour", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
			break;
		//level four TA
		case 6:
			PlayerPrefs.SetInt ("starsWonLevelFourTA", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelFourTA", GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("levelFourTAGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelFourTA", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
			break;
		//level five
		case 7:
			PlayerPrefs.SetInt ("starsWonLevelFive", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelFive", GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("levelFiveGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelFive", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
			break;
		//level five TA
		case 8:
			PlayerPrefs.SetInt ("starsWonLevelFiveTA", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelFiveTA", GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("levelFiveTAGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelFiveTA", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
			break;
		}
		// Adds up stars over all nine world one levels, indices 0 to 8, held in memory, not just
		// the level saved above. For example, stars 5, 3 and 0 on the first three levels and none
		// elsewhere give 8.
		for (int j = 0; j <= 8; j++) {
			GeneralSettings.starsInWorld [0] += GeneralSettings.starsWonInLevel [j];
		}
		// Saves the world's recounted total under its own key alongside the per-level values.
		PlayerPrefs.SetInt ("starsInWorldOne", GeneralSettings.starsInWorld [GeneralSettings.currentWorld]);
	}
	//set player prefs world two
	private void SetPlayerPrefsWorldTwo(){
		// World two has ten levels, indices 0 to 9. Each saves the same four kinds of values as
		// world one under its own keys.
		switch (GeneralSettings.world2CurrentLevel) {
		//level six
		case 0:
			// The key order here differs from world one, but each key is set independently, so the
			// order has no effect.
			PlayerPrefs.SetInt ("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("starsWonLevelSix", GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelSix", GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelSix", GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
			break;
		//level six TA
		case 1:
			PlayerPrefs.SetInt ("levelSixTAGameNumber", GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("starsWonLevelSixTA", GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelSixTA", GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelSixTA", GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
			break;
		//level seven
		case 2:
			PlayerPrefs.SetInt ("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("starsWonLevelSeven", GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelSeven", GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelSeven", GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
			break;
		//level seven TA
		case 3:
			PlayerPrefs.SetInt ("levelSevenTAGameNumber", GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("starsWonLevelSevenTA", GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelSevenTA", GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelSevenTA", GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
			break;
		//level eight
		case 4:
			PlayerPrefs.SetInt ("levelEightGameNumber", GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("starsWonLevelEight", GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelEight", GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelEight", GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
			break;
		//level eight TA
		case 5:
			PlayerPrefs.SetInt ("levelEightTAGameNumber", GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("starsWonLevelEightTA", GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelEightTA", GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelEightTA", GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
			break;
		//level nine
		case 6:
			PlayerPrefs.SetInt ("levelNineGameNumber", GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("starsWonLevelNine", GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelNine", GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelNine", GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
			break;
		//level nine TA
		case 7:
			PlayerPrefs.SetInt ("levelNineTAGameNumber", GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("starsWonLevelNineTA", GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelNineTA", GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelNineTA", GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
			break;
		//level ten
		case 8:
			PlayerPrefs.SetInt ("levelTenGameNumber", GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("starsWonLevelTen", GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelTen", GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelTen", GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
			break;
		//level ten TA
		case 9:
			PlayerPrefs.SetInt ("levelTenTAGameNumber", GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("starsWonLevelTenTA", GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetInt ("highScoreInLevelTenTA", GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			PlayerPrefs.SetFloat ("fillAmountForStarsInLevelTenTA", GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
			break;
		}
		// Adds up stars over all ten world two levels held in memory into the world two total.
		for (int j = 0; j <= 9; j++) {
			GeneralSettings.starsInWorld [1] += GeneralSettings.world2StarsWonInLevel [j];
		}
		// Saves the world two total read at currentWorld, which the branch in SetPlayerPrefs sets
		// to 1 on this path.
		PlayerPrefs.SetInt ("starsInWorldTwo", GeneralSettings.starsInWorld [GeneralSettings.currentWorld]);
	}
	//fill stars in finish menu
	private void FillStarsInFinishMenu(){
		// Called every frame from Update while the animation flag is set. It picks the world the
		// same way as the other methods.
		if (GeneralSettings.isTutorial == 0 || GeneralSettings.currentWorld == 0) {
			//stars world one
			FillStarsInFinishMenuWorldOne ();
		} else if(GeneralSettings.currentWorld == 1) {
			//stars world two
			FillStarsInFinishMenuWorldTwo ();
		}
	}

	/// <summary>
	/// The level's points decide which fifth of the bar they fall in. Inside that band the target
	/// is linear: band k runs from threshold k to threshold k+1 and maps to fill 0.2k to 0.2(k+1).
	/// The bar grows by 0.1 per second until it passes the target, lighting stars along the way,
	/// and then schedules the next-star panel.
	/// </summary>
	private void FillStarsInFinishMenuWorldOne(){
		//up to first star
		if (GeneralSettings.points [GeneralSettings.currentLevel] <= GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel]) {
			// First band: target = points / firstThreshold * 0.2. For example, 500 of 1000 gives
			// 0.1. The division is done in floats, so a zero threshold gives no exception.
			newFillAmount = (float)GeneralSettings.points [GeneralSettings.currentLevel] / (float)GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel] * 0.2f;
			// If the saved fill already exceeds the target, for example after a better earlier
			// run, the bar does not move and the else branch runs at once.
			if (finishStars.fillAmount <= newFillAmount) {
				// Growth is scaled by frame time, so 0.1 of the bar takes one second. Going from 0
				// to 0.3 therefore takes about three seconds, whatever the frame rate.
				finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
				//one star
				if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
					bigStars.finishBigStar1.SetActive (true);
					bigStarsAnims.bigStar1AnimationHolder.Play ();
					// The level's star count is raised only as stars are reached, and
					// SetPlayerPrefs saves it later.
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
					SoundManager.Instance.SoundWinStarPlay ();
				}
			}else{
				// Reached every frame once the bar has passed its target; the guard below makes
				// the scheduling happen only once.
				if(!invokeNextStar){
					// Shows the next-star panel one second after the bar stops, using a name-based
					// Invoke that OnDisable can cancel.
					Invoke("ShowNextStarInfo",1f);
					// "=!" is an assignment of the negated value, so this sets the guard to true.
					invokeNextStar =! invokeNextStar;
				}
			}
		//up to second star
		} else if (GeneralSettings.points [GeneralSettings.currentLevel] <= GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel]) {
			// Second band: (points - first) / (second - first) * 0.2 + 0.2. For example,
			// thresholds 1000 and 2000 with 1500 points give 0.5 * 0.2 + 0.2 = 0.3.
			newFillAmount = ((float)GeneralSettings.points [GeneralSettings.currentLevel] - (float)GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel]) / ((float)GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel] - (float)GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel]) * 0.2f + 0.2f;
			if (finishStars.fillAmount <= newFillAmount) {
				finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
				//one star
				if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
					bigStars.finishBigStar1.SetActive (true);
					bigStarsAnims.bigStar1AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.4f && !bigStars.finishBigStar2.activeInHierarchy) {
					bigStars.finishBigStar2.SetActive (true);
					bigStarsAnims.bigStar2AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 2;
					SoundManager.Instance.SoundWinStarPlay ();
				}
			}else{
				if(!invokeNextStar){
					Invoke("ShowNextStarInfo",1f);
					invokeNextStar =! invokeNextStar;
				}
			}
		//up to third star
		} else if (GeneralSettings.points [GeneralSettings.currentLevel] <= GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel]) {
			// Third band, mapped onto fill 0.4 to 0.6 by the same interpolation from the second to
			// the third threshold.
			newFillAmount = ((float)GeneralSettings.points [GeneralSettings.currentLevel] - (float)GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel]) / ((float)GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel] - (float)GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel]) * 0.2f + 0.4f;
			if (finishStars.fillAmount <= newFillAmount) {
				finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
				//one star
				if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
					bigStars.finishBigStar1.SetActive (true);
					bigStarsAnims.bigStar1AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.4f && !bigStars.finishBigStar2.activeInHierarchy) {
					bigStars.finishBigStar2.SetActive (true);
					bigStarsAnims.bigStar2AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 2;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.6f && !bigStars.finishBigStar3.activeInHierarchy) {
					bigStars.finishBigStar3.SetActive (true);
					bigStarsAnims.bigStar3AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 3;
					SoundManager.Instance.SoundWinStarPlay ();
				}
			}else{
				if(!invokeNextStar){
					Invoke("ShowNextStarInfo",1f);
					invokeNextStar =! invokeNextStar;
				}
			}
		//up to fourth star
		} else if (GeneralSettings.points [GeneralSettings.currentLevel] <= GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel]) {
			// Fourth band, mapped onto fill 0.6 to 0.8 between the third and fourth thresholds.
			newFillAmount = ((float)GeneralSettings.points [GeneralSettings.currentLevel] - (float)GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel]) / ((float)GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel] - (float)GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel]) * 0.2f + 0.6f;
			if (finishStars.fillAmount <= newFillAmount) {
				finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
				//one star
				if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
					bigStars.finishBigStar1.SetActive (true);
					bigStarsAnims.bigStar1AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.4f && !bigStars.finishBigStar2.activeInHierarchy) {
					bigStars.finishBigStar2.SetActive (true);
					bigStarsAnims.bigStar2AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 2;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.6f && !bigStars.finishBigStar3.activeInHierarchy) {
					bigStars.finishBigStar3.SetActive (true);
					bigStarsAnims.bigStar3AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 3;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.8f && !bigStars.finishBigStar4.activeInHierarchy) {
					bigStars.finishBigStar4.SetActive (true);
					bigStarsAnims.bigStar4AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 4;
					SoundManager.Instance.SoundWinStarPlay ();
				}
			}else{
				if(!invokeNextStar){
					Invoke("ShowNextStarInfo",1f);
					invokeNextStar =! invokeNextStar;
				}
			}
		//up to fifth star
		} else if (GeneralSettings.points [GeneralSettings.currentLevel] <= GeneralSettings.pointsForFifthStarInLevel [GeneralSettings.currentLevel]) {
			// Fifth band, mapped onto fill 0.8 to 1 between the fourth and fifth thresholds.
			// Points exactly at the fifth threshold give a target of 1.
			newFillAmount = ((float)GeneralSettings.points [GeneralSettings.currentLevel] - (float)GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel]) / ((float)GeneralSettings.pointsForFifthStarInLevel [GeneralSettings.currentLevel] - (float)GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel]) * 0.2f + 0.8f;
			// Unlike the earlier bands, this test is strictly less-than, so the bar stops growing
			// as soon as it reaches the target.
			if (finishStars.fillAmount < newFillAmount) {
				finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
				//one star
				if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
					bigStars.finishBigStar1.SetActive (true);
					bigStarsAnims.bigStar1AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.4f && !bigStars.finishBigStar2.activeInHierarchy) {
					bigStars.finishBigStar2.SetActive (true);
					bigStarsAnims.bigStar2AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 2;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.6f && !bigStars.finishBigStar3.activeInHierarchy) {
					bigStars.finishBigStar3.SetActive (true);
					bigStarsAnims.bigStar3AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 3;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.8f && !bigStars.finishBigStar4.activeInHierarchy) {
					bigStars.finishBigStar4.SetActive (true);
					bigStarsAnims.bigStar4AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 4;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 1f && !bigStars.finishBigStar5.activeInHierarchy) {
					bigStars.finishBigStar5.SetActive (true);
					bigStarsAnims.bigStar5AnimationHolder.Play ();
					GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 5;
					SoundManager.Instance.SoundWinStarPlay ();
				} 
			}else{
				if(!invokeNextStar){
					Invoke("ShowNextStarInfo",1f);
					invokeNextStar =! invokeNextStar;
				}
			}
		} else if (GeneralSettings.points [GeneralSettings.currentLevel] > GeneralSettings.pointsForFifthStarInLevel [GeneralSettings.currentLevel]) {
			// Points beyond the fifth threshold have no target. The bar grows every frame, and
			// Image.fillAmount clamps at 1, so it settles full with all five stars lit.
			finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
			//one star
			if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
				bigStars.finishBigStar1.SetActive (true);
				bigStarsAnims.bigStar1AnimationHolder.Play ();
				GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
				SoundManager.Instance.SoundWinStarPlay ();
			} else if (finishStars.fillAmount >= 0.4f && !bigStars.finishBigStar2.activeInHierarchy) {
				bigStars.finishBigStar2.SetActive (true);
				bigStarsAnims.bigStar2AnimationHolder.Play ();
				GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 2;
				SoundManager.Instance.SoundWinStarPlay ();
			} else if (finishStars.fillAmount >= 0.6f && !bigStars.finishBigStar3.activeInHierarchy) {
				bigStars.finishBigStar3.SetActive (true);
				bigStarsAnims.bigStar3AnimationHolder.Play ();
				GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 3;
				SoundManager.Instance.SoundWinStarPlay ();
			} else if (finishStars.fillAmount >= 0.8f && !bigStars.finishBigStar4.activeInHierarchy) {
				bigStars.finishBigStar4.SetActive (true);
				bigStarsAnims.bigStar4AnimationHolder.Play ();
				GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 4;
				SoundManager.Instance.SoundWinStarPlay ();
			} else if (finishStars.fillAmount >= 1f && !bigStars.finishBigStar5.activeInHierarchy) {
				bigStars.finishBigStar5.SetActive (true);
				bigStarsAnims.bigStar5AnimationHolder.Play ();
				GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 5;
				SoundManager.Instance.SoundWinStarPlay ();
				// After the fifth star lights, the next-star panel is shown at once, without the
				// one-second delay used in the other bands.
				ShowNextStarInfo ();
			} else if (GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] == 5) { 
				ShowNextStarInfo ();
			}
		}
		// Copies the bar back into the level's saved fill every frame, so SetPlayerPrefs stores
		// exactly what the player last saw.
		GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel] = finishStars.fillAmount;
	}
		
	/// <summary>
	/// World two counterpart of FillStarsInFinishMenuWorldOne, with the same five-band
	/// interpolation, rates and star lighting. It reads the world2 points and thresholds and writes
	/// the world2 star and fill arrays at world2CurrentLevel.
	/// </summary>
	private void FillStarsInFinishMenuWorldTwo(){
		//up to first star
		if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] <= GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel]) {
			// First band for world two: points / firstThreshold * 0.2, as in world one.
			newFillAmount = (float)GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] / (float)GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel] * 0.2f;
			if (finishStars.fillAmount <= newFillAmount) {
				finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
				//one star
				if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
					bigStars.finishBigStar1.SetActive (true);
					bigStarsAnims.bigStar1AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
					SoundManager.Instance.SoundWinStarPlay ();
				}
			}else{
				if(!invokeNextStar){
					Invoke("ShowNextStarInfo",1f);
					invokeNextStar =! invokeNextStar;
				}
			}
			//up to second star
		} else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] <= GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel]) {
			// Second band for world two, mapping the first-to-second threshold range onto fill 0.2
			// to 0.4.
			newFillAmount = ((float)GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] - (float)GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel]) / ((float)GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel] - (float)GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel]) * 0.2f + 0.2f;
			if (finishStars.fillAmount <= newFillAmount) {
				finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
				//one star
				if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
					bigStars.finishBigStar1.SetActive (true);
					bigStarsAnims.bigStar1AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.4f && !bigStars.finishBigStar2.activeInHierarchy) {
					bigStars.finishBigStar2.SetActive (true);
					bigStarsAnims.bigStar2AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 2;
					SoundManager.Instance.SoundWinStarPlay ();
				}
			}else{
				if(!invokeNextStar){
					Invoke("ShowNextStarInfo",1f);
					invokeNextStar =! invokeNextStar;
				}
			}
			//up to third star
		} else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] <= GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel]) {
			// Third band for world two, mapping onto fill 0.4 to 0.6.
			newFillAmount = ((float)GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] - (float)GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel]) / ((float)GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel] - (float)GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel]) * 0.2f + 0.4f;
			if (finishStars.fillAmount <= newFillAmount) {
				finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
				//one star
				if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
					bigStars.finishBigStar1.SetActive (true);
					bigStarsAnims.bigStar1AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.4f && !bigStars.finishBigStar2.activeInHierarchy) {
					bigStars.finishBigStar2.SetActive (true);
					bigStarsAnims.bigStar2AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 2;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.6f && !bigStars.finishBigStar3.activeInHierarchy) {
					bigStars.finishBigStar3.SetActive (true);
					bigStarsAnims.bigStar3AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 3;
					SoundManager.Instance.SoundWinStarPlay ();
				}
			}else{
				if(!invokeNextStar){
					Invoke("ShowNextStarInfo",1f);
					invokeNextStar =! invokeNextStar;
				}
			}
			//up to fourth star
		} else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] <= GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel]) {
			// Fourth band for world two, mapping onto fill 0.6 to 0.8.
			newFillAmount = ((float)GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] - (float)GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel]) / ((float)GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel] - (float)GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel]) * 0.2f + 0.6f;
			if (finishStars.fillAmount <= newFillAmount) {
				finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
				//one star
				if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
					bigStars.finishBigStar1.SetActive (true);
					bigStarsAnims.bigStar1AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.4f && !bigStars.finishBigStar2.activeInHierarchy) {
					bigStars.finishBigStar2.SetActive (true);
					bigStarsAnims.bigStar2AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 2;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.6f && !bigStars.finishBigStar3.activeInHierarchy) {
					bigStars.finishBigStar3.SetActive (true);
					bigStarsAnims.bigStar3AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 3;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.8f && !bigStars.finishBigStar4.activeInHierarchy) {
					bigStars.finishBigStar4.SetActive (true);
					bigStarsAnims.bigStar4AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 4;
					SoundManager.Instance.SoundWinStarPlay ();
				}
			}else{
				if(!invokeNextStar){
					Invoke("ShowNextStarInfo",1f);
					invokeNextStar =! invokeNextStar;
				}
			}
			//up to fifth star
		} else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] <= GeneralSettings.world2PointsForFifthStarInLevel [GeneralSettings.world2CurrentLevel]) {
			// Fifth band for world two, mapping onto fill 0.8 to 1. The strict comparison on the
			// next line stops growth at the target, as in world one.
			newFillAmount = ((float)GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] - (float)GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel]) / ((float)GeneralSettings.world2PointsForFifthStarInLevel [GeneralSettings.world2CurrentLevel] - (float)GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel]) * 0.2f + 0.8f;
			if (finishStars.fillAmount < newFillAmount) {
				finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
				//one star
				if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
					bigStars.finishBigStar1.SetActive (true);
					bigStarsAnims.bigStar1AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.4f && !bigStars.finishBigStar2.activeInHierarchy) {
					bigStars.finishBigStar2.SetActive (true);
					bigStarsAnims.bigStar2AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 2;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.6f && !bigStars.finishBigStar3.activeInHierarchy) {
					bigStars.finishBigStar3.SetActive (true);
					bigStarsAnims.bigStar3AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 3;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 0.8f && !bigStars.finishBigStar4.activeInHierarchy) {
					bigStars.finishBigStar4.SetActive (true);
					bigStarsAnims.bigStar4AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 4;
					SoundManager.Instance.SoundWinStarPlay ();
				} else if (finishStars.fillAmount >= 1f && !bigStars.finishBigStar5.activeInHierarchy) {
					bigStars.finishBigStar5.SetActive (true);
					bigStarsAnims.bigStar5AnimationHolder.Play ();
					GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 5;
					SoundManager.Instance.SoundWinStarPlay ();
				} 
			}else{
				if(!invokeNextStar){
					Invoke("ShowNextStarInfo",1f);
					invokeNextStar =! invokeNextStar;
				}
			}
		} else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] > GeneralSettings.world2PointsForFifthStarInLevel [GeneralSettings.world2CurrentLevel]) {
			// Beyond the fifth threshold the bar grows until the clamp at 1 holds it, and all five
			// stars light one per frame in order.
			finishStars.fillAmount = finishStars.fillAmount + 0.1f * Time.deltaTime;
			//one star
			if (finishStars.fillAmount >= 0.2f && !bigStars.finishBigStar1.activeInHierarchy) {
				bigStars.finishBigStar1.SetActive (true);
				bigStarsAnims.bigStar1AnimationHolder.Play ();
				GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
				SoundManager.Instance.SoundWinStarPlay ();
			} else if (finishStars.fillAmount >= 0.4f && !bigStars.finishBigStar2.activeInHierarchy) {
				bigStars.finishBigStar2.SetActive (true);
				bigStarsAnims.bigStar2AnimationHolder.Play ();
				GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 2;
				SoundManager.Instance.SoundWinStarPlay ();
			} else if (finishStars.fillAmount >= 0.6f && !bigStars.finishBigStar3.activeInHierarchy) {
				bigStars.finishBigStar3.SetActive (true);
				bigStarsAnims.bigStar3AnimationHolder.Play ();
				GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 3;
				SoundManager.Instance.SoundWinStarPlay ();
			} else if (finishStars.fillAmount >= 0.8f && !bigStars.finishBigStar4.activeInHierarchy) {
				bigStars.finishBigStar4.SetActive (true);
				bigStarsAnims.bigStar4AnimationHolder.Play ();
				GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 4;
				SoundManager.Instance.SoundWinStarPlay ();
			} else if (finishStars.fillAmount >= 1f && !bigStars.finishBigStar5.activeInHierarchy) {
				bigStars.finishBigStar5.SetActive (true);
				bigStarsAnims.bigStar5AnimationHolder.Play ();
				GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 5;
				SoundManager.Instance.SoundWinStarPlay ();
				// Shows the next-star panel as soon as star five lights, with no delay.
				ShowNextStarInfo ();
			} else if (GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] == 5) { 
				ShowNextStarInfo ();
			}
		}
		// Writes the animated fill back into the world two array for SetPlayerPrefs to save.
		GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel] = finishStars.fillAmount;
	}

	//button to continue
	public void ContinueBtn(){
		// Clears the first-run flag before anything else on leaving the results screen.
		Variables.firstRun = false;
		// Hides the button at once. An inactive button receives no more clicks, though the guards
		// below still make repeat work one-shot.
		btnContinue.SetActive (false);
		// Stops the crowd sound started in CheckHighScore before the click sound plays.
		SoundManager.Instance.soundPeopleInFinishMenu.Stop ();
		SoundManager.Instance.SoundClickPlay ();
		// Saves progress before the ad and the scene load, so the stored data is already written
		// when the scene changes.
		SetPlayerPrefs ();
		//firing interstitial ad
		if (!isInterstitialFired) {
			// Sets the guard before counting, so this instance adds at most one game to the
			// session count.
			isInterstitialFired = true;
			// The session counter lives in static GeneralSettings, so it keeps counting across
			// scene loads.
			GeneralSettings.gamesInSession++;
			// Shows an ad on the third game and every second game after it. For example, counts 1
			// and 2 show nothing, 3 shows one, 4 does not, and 5 does.
			if (GeneralSettings.gamesInSession >= 3 && GeneralSettings.gamesInSession%2 == 1) {
				// This checks world2CurrentLevel whatever the current world. When it is 8 or 9,
				// the alternative ad call with argument 2 replaces the standard interstitial.
				if (GeneralSettings.world2CurrentLevel == 8 || GeneralSettings.world2CurrentLevel == 9){
					//chartboost ad
					BannerAndInterstital.Instance.ShowChartboost (2);	
				}else{
					BannerAndInterstital.Instance.ShowInterstitial ();
				}
			}
		}
		// Flags the next scene that it is being entered from a finished game.
		Variables.isLoadingFromGame = true;
		// After the first finished game, the tutorial flag changes to 1 and is saved at once. From
		// then on the world choice tests depend on currentWorld alone.
		if (GeneralSettings.isTutorial == 0) {
			GeneralSettings.isTutorial = 1;
			PlayerPrefs.SetInt ("isTutorial", GeneralSettings.isTutorial);
			PlayerPrefs.Save ();
		}
		// Loads the Loading scene by name after every value above has been set.
		SceneManager.LoadScene ("Loading");
	}

	/// <summary>
	/// Runs when the component or its object is disabled, including when the scene is unloaded.
	/// </summary>
	void OnDisable(){
		// Cancels any pending Invoke on this component, such as the delayed ShowNextStarInfo, so
		// it cannot fire after the panel goes away.
		CancelInvoke();
		// Forces a full garbage collection at this point, while the screen is being torn down.
		GC.Collect ();
	}
}
