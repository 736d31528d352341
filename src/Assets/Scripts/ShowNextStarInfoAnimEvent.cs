/*
 * Shows how many stars the player won on the current level as "n/5" text and plays the particle
 * effects for that count. It reads only static state in GeneralSettings: the world and level
 * indices and the per-world star arrays. Awake fills in the text once, and PlayStarParticles
 * rewrites it while starting the matching effects. PlayStarParticles and WinStarSound are public
 * for outside callers, and no order between them is enforced here.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowNextStarInfoAnimEvent : MonoBehaviour
{
	public HighScoreMenu highScoreScript;

	public ParticleSystem particleSystem1_1;
	public ParticleSystem particleSystem1_2;
	public ParticleSystem particleSystem1_3;
	public ParticleSystem particleSystem1_4;
	public ParticleSystem particleSystem1_5;

	public ParticleSystem particleSystem2_1;
	public ParticleSystem particleSystem2_2;
	public ParticleSystem particleSystem2_3;
	public ParticleSystem particleSystem2_4;
	public ParticleSystem particleSystem2_5;

	public ParticleSystem particleSystem3_1;
	public ParticleSystem particleSystem3_2;
	public ParticleSystem particleSystem3_3;
	public ParticleSystem particleSystem3_4;
	public ParticleSystem particleSystem3_5;

	/// <summary>
	/// Receives text such as "3/5": the star count for the selected level followed by a fixed "/5".
	/// </summary>
	public Text numberOfStars;

    /// <summary>
    /// Only worlds 0 and 1 are handled; any other currentWorld leaves the text as set in the scene.
    /// </summary>
    void Awake()
    {
		if (GeneralSettings.currentWorld == 0)
		{
			numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
		}

		else if (GeneralSettings.currentWorld == 1)
		{
			numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
		}
    }

    public void PlayStarParticles()
    {
		// The first-world arrays are read whenever isTutorial is 0, even if currentWorld is 1. For
		// example, with isTutorial 0 and currentWorld 1, starsWonInLevel[currentLevel] is used.
		// World-2 data is used only when isTutorial is nonzero and currentWorld is 1.
		if (GeneralSettings.isTutorial == 0 || GeneralSettings.currentWorld == 0)
		{
			// A count from 1 to 5 picks the column suffix, and the three systems with that suffix
			// play. For 3 stars, particleSystem1_3, 2_3 and 3_3 play and the text becomes "3/5".
			// Any other count, such as 0, plays nothing but still sets the text.
			switch (GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel])
			{
				case 1:
					particleSystem1_1.Play();
					particleSystem2_1.Play();
					particleSystem3_1.Play();
					numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
					break;
				case 2:
					particleSystem1_2.Play();
					particleSystem2_2.Play();
					particleSystem3_2.Play();
					numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
					break;
				case 3:
					particleSystem1_3.Play();
					particleSystem2_3.Play();
					particleSystem3_3.Play();
					numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
					break;
				case 4:
					particleSystem1_4.Play();
					particleSystem2_4.Play();
					particleSystem3_4.Play();
					numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
					break;
				case 5:
					particleSystem1_5.Play();
					particleSystem2_5.Play();
					particleSystem3_5.Play();
					numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
					break;
				default:
					numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
					break;
			}
		}

		else if (GeneralSettings.currentWorld == 1)
		{
			// Same mapping from count to particle column, using the world-2 star array and level
			// index.
			switch (GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel])
			{
				case 1:
					particleSystem1_1.Play();
					particleSystem2_1.Play();
					particleSystem3_1.Play();
					numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
					break;
				case 2:
					particleSystem1_2.Play();
					particleSystem2_2.Play();
					particleSystem3_2.Play();
					numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
					break;
				case 3:
					particleSystem1_3.Play();
					particleSystem2_3.Play();
					particleSystem3_3.Play();
					numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
					break;
				case 4:
					particleSystem1_4.Play();
					particleSystem2_4.Play();
					particleSystem3_4.Play();
					numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
					break;
				case 5:
					particleSystem1_5.Play();
					particleSystem2_5.Play();
					particleSystem3_5.Play();
					numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
					break;
				default:
					numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
					break;
			}
		}
    }

    /// <summary>
    /// Passes straight through to the shared SoundManager instance.
    /// </summary>
    public void WinStarSound()
	{
		SoundManager.Instance.SoundWinStarPlay();
	}
}
