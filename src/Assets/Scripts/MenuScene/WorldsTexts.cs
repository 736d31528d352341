/*
 * Groups per-world lock texts and play-button texts as one inspector field.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class WorldsTexts
{
    public Text[] lockTexts;
    public Text[] playButtons;
}
