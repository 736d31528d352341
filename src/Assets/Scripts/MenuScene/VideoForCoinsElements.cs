/*
 * Groups the title and yes/no button texts of the video-for-coins prompt.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class VideoForCoinsElements
{
    public Text videoTitle;
    public Text videoYes;
    public Text videoNo;
}
