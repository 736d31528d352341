/*
 * Holds parallel arrays of promoted app images and app name texts as one serializable inspector
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ExitCrossPromo
{
    public RawImage[] appImage;
    public Text[] appNameText;
}
