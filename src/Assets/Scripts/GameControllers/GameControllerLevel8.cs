/*
 * Makes one hidden-object scene's objects clickable one at a time. Each EnableCollider call takes
 * the leading name in the inherited hiddenObjectsDictionary, enables the Collider2D of the
 * hiddenObjectsInThisGame element at that name's fixed index, and removes the name. The dictionary
 * thus acts as a queue shared with the base class, shrinking by one per call. Awake runs the base
 * setup, then starts the AssetsController's CheckAsset coroutine with the value 9 when the current
 * level's game number is 1 and that controller exists.
 */
using static Enums;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The name-to-index table is specific to this class: 43 names mapped to indexes 0 through 42,
/// independent of the other level controllers' tables.
/// </summary>
public class GameControllerLevel8 : GameControllerBaseClass
{
    protected override void Awake()
    {
        // Called before anything else so the inherited Awake work still happens; an override
        // without it would skip that work.
        base.Awake();

        // Any game number other than 1 skips the check. A missing AssetsController-tagged object
        // also skips it, instead of failing on a null GetComponent call.
        if (GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1 && GameObject.FindGameObjectWithTag("AssetsController") != null)
        {
            // The coroutine receives 9 as its third argument and runs on this component, so
            // destroying or deactivating this GameObject ends it.
            StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, TypeOfFilesForDownload.SCENE, 9));
        }
    }

    /// <summary>
    /// Example: if "Candle" leads the dictionary, element 25 becomes clickable and "Candle" is
    /// removed. Level6 maps the same name to element 3, since each class keeps its own indexes.
    /// </summary>
    public override void EnableCollider()
    {
        // First() throws on an empty sequence, so once every name has been consumed, calls do
        // nothing.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // A key not listed below falls through and enables nothing, but it is still removed,
            // so that name is dropped without error.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Dragon":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trumpet":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                // "Clock" maps to 2 here but to 23 in Level6; only this class's table decides the
                // index.
                case "Clock":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hand Fan":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gavel":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fabergé Egg":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hair Dryer":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pot of Flowers":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Piece of Cake":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bell":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Handprint":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Present":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Vase":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ribbon":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shaving Brush":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Footprint":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mannequin":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wreath":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Star":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Globe":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trash Can":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Can":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lipstick":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Frogs":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Doll":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Candle":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladle":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Juice":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Nautilus":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Swimming Goggles":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mask":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rolling Pin":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plaster Trowel":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Watering Can":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hamburger":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toilet Paper":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pearl":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rose":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                // The case label ends with a space, so only a key that also ends with that space
                // reaches index 38; "Skateboard" without it matches no case.
                case "Skateboard ":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pear":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dartboard":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pacifier":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                // 42 is the top index, so hiddenObjectsInThisGame must have at least 43 elements,
                // or this name throws IndexOutOfRangeException.
                case "Santa Claus":
                    hiddenObjectsInThisGame[42].GetComponent<Collider2D>().enabled = true;
                    break;
            }

            // The key is removed for matched and unmatched names alike. First() here gives the
            // same key as the switch, since nothing changed the collection in between.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
