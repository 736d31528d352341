/*
 * Plays every music track and sound effect in the game through one object that survives scene
 * loads and is reached through Instance. Awake keeps only the first copy and loads the two on/off
 * flags from PlayerPrefs. The Toggle methods flip a flag, save it and swap a button sprite. Every
 * Play method checks its flag on each call, so a toggle takes effect the next time something asks
 * to play. Music is split into three tracks (gameplay, menu, finish screen), each with a Play and
 * a Stop method.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
    private static SoundManager _instance;
    /// <summary>
    /// Set once by the first instance to reach Awake and never cleared here, so callers can use it
    /// from any scene after that.
    /// </summary>
    public static SoundManager Instance { get; private set; }
    public int soundOnOff = 1; //1 ON - 0 OFF
    /// <summary>
    /// Same 1/0 convention as soundOnOff, but it gates only the three music sources.
    /// </summary>
    public int musicOnOff = 1;

    /// <summary>
    /// Each AudioSource is assigned in the Inspector. Play methods also require its clip to be set,
    /// so a source with no clip stays silent instead of failing.
    /// </summary>
    public AudioSource soundFinishScreen;
    public AudioSource soundBackgroundGameplay;
    public AudioSource soundBackgroundMenu;
    public AudioSource soundClick;
    public AudioSource soundCorrect;
    public AudioSource soundWrong;
    public AudioSource soundClockEnd;
    public AudioSource soundWinStar;
    public AudioSource soundClock;
    public AudioSource soundLogo;
    public AudioSource soundEyeBlink;
    public AudioSource soundShowMenuAnim;
    public AudioSource soundShowStartButton;
    public AudioSource soundMenusScroll;
    public AudioSource soundReadyGoCountdown;
    public AudioSource soundHintInactivity;
    public AudioSource soundHint;
    public AudioSource soundLevelFinished;
    public AudioSource soundFinishMenuPointsWon;
    public AudioSource soundFinishMenuCoinsReward;
    public AudioSource soundFinishMenuNextStar;
    public AudioSource soundFinishMenuStarsWon;
    public AudioSource soundLevelUnlock;
    public AudioSource soundClickOnClockInMenu;
    public AudioSource soundPeopleInFinishMenu;

    /// <summary>
    /// Runs before Start on every SoundManager that loads. This is what makes the first one the
    /// shared instance and removes any that come later.
    /// </summary>
    private void Awake()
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

            // Retrieve sound&music settings
            soundOnOff = PlayerPrefs.GetInt("soundOnOff", 1);
            musicOnOff = PlayerPrefs.GetInt("musicOnOff", 1);
        }
    }

    /// <summary>
    /// Flips musicOnOff, stores the new value under "musicOnOff", and shows the sprite from the off
    /// or on renderer on the given Image. Music already playing keeps playing until one of the
    /// music Play methods runs again and sees the flag at 0.
    /// </summary>
    public void ToggleMusic(Image musicOnOffArgument, SpriteRenderer on, SpriteRenderer off)
    {
        if (musicOnOff == 1)
        {
            musicOnOffArgument.sprite = off.sprite;
            musicOnOff = 0;
            PlayerPrefs.SetInt("musicOnOff", 0);
        }
        else
        {
            musicOnOffArgument.sprite = on.sprite;
            musicOnOff = 1;
            PlayerPrefs.SetInt("musicOnOff", 1);
        }
    }

    /// <summary>
    /// Works like ToggleMusic for effects. Turning sound off does not cut a clip that is already
    /// playing; it only blocks later Play calls.
    /// </summary>
    public void ToggleSound(Image soundOnOffArgument, SpriteRenderer on, SpriteRenderer off)
    {
        if (soundOnOff == 1)
        {
            soundOnOffArgument.sprite = off.sprite;
            soundOnOff = 0;
            PlayerPrefs.SetInt("soundOnOff", 0);
        }
        else
        {
            soundOnOffArgument.sprite = on.sprite;
            soundOnOff = 1;
            PlayerPrefs.SetInt("soundOnOff", 1);
        }
    }


    //*********************************************************************
    // Background Music Controllers
    //*********************************************************************
    public void BackgroundMusicPlay()
    {
        // The isPlaying check keeps repeated calls from restarting the track. A Unity object in a
        // condition is false when it is null, so an empty clip skips playback.
        if (musicOnOff == 1 && !soundBackgroundGameplay.isPlaying && soundBackgroundGameplay.clip)
        {
            // The track starts at a random point between 0 and its length. For a 120-second clip,
            // it might start at 47.3 s, so it does not always open from the beginning.
            float musicSeek = Random.Range(0.0f, soundBackgroundGameplay.clip.length);
            soundBackgroundGameplay.time = musicSeek;
            soundBackgroundGameplay.Play();
        }
        else if (musicOnOff == 0)
        {
            if (soundBackgroundGameplay.isPlaying)
            {
                soundBackgroundGameplay.Stop();
            }
        }
    }

    public void BackgroundMusicStop()
    {
        // Music has to be on for this to stop anything. With musicOnOff at 0, the track is stopped
        // by the Play method's off branch instead.
        if (musicOnOff == 1 && soundBackgroundGameplay.isPlaying && soundBackgroundGameplay.clip)
        {
            soundBackgroundGameplay.Stop();
        }
    }

    public void BackgroundMenuMusicPlay()
    {
        if (musicOnOff == 1 && !soundBackgroundMenu.isPlaying && soundBackgroundMenu.clip)
        {
            // Uses the same random start as the gameplay track, based on the menu clip's own
            // length.
            float musicSeek = Random.Range(0.0f, soundBackgroundMenu.clip.length);
            soundBackgroundMenu.time = musicSeek;
            soundBackgroundMenu.Play();
        }
        else if (musicOnOff == 0)
        {
            if (soundBackgroundMenu.isPlaying)
            {
                soundBackgroundMenu.Stop();
            }
        }
    }

    public void BackgroundMenuMusicStop()
    {
        // As with BackgroundMusicStop, this does nothing while music is off.
        if (musicOnOff == 1 && soundBackgroundMenu.isPlaying && soundBackgroundMenu.clip)
        {
            soundBackgroundMenu.Stop();
        }
    }

    public void FinishMenuMusicPlay()
    {
        // Unlike the other two tracks, this one is played without choosing a random start time.
        if (musicOnOff == 1 && !soundFinishScreen.isPlaying && soundFinishScreen.clip)
        {
            soundFinishScreen.Play();
        }
        else if (musicOnOff == 0)
        {
            if (soundFinishScreen.isPlaying)
            {
                soundFinishScreen.Stop();
            }
        }
    }

    public void FinishMenuMusicStop()
    {
        // Again only stops while music is on. With music off, FinishMenuMusicPlay does the
        // stopping.
        if (musicOnOff == 1 && soundFinishScreen.isPlaying && soundFinishScreen.clip)
        {
            soundFinishScreen.Stop();
        }
    }

    //*********************************************************************
    // Sound Controls
    //*********************************************************************

    public void SoundClickPlay()
    {
        // There is no isPlaying check here, so quick repeated clicks restart the clip from the
        // start each time. The same applies to the correct, wrong and win-star effects.
        if (soundOnOff == 1 && soundClick.clip)
        {
            soundClick.Play();
        }
    }

    public void SoundCorrectPlay()
    {
        if (soundOnOff == 1 && soundCorrect.clip)
        {
            soundCorrect.Play();
        }
    }

    public void SoundWrongPlay()
    {
        if (soundOnOff == 1 && soundWrong.clip)
        {
            soundWrong.Play();
        }
    }

    public void SoundWinStarPlay()
    {
        if (soundOnOff == 1 && soundWinStar.clip)
        {
            soundWinStar.Play();
        }
    }

    public void ClockPlay()
    {
        // The isPlaying check keeps a clock already ticking from being restarted on every call.
        if (soundOnOff == 1 && !soundClock.isPlaying && soundClock.clip)
        {
            soundClock.Play();
        }
    }

    public void ClockPlayStop()
    {
        // Ignores soundOnOff, so a clock started before sound was turned off can still be stopped.
        if (soundClock.isPlaying)
        {
            soundClock.Stop();
        }
    }

    public void ClockEndPlay()
    {
        // The clip plays once per call and is skipped while it is still playing.
        if (soundOnOff == 1 && !soundClockEnd.isPlaying && soundClockEnd.clip)
        {
            soundClockEnd.Play();
        }
    }

    public void SoundLogoPlay()
    {
        // Unlike the effects above, this and the following methods first check that the source
        // itself is assigned. An unset Inspector field is skipped quietly instead of being
        // dereferenced.
        if (soundLogo != null)
        {
            if (soundOnOff == 1 && !soundLogo.isPlaying && soundLogo.clip)
            {
                soundLogo.Play();
            }
        }
    }

    public void SoundEyeBlink()
    {
        if (soundEyeBlink != null)
        {
            if (soundOnOff == 1 && !soundEyeBlink.isPlaying && soundEyeBlink.clip)
            {
                soundEyeBlink.Play();
            }
        }
    }

    public void SoundShowMenuAnimation()
    {
        if (soundShowMenuAnim != null)
        {
            if (soundOnOff == 1 && !soundShowMenuAnim.isPlaying && soundShowMenuAnim.clip)
            {
                soundShowMenuAnim.Play();
            }
        }
    }

    public void SoundShowStartButton()
    {
        if (soundShowStartButton != null)
        {
            if (soundOnOff == 1 && !soundShowStartButton.isPlaying && soundShowStartButton.clip)
            {
                soundShowStartButton.Play();
            }
        }
    }

    public void SoundMenusScroll()
    {
        if (soundMenusScroll != null)
        {
            // The isPlaying guard means rapid scroll events play at most one overlapping scroll
            // sound.
            if (soundOnOff == 1 && !soundMenusScroll.isPlaying && soundMenusScroll.clip)
            {
                soundMenusScroll.Play();
            }
        }
    }

    public void SoundReadyGoCountdown()
    {
        if (soundReadyGoCountdown != null)
        {
            if (soundOnOff == 1 && !soundReadyGoCountdown.isPlaying && soundReadyGoCountdown.clip)
            {
                soundReadyGoCountdown.Play();
            }
        }
    }

    public void SoundHintInactivity()
    {
        if (soundHintInactivity != null)
        {
            // Both hint methods use separate sources, so an inactivity hint and a requested hint
            // can sound together.
            if (soundOnOff == 1 && !soundHintInactivity.isPlaying && soundHintInactivity.clip)
            {
                soundHintInactivity.Play();
            }
        }
    }

    public void SoundHint()
    {
        if (soundHint != null)
        {
            if (soundOnOff == 1 && !soundHint.isPlaying && soundHint.clip)
            {
                soundHint.Play();
            }
        }
    }


    public void SoundFinishMenuPointsWon()
    {
        if (soundFinishMenuPointsWon != null)
        {
            // Each finish-menu effect uses its own source, so points, coins, stars and crowd
            // sounds can overlap while each one ignores repeat calls during its own playback.
            if (soundOnOff == 1 && !soundFinishMenuPointsWon.isPlaying && soundFinishMenuPointsWon.clip)
            {
                soundFinishMenuPointsWon.Play();
            }
        }
    }

    public void SoundFinishMenuCoinsReward()
    {
        if (soundFinishMenuCoinsReward != null)
        {
            if (soundOnOff == 1 && !soundFinishMenuCoinsReward.isPlaying && soundFinishMenuCoinsReward.clip)
            {
                soundFinishMenuCoinsReward.Play();
            }
        }
    }


    public void SoundFinishMenuNextStar()
    {
        if (soundFinishMenuNextStar != null)
        {
            if (soundOnOff == 1 && !soundFinishMenuNextStar.isPlaying && soundFinishMenuNextStar.clip)
            {
                soundFinishMenuNextStar.Play();
            }
        }
    }

    public void SoundFinishMenuStarsWon()
    {
        if (soundFinishMenuStarsWon != null)
        {
            if (soundOnOff == 1 && !soundFinishMenuStarsWon.isPlaying && soundFinishMenuStarsWon.clip)
            {
                soundFinishMenuStarsWon.Play();
            }
        }
    }

    public void SoundLevelUnlock()
    {
        if (soundLevelUnlock != null)
        {
            // There is no matching Stop method, so this clip can only end on its own.
            if (soundOnOff == 1 && !soundLevelUnlock.isPlaying && soundLevelUnlock.clip)
            {
                soundLevelUnlock.Play();
            }
        }
    }

    public void SoundClickOnClockInMenu()
    {
        if (soundClickOnClockInMenu != null)
        {
            if (soundOnOff == 1 && !soundClickOnClockInMenu.isPlaying && soundClickOnClockInMenu.clip)
            {
                soundClickOnClockInMenu.Play();
            }
        }
    }

    public void SoundPeopleInFinishMenu()
    {
        if (soundPeopleInFinishMenu != null)
        {
            // Follows the same null, flag, playing and clip checks as the other guarded effects;
            // there is no Stop counterpart for this clip either.
            if (soundOnOff == 1 && !soundPeopleInFinishMenu.isPlaying && soundPeopleInFinishMenu.clip)
            {
                soundPeopleInFinishMenu.Play();
            }
        }
    }
}
