/*
 * Makes one hidden-object scene's objects clickable one at a time. Each EnableCollider call takes
 * the name at the front of the inherited hiddenObjectsDictionary, turns on the Collider2D of the
 * hiddenObjectsInThisGame entry at the fixed index mapped to that name, and removes the name.
 * Repeated calls walk through the dictionary until it is empty. Awake runs the base setup first.
 * It then starts the AssetsController's CheckAsset coroutine with the value 7, but only when the
 * current level's game number is 1.
 */
using static Enums;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The switch ties 42 names to indexes 0 through 41, so hiddenObjectsInThisGame in this scene must
/// be ordered to match that table exactly.
/// </summary>
public class GameControllerLevel6 : GameControllerBaseClass
{
    protected override void Awake()
    {
        // An override replaces the base Awake completely, so this call is what keeps the inherited
        // setup running before the asset check.
        base.Awake();

        // Any game number other than 1 skips the check. The tag test covers scenes without an
        // AssetsController, where FindGameObjectWithTag returns null and the GetComponent call
        // below would throw.
        if (GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1 && GameObject.FindGameObjectWithTag("AssetsController") != null)
        {
            // The coroutine runs on this controller, so it stops if this GameObject is destroyed
            // or deactivated. This file passes 7 where the Level7 and Level8 controllers pass 8
            // and 9.
            StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, TypeOfFilesForDownload.SCENE, 7));
        }
    }

    /// <summary>
    /// Example: if the first key is "Candle", index 3 gets its collider enabled and "Candle" is
    /// removed, so the next call handles whatever key now comes first.
    /// </summary>
    public override void EnableCollider()
    {
        // First() throws InvalidOperationException on an empty sequence, so with no entries left
        // the call does nothing.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // A key with no matching case enables nothing, yet it is still removed below, so that
            // name is passed over without any error.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Backpack":
                    // GetComponent returns null when the object has no Collider2D, so every listed
                    // object needs one or this assignment throws.
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lion":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shield":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Candle":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dolphin":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teddy Bear":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wreath":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bucket":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Roses":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rat":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pendant":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ship":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pliers":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "School Bus":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hammer":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Axe":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wine Glass":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushroom":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bottle of Milk":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Portrait":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Paintbrush":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Cream":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pen":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clock":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hamburger":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Camera":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Grapes":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fork":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Beer":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Book":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Carrots":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Screw":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tie":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Butterfly":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Small Broom":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shoe":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Star":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Doll":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cheese":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lemons":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pizza":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                // 41 is the highest index, so the array needs at least 42 elements; a shorter one
                // throws IndexOutOfRangeException for the later names.
                case "Raven":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
            }

            // Removal runs for every key, matched or not. First() is evaluated again here, and
            // since the collection has not changed since the switch, it names the same key.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
