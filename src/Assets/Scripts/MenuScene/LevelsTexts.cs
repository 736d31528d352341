/*
 * Groups per-level lock, points-to-next-star and play-button texts as one inspector field.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LevelsTexts
{
    public Text[] lockTexts;
    public Text[] pointsToNextStars;
    public Text[] playButtons;
}
