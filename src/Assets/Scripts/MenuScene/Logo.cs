/*
 * Groups the title texts and start-screen button texts so the inspector can assign them together.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Logo
{
    public Text hiddenObjectText;
    public Text gameText;

    public Text startButton;
    public Text freeSimilarGames;
    public Text logInFacebookText;
}
