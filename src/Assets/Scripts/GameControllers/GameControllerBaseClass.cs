/*
 * Runs one hidden-object level: it sets up the session, picks a timer, and tracks score, combos,
 * hints, wrong taps and pausing. Awake saves the level, resets the counters and, after a short
 * delay, StartGameWrapper shows the gameplay menu and starts either an upward play timer or a
 * 30-second countdown. Variables.startGame is the shared run flag: Update, both timers and the
 * pause and resume paths all read or change it. Pausing, the penalty menu and the coin offer all
 * clear the flag, stop coroutines and hide the game object. Resuming sets the flag again and
 * restarts the matching timer without resetting its count.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class GameControllerBaseClass : MonoBehaviour
{
	#region Variables

	//Menu manager
	public MenuManager menuManager;

	// Game timer and game canvas
	public Text timeText;
	/// <summary>
	/// Whole seconds counted up by Playtimer; it is reset only in StartGameWrapper, so a resumed
	/// level keeps counting from its old value.
	/// </summary>
	protected int playTime;
	/// <summary>
	/// minutes and seconds are shared by both timers and are only a split of the current count for
	/// the clock text.
	/// </summary>
	protected int minutes;
	protected int seconds;
	public GameObject game;

	// Game scripts
	public Scripts scripts;

	// Items script
	public Items items;

	// Combos script
	public Combos combos;

	// Menus 
	public Menus menus;

	// Hints
	public Hint hints;

	// BingoClass
	public Bingo bingos;

	// Items holder
	protected GameObject item1;
	protected GameObject item2;
	protected GameObject item3;
	protected Text item1text;
	protected Text item2text;
	protected Text item3text;

	//Points
	[HideInInspector]
	public int pointsSum;

	//Number of objects
	[HideInInspector]
	public int numberOfHiddenObjects;

	//Dictionary 
	[HideInInspector]
	public Dictionary<string, string> hiddenObjectsDictionary;

	//Game stars timer
	[HideInInspector]
	public float startGameTime;

	//Penalty
	[HideInInspector]
	public float timerForWrongAnswers;

	//Penalty timer
	protected bool isWrongAnswer;

	/// <summary>
	/// Counts wrong taps that fall within two seconds of each other; five of them trigger the
	/// penalty pause.
	/// </summary>
	[HideInInspector]
	public int numberOfWrongAnswers;

	// Countdown timer!!!
	protected int timeInt;

	/// <summary>
	/// Seconds left on the countdown. Awake sets it to 30 and nothing here sets it back up, so a
	/// countdown resumed after a pause continues from where it stopped.
	/// </summary>
	public int TimeInt
	{
		get
		{
			return timeInt;
		}

		set
		{
			timeInt = value;
		}
	}

	// Freeze screen particles during countdown
	[SerializeField]
	private ParticleSystem freezScreen10Seconds, freezScreen5Seconds;

	// Hidden objects of this level
	public GameObject[] hiddenObjectsInThisGame;

	#endregion

	protected virtual void Awake()
	{
		// Saving the level               
		if (GeneralSettings.currentWorld == 0)
		{
			PlayerPrefs.SetInt("level", GeneralSettings.currentLevel);
			PlayerPrefs.Save();
		}
		else if (GeneralSettings.currentWorld == 1)
		{
			PlayerPrefs.SetInt("world2Level", GeneralSettings.world2CurrentLevel);
			PlayerPrefs.Save();
		}

		// Seconds to wait before StartGameWrapper opens the gameplay menu and starts the timer.
		startGameTime = 1.25f;

		// Both world totals are cleared, not only the current world's, so the session starts from
		// zero scores.
		GeneralSettings.pointsSum = GeneralSettings.world2PointsSum = pointsSum = numberOfHiddenObjects = 0;

		items.item1text.text = items.item3text.text = items.item2text.text = string.Empty;
		numberOfWrongAnswers = 0;

		bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");

		// Starting value of the countdown. StartGame also writes "00:30" directly, so the two must
		// be changed together.
		timeInt = 30; // this is for countdown timer

		hints.hintDisableTime = 1.5f; // delay 
		hints.hintInactivityTime = 10.0f; //hint inactivity btn initial time
		hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");

        //  Ako je potrebno ukljuciti game da bi se pokrenulo koroutine
		if (!game.activeSelf)
		{
			game.SetActive(true);
		}

		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		if (SoundManager.Instance.musicOnOff == 1 && GetComponent<AudioSource>() != null)
		{
			GetComponent<AudioSource>().Play();
		}

        CheckCoinsForHint(); //  provera da li ima coina da bi hint btn bio ukljucen

		FontManager.Instance.ChangeFontForThai();

		// Gameplay starts only after this delay; until then Variables.startGame is not set here,
		// so Update skips hints and penalties.
		StartCoroutine(StartGameWrapper(startGameTime));
	}

	/// <summary>
	/// Resets the combo bar, the multipliers and the play-time split before StartGame chooses a
	/// timer.
	/// </summary>
	protected IEnumerator StartGameWrapper(float startGameTime)
	{
        yield return new WaitForSeconds(startGameTime);

		HelperClass.AdjustThaiLanguageForAllTextComponents();

		menuManager.ShowMenu(menus.gamePlayMenu);

		Variables.startGame = true;

		combos.comboFull.fillAmount = 0.0f;
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;

		playTime = 0;
		seconds = 0;
		minutes = 0;

		StartGame();

	}

	protected void StartGame()
	{
       
		// Time screen on top left angle
		if (GeneralSettings.currentWorld == 0)
		{
			// currentLevel % 2 != 0 is true for odd levels, so level 0 and odd levels count up,
			// and even levels from 2 on count down. For example, level 3 counts up and level 4
			// counts down from 30.
			if (GeneralSettings.currentLevel == 0 || GeneralSettings.currentLevel % 2 != 0) //  Playtimer upwards for first level or even numbered levels
            {
				StartCoroutine(Playtimer());
			}
            else    //  countdown backward for odd numbered levels
            {
				// minutes is 0 here because StartGameWrapper reset it, so the label shows "00:30"
				// before the first countdown tick.
				timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
				StartCoroutine(CountdownTimer());
			}
		}
		else if (GeneralSettings.world2CurrentLevel % 2 == 0)
		{
			StartCoroutine(Playtimer());
		}
		else
		{
			timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
			StartCoroutine(CountdownTimer());
		}

		System.GC.Collect();

	}

	/// <summary>
	/// Penalty and hint logic runs only while startGame is set. The Escape check runs in every
	/// state so it can also resume from the pause menu.
	/// </summary>
	private void Update()
	{
		if (Variables.startGame)
		{
			//hint time inactivity
			if (GeneralSettings.currentLevel == 0)
				HintBtnInactivity();

			DisableHintAfterSeconds();

			//penalty
			if (isWrongAnswer)
			{
				// WrongAnswer sets this window to 2 s. Each new wrong tap restarts it, so taps at
				// 0 s, 1.5 s and 3 s give a count of 3 and never let it expire.
				timerForWrongAnswers -= Time.deltaTime;

			}
			// Runs every frame, not only after a countdown; with no recent wrong tap the timer
			// stays at 0 and the count is held at 0.
			if (timerForWrongAnswers <= 0)
			{
				timerForWrongAnswers = 0;
				numberOfWrongAnswers = 0;
				isWrongAnswer = false;
            }

            // Measure for wrong screen taping
			PauseGameOnFiveWrongAnswers();

		}

        // Escape toggles between pausing and resuming; when neither startGame nor pauseOn is set,
        // PauseGameOnBackspace does nothing.
        if(Input.GetKeyUp(KeyCode.Escape))
        {
            PauseGameOnBackspace();
        }
	}

    private void PauseGameOnBackspace()
    {
        if(Variables.startGame == true)
        {
            PauseGame();
        }
        else if(Variables.pauseOn == true)
        {
            ResumeGame();
        }
    }

	// Playtimer when the level is started counting upward. 
	protected IEnumerator Playtimer()
	{
        // The loop checks the flag before waiting, so a pause that lands during the wait can still
        // add one more tick unless StopAllCoroutines ends the coroutine first.
        while (Variables.startGame == true)
        {
            yield return new WaitForSeconds(1.0f);  // Timer step
           
            playTime++; // Playtimer ticks until stop level
            // Splits total seconds for display: 125 gives 02:05. Minutes wrap at 60, so 3600 s
            // shows 00:00.
            seconds = playTime % 60;
            minutes = (playTime / 60) % 60;

			timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
         
        }
	}

	// Countdown timer for certian levels
	protected IEnumerator CountdownTimer()
	{		
        while (Variables.startGame == true)
        {			
			yield return new WaitForSeconds(1.0f);

			// At zero the count stops going down. The else branch then runs on every one-second
			// tick for as long as startGame stays set.
			if (TimeInt > 0)
			{
				if (TimeInt <= 5 && TimeInt > 0)
				{
					SoundManager.Instance.ClockPlay();
				}

				if (TimeInt == 10 && freezScreen10Seconds != null)
				{
					freezScreen10Seconds.Play(true);
				}
				
                if (TimeInt == 5 && freezScreen5Seconds != null)
				{
					freezScreen5Seconds.Play(true);
				}
				

				// Decrements after the effects, so the particle checks see the value from before
				// the tick: 10 starts the 10-second effect and the label then reads 00:09.
				TimeInt--;

				seconds = TimeInt % 60;
				minutes = (TimeInt / 60) % 60;

				timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);

			}
			else
			{
				// The label shows minutes:TimeInt, which reads "00:00" once the count is at zero.
				timeText.text = string.Format("{0:00}:{1:00}", minutes, TimeInt);

				SoundManager.Instance.ClockPlayStop();
				SoundManager.Instance.ClockEndPlay();
			}
		}
	}

	//hint time inactivity
	void HintBtnInactivity()
	{
		// Counts the 10 s inactivity window down only while no hint is showing and the player can
		// afford one.
		if (hints.hintInactivityTime >= 0.0f && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			hints.hintInactivityTime -= Time.deltaTime;

		}
		else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			// The window ran out: the hint button is animated, the sound plays and the 10 s window
			// starts again.
			hints.buttonHintAnimHolder.GetComponent<Animation>().Play();

			SoundManager.Instance.SoundHintInactivity();

			hints.hintInactivityTime = 10.0f;

		}
		else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
		{
			// With a hint showing or too few coins, the window is held at its full length.
			hints.hintInactivityTime = 10.0f;
		}
	}

	//hint
	void DisableHintAfterSeconds()
	{
		// A shown hint stays visible for hintDisableTime, which starts at 1.5 s, and is then
		// hidden.
		if (hints.hintOn)
		{
			hints.hintDisableTime -= Time.deltaTime;
			if (hints.hintDisableTime <= 0.0f)
			{
				hints.hintOn = !hints.hintOn;

				//HINT OBJECTS --------------------------------------
				GameObject[] hintObjects = GameObject.FindGameObjectsWithTag("Hint");
				// All active objects tagged "Hint" are deactivated, which returns the pooled hint
				// markers to an inactive state.
				for (int i = 0; i < hintObjects.Length; i++)
				{
					hintObjects[i].SetActive(false);
				}
				//--------------------------------------------------

				hints.hintInactivityTime = 10.0f;
				hints.hintDisableTime = 1.5f;
				// Re-enables the hint button only if the coins still cover a hint. It never
				// disables the button here.
				CheckCoinsForHint();
			}
		}
	}

	// Wait for the animation to complete before run the coroutine
	// connect it with pause button and level end state
	public IEnumerator WaitForAnimation(Animator animator)
	{
		// Waits at least one frame, then waits until layer 0 of the menu animator reaches
		// normalizedTime 1, meaning the open animation has finished.
		do
		{
			yield return null;
		} while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);

		// Hides the level and stops every coroutine on this behaviour, including the running
		// timer, then clears the combo and the hint.
		game.SetActive(false);

        //----------------------------------------
        StopAllCoroutines();    // ovde se zaustavljaju sve Coroutine tj i timer i ovo sve
        //-----------------------------------------
		ResetCombo();
		DisableHint();

	}

	// Disable all Coroutine functions in the game scene and 
	// load pause menu
	// Call this function from the pause button
	public void PauseGame()
	{
		// Pausing is refused once no hidden object has an enabled collider, that is when every
		// object has been found.
		if (CheckForActiveHO() == true)
		{
			SoundManager.Instance.BackgroundMusicStop();            // Mec sound
			SoundManager.Instance.BackgroundMenuMusicPlay();        // Menu muzika

			SoundManager.Instance.SoundClickPlay();                 // Button sound

			if (SoundManager.Instance.musicOnOff == 1 && GetComponent<AudioSource>() != null)
			{
				GetComponent<AudioSource>().Stop();
			}

			menuManager.ShowMenu(menus.pauseMenu);

			// Clearing startGame stops Update's hint and penalty logic and ends the timer loops at
			// their next check.
			Variables.startGame = false;
			Variables.pauseOn = true;

			// Disable game scene when the pause menu is initialized
			StartCoroutine("WaitForAnimation", menus.pauseMenu.GetComponent<Animator>());


		}
	}

	/// <summary>
	/// Returns true if any listed hidden object still has its Collider2D enabled; an empty array
	/// gives false. Each entry is expected to carry a Collider2D.
	/// </summary>
	bool CheckForActiveHO()
	{
		bool foundActive = false;

		for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
		{
			if (hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled == true)
			{
				foundActive = true;
			}
		}

		return foundActive;

	}


	// Resumes game from pause menu

	// Call this function from the resume game menu
	public void ResumeGame()
	{
		// Undoes the sound changes made by PauseGame and shows the gameplay menu; the timer
		// restarts only once the menus have closed.
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();

		SoundManager.Instance.SoundClickPlay();

		if (SoundManager.Instance.musicOnOff == 1 && GetComponent<AudioSource>() != null)
		{
			GetComponent<AudioSource>().Play();
		}

		menuManager.ShowMenu(menus.gamePlayMenu);
		StopAllCoroutines();    // WaitForAnimation and the timer that ran before the pause, as WaitForAnimation's end stops them

		//only when the menu pause has been closed run the coroutine
		StartCoroutine(WaitForPauseMenuToClose());

		// The level is shown again at once, while input-driven logic waits for startGame in
		// WaitForPauseMenuToClose.
		if (!game.activeSelf)
		{
			game.SetActive(true);
		}
	}

	/// <summary>
	/// Polls every frame until both the pause menu and the penalty menu are inactive, so a penalty
	/// pause also blocks the restart.
	/// </summary>
	protected IEnumerator WaitForPauseMenuToClose()
	{
		do
		{
			yield return null;
		} while (menus.pauseMenu.activeSelf || menus.penaltyPauseMenu.activeSelf);


		Variables.startGame = true;
		Variables.pauseOn = false;

		// Uses the same level-parity rule as StartGame but does not reset the label or the
		// counters, so the timer continues from its stored value.
		if (GeneralSettings.currentWorld == 0)
		{
			if (GeneralSettings.currentLevel == 0 || GeneralSettings.currentLevel % 2 != 0)
			{
				StartCoroutine(Playtimer());
			}
			else
			{
				StartCoroutine(CountdownTimer());
			}
		}
		else if (GeneralSettings.world2CurrentLevel % 2 == 0)
		{
			StartCoroutine(Playtimer());
		}
		else
		{
			StartCoroutine(CountdownTimer());
		}
	}

	// Function to change item in the item list after the hidden object is pressed
	public void ChangeObjectInList(string key, string value)
	{
		// Only the first item slot whose text equals value is replaced; if no slot matches,
		// nothing happens.
		if (items.item1text.text.Equals(value))
		{
			SetAndRemoveText(items.item1text, items.item1AnimHolder);
		}
		else if (items.item2text.text.Equals(value))
		{
			SetAndRemoveText(items.item2text, items.item2AnimHolder);
		}
		else if (items.item3text.text.Equals(value))
		{
			SetAndRemoveText(items.item3text, items.item3AnimHolder);
		}

	}

	//set and remove text from items text list
	void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
	{
		//playing animation the moment the item dissapears
		if (hiddenObjectsDictionary.Count > 0)
		{
			// Fills the freed slot with the first remaining dictionary value. The entry is read
			// here, not removed.
			itemText.text = hiddenObjectsDictionary.First().Value;
			itemAnimationHolder.GetComponent<Animation>().Play("ItemsAnimation");
		}
		else
		{
			// With no objects left, the slot is cleared and plays its disappear animation instead.
			itemText.text = string.Empty;
			itemAnimationHolder.GetComponent<Animation>().Play("ItemsDisapearAnimation");
		}

		// Just for Sport level2 and Zoo level2 !!!!!!!!!!!!!!
		EnableCollider();
	}
	/// <summary>
	/// Hook called after every item-slot change; the base version does nothing.
	/// </summary>
	public virtual void EnableCollider()
	{
		//must override this function with the correct script in derived class

	}


	// Add scores when the hidden object is pressed
	public void AddScore(int pointsPerObject)
	{
		// The first set flag in order 2x to 6x decides the multiplier. For example,
		// pointsPerObject 10 with combo3x adds 30.
		if (combos.combo2x)
		{
			pointsSum += 2 * pointsPerObject;
		}
		else if (combos.combo3x)
		{
			pointsSum += 3 * pointsPerObject;
		}
		else if (combos.combo4x)
		{
			pointsSum += 4 * pointsPerObject;
		}
		else if (combos.combo5x)
		{
			pointsSum += 5 * pointsPerObject;
		}
		else if (combos.combo6x)
		{
			pointsSum += 6 * pointsPerObject;
		}
		else
		{
			pointsSum += pointsPerObject;
		}

		// Copies the running total into the current world's global score only; the other world's
		// total is left unchanged.
		if (GeneralSettings.currentWorld == 0)
		{
			GeneralSettings.pointsSum = pointsSum;
		}
		else if (GeneralSettings.currentWorld == 1)
		{
			GeneralSettings.world2PointsSum = pointsSum;
		}

	}
	/// <summary>
	/// Climbs the combo ladder on each find. An empty bar starts 2x, and each find made while the
	/// bar is partly drained refills it and moves one step up, capped at 6x.
	/// </summary>
	public void FillCombo()
	{
		combos.isCombo = true;
		// Nothing changes unless numberOfHiddenObjects is positive.
		if (numberOfHiddenObjects > 0)
		{
			// A bar that is exactly full, for example after two finds in the same frame, matches
			// no branch, so the multiplier does not advance.
			if (combos.comboFull.fillAmount == 0.0f)
			{
				combos.comboFull.fillAmount = 1.0f;
				combos.combo2x = true;

			}
			else if (combos.comboFull.fillAmount < 1.0f && combos.combo2x)
			{
				combos.comboFull.fillAmount = 1.0f;
				combos.combo2x = false; combos.combo3x = true;
			}
			else if (combos.comboFull.fillAmount < 1.0f && combos.combo3x)
			{
				combos.comboFull.fillAmount = 1.0f;
				combos.combo2x = combos.combo3x = false; combos.combo4x = true;
			}
			else if (combos.comboFull.fillAmount < 1.0f && combos.combo4x)
			{
				combos.comboFull.fillAmount = 1.0f;
				combos.combo2x = combos.combo3x = combos.combo4x = false; combos.combo5x = true;
			}
			else if (combos.comboFull.fillAmount < 1.0f && combos.combo5x)
			{
				combos.comboFull.fillAmount = 1.0f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false; combos.combo6x = true;
			}
			else if (combos.comboFull.fillAmount < 1.0f && combos.combo6x)
			{
				// At 6x the bar is only refilled; the multiplier stays at 6x.
				combos.comboFull.fillAmount = 1.0f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false; combos.combo6x = true;
			}
		}
	}
	/// <summary>
	/// Drains the bar at one third per second, so a full bar lasts about 3 s. Each branch also
	/// clears the lower flags so that one multiplier remains.
	/// </summary>
	public void ComboByTime()
	{
		if (combos.combo2x)
		{

			// For example, a full bar read at 0.6 after 1.2 s is still above zero; the next find
			// in FillCombo then moves 2x to 3x.
			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0.0f) combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		}
		else if (combos.combo3x)
		{
			combos.combo2x = false;

			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0.0f) combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;

		}
		else if (combos.combo4x)
		{
			combos.combo2x = combos.combo3x = false;

			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0.0f) combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;


		}
		else if (combos.combo5x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = false;

			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0.0f) combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;

		}
		else if (combos.combo6x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;

			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0.0f) combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;

		}
		else
		{
			// With no multiplier active, the combo is marked as over.
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.isCombo = false;
		}
	}

	public void WrongAnswer()
	{
		isWrongAnswer = true;
		// Opens a fresh 2 s window. Because the timer was just set to 2, the count below is always
		// incremented.
		timerForWrongAnswers = 2.0f;

		//penalty for wrong click
		if (timerForWrongAnswers >= 0.0f)
		{
			numberOfWrongAnswers = numberOfWrongAnswers + 1;
		}

		//place object where it has been clicked
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 origin = ray.origin;

		// If the pool has no free marker, the method returns here. The tap still counts, but the
		// sound, the combo reset and the hint reset are skipped.
		GameObject wrongAnswerObj = WrongAnswerObjectPooler.instance.GetPooledObject();
		if (wrongAnswerObj == null)
			return;

		// Places the marker at the tap's world x and y, with z fixed at 20.
		wrongAnswerObj.transform.position = new Vector3(origin.x, origin.y, 20.0f);
		wrongAnswerObj.transform.rotation = transform.rotation;
		wrongAnswerObj.SetActive(true);

		SoundManager.Instance.SoundWrongPlay();
		ResetCombo();
		DisableHint();
	}

	public void ResetWrongAnswers()
	{
		// Does nothing when there are no wrong taps to clear.
		if (numberOfWrongAnswers > 0)
		{
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			isWrongAnswer = false;

			//WRONG ANSWERS OBJECTS -----------------------------------
			GameObject[] wrongAnswerObjects = GameObject.FindGameObjectsWithTag("WrongAnswer");
			// FindGameObjectsWithTag returns only active objects, so this hides every marker that
			// is currently shown.
			if (wrongAnswerObjects != null)
			{
				for (int i = 0; i < wrongAnswerObjects.Length; i++)
				{
					wrongAnswerObjects[i].SetActive(false);
				}
			}
		}
	}


    // Measure against tapping on the screen like a madman 
	public void PauseGameOnFiveWrongAnswers()
	{
		// Checked every frame from Update; the counters are cleared first so the penalty fires
		// once per group of five taps.
		if (numberOfWrongAnswers >= 5)
		{
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			isWrongAnswer = false;

			PauseGame();
			// PauseGame opens the normal pause menu, which is hidden here so that only the penalty
			// menu shows.
			if (menus.pauseMenu.activeSelf)
			{
				menus.pauseMenu.SetActive(false);
			}
			menuManager.ShowMenu(menus.penaltyPauseMenu);
			// Calls the penalty menu script's Start again, by message, each time the penalty
			// opens.
			scripts.penaltyPauseMenuScript.SendMessage("Start");


		}

	}

	public void ResetCombo()
	{
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false; combos.comboFull.fillAmount = 0.0f;
	}

	//hint
	public void Hint()
	{
		// A request made while a hint is already showing spends no coins, but the combo is still
		// reset below.
		if (!hints.hintOn)
		{
			if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
			{
				// For example, with 25 coins and a hint cost of 10, the saved balance becomes 15.
				GeneralSettings.coins = GeneralSettings.coins - GeneralSettings.coinsForHint;
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.Save();

				if (Variables.isZoomedIn)
				{
					// When the camera is zoomed in, the hint is placed only after zooming out,
					// through the callback.
					scripts.cameraZoomScript.StartZoomingOut(delegate { HintTheObject(); });

				}
				else
				{
					HintTheObject();
				}

				//lost coins animation
				hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);

			}
			else
			{
				// Too few coins opens the coin offer instead, which pauses the level.
				BuyCoins();
			}
		}

		// Asking for a hint always ends the current combo, even when no hint is shown.
		ResetCombo();

		SoundManager.Instance.SoundClickPlay();
	}

    //------------------------------------------------------------
    //vazan je redosled trazenja objekata koji moz eda se zameni !!!
    void HintTheObject()
    {
		// Relies on one object tagged "HiddenObjects" whose children are the hidden objects; if
		// none is found, nothing is hinted and the coins are already spent.
		GameObject hiddenObjectsHolder = GameObject.FindGameObjectWithTag("HiddenObjects");
		if (hiddenObjectsHolder != null)
		{
			int holderCount = hiddenObjectsHolder.transform.childCount;
			for (int i = 0; i < holderCount; i++)
			{
				// The first child, in hierarchy order, that still has an enabled Collider2D is the
				// one hinted.
				if (hiddenObjectsHolder.transform.GetChild(i).GetComponent<Collider2D>().enabled)
				{
					GameObject hintObject = HintObjectPooler.instance.GetPooledObject();
					// An empty pool exits without setting hintOn, so the coins are spent and no
					// hint appears.
					if (hintObject == null)
						return;

					hints.hintOn = true;

					//needed for scripts with animation holders

					Transform pivotPoint = hiddenObjectsHolder.transform.GetChild(i).transform.Find("AnimationHolder/Pivot");

					// Uses the child's AnimationHolder/Pivot point when it exists, otherwise the
					// child's own position.
					hintObject.transform.position = pivotPoint != null ? pivotPoint.position : hiddenObjectsHolder.transform.GetChild(i).transform.position;
					hintObject.transform.rotation = hiddenObjectsHolder.transform.GetChild(i).transform.rotation;

					hintObject.SetActive(true);

					//disable hint button
					if (hintObject.activeInHierarchy)
					{
						DisableBtnHint();
					}

					// Only one object is hinted per request.
					break;
				}
			}
		}
    }

	/// <summary>
	/// Resets the hint timers to 1.5 s and 10 s and hides every shown hint marker.
	/// </summary>
	public void DisableHint()
	{
		hints.hintOn = false;
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10.0f;
		//HINT OBJECTS --------------------------------------
		GameObject[] hintObjects = GameObject.FindGameObjectsWithTag("Hint");
		if (hintObjects != null)
		{
			for (int i = 0; i < hintObjects.Length; i++)
			{
				hintObjects[i].SetActive(false);
			}
			// FindGameObjectsWithTag returns an empty array rather than null, so the button is
			// always re-enabled here, whether or not the coins cover a hint.
			EnableBtnHint();
		}
		//--------------------------------------------------
	}

	void CheckCoinsForHint()
	{
		// Only ever enables the button; a low balance leaves its current state unchanged.
		if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			EnableBtnHint();

		}
	}

	void EnableBtnHint()
	{
		hints.btnHint.interactable = true;
	}
	void DisableBtnHint()
	{
		hints.btnHint.interactable = false;
	}
	/// <summary>
	/// Pauses the level the same way PauseGame does, but opens the coin video menu and hides the
	/// level by DisableGameXObject.
	/// </summary>
	void BuyCoins()
	{
		menuManager.ShowMenu(menus.videoForCoinsMenu);

		Variables.startGame = false;
		Variables.pauseOn = true;

		// Started by name; unlike WaitForAnimation, it only hides the level and stops no
		// coroutines.
		StartCoroutine("DisableGameXObject");

		ResetCombo();
		DisableHint();

		SoundManager.Instance.BackgroundMusicStop();            // Mec sound
		SoundManager.Instance.BackgroundMenuMusicPlay();        // Menu muzika            

		SoundManager.Instance.SoundClickPlay();

		if (SoundManager.Instance.musicOnOff == 1 && GetComponent<AudioSource>() != null)
		{
			GetComponent<AudioSource>().Stop();
		}
	}

	IEnumerator DisableGameXObject()
	{
		// Waits until layer 0 of the video menu's animator finishes its current state before
		// hiding the level.
		do
		{
			yield return null;
		} while (menus.videoForCoinsMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);


		game.SetActive(false);
	}

	public void VideoForCoinsYesWrapper()
	{
		// Shows the video and then returns to play by the same path as declining the offer.
		BannerAndInterstital.Instance.ShowVideo();
		VideoForCoinsYes();
	}

	void VideoForCoinsYes()
	{

		VideoForCoinsNoWrapper();
	}


	public void VideoForCoinsNoWrapper()
	{
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();

		if (SoundManager.Instance.musicOnOff == 1 && GetComponent<AudioSource>() != null)
		{
			GetComponent<AudioSource>().Play();
		}

		SoundManager.Instance.SoundClickPlay();

		// Stops every coroutine on this behaviour before setting startGame again, so that
		// VideoForCoinsNo can start a single timer.
		StopAllCoroutines();    // DisableGameXObject and the timer that ran before the offer
		Variables.startGame = true;
		Variables.pauseOn = false;

		if (!game.activeSelf)
		{
			game.SetActive(true);
		}

		// Restarts the timer by the level-parity rule and shows the gameplay menu.
		VideoForCoinsNo();
	}

	//video hint for coins
	protected void VideoForCoinsNo()
	{
		if (GeneralSettings.currentWorld == 0)
		{
			if (GeneralSettings.currentLevel == 0 || GeneralSettings.currentLevel % 2 != 0)
			{
				StartCoroutine(Playtimer());
			}
			else
			{
				StartCoroutine(CountdownTimer());
			}
		}
		else if (GeneralSettings.world2CurrentLevel % 2 == 0)
		{
			StartCoroutine(Playtimer());
		}
		else
		{
			StartCoroutine(CountdownTimer());
		}

		// The gameplay menu is shown after the timer has started, whichever choice closed the
		// offer.
		menuManager.ShowMenu(menus.gamePlayMenu);
	}

	/// <summary>
	/// Converts a screen position to a world point and returns the transform of the 2D collider at
	/// that point, or null if there is none.
	/// </summary>
	public Transform RaycastFunct2D(Vector3 v)
	{
	    // ovo je za 2D
		Vector2 point = Camera.main.ScreenToWorldPoint(v);
		// A zero direction makes the ray test only the starting point.
		RaycastHit2D hit = Physics2D.Raycast(point, Vector2.zero);
		if (hit.collider != null)
		{
			return hit.transform;
		}

		return null;
	}
}
