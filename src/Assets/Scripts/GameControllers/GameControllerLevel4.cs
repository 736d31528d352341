/*
 * Turns on the 2D collider of one hidden object per call for this level, taking names from the
 * inherited hiddenObjectsDictionary in the order it enumerates them. The first key is mapped by a
 * switch to a fixed slot in the inherited hiddenObjectsInThisGame collection, and that object's
 * Collider2D is enabled. The key is then removed, so successive calls walk through the dictionary
 * one entry at a time. Only the name-to-slot table sets this level apart, and it has to match the
 * order of the objects in the scene's list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class GameControllerLevel4 : GameControllerBaseClass
{
    #region Modify this code
    /// <summary>
    /// When the dictionary is empty nothing happens. Otherwise exactly one entry is consumed per
    /// call, whether or not its name matches a case below.
    /// </summary>
    public override void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            // The lookup compares whole, case-sensitive strings. An unknown or misspelled key such
            // as "bird cage" matches nothing, so no collider is enabled, but it is still removed
            // afterwards.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Slots run from 0 for "Amphora" to 41 for "Matches", 42 names in all. For
                // example, a first key of "Bird Cage" enables slot 3.
                case "Amphora":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pineapple":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Nest":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bird Cage":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cat":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flute":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baby Stroller":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Radio":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hair Brush":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushroom":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wrench":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Leaves":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                // "Hand Fan" is slot 12 in this level but slot 6 in the level 3 controller. The
                // numbers are local to each level's scene list and cannot be copied between
                // levels.
                case "Hand Fan":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gas Mask":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "African Mask":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tires":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gramophone":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Boots":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "French Fries":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                // Several names, "Seashell", "Padlock" and "Hat" among them, also appear in other
                // levels under different slot numbers. Moving an object in this scene's list means
                // renumbering its case here.
                case "Seashell":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Padlock":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Can":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Basket":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Horse":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Golden Frame":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ashtray":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clown":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Angel":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Watering Can":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "French Horn":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bird":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pipe":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Drill":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bells":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Owl":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clock":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ship":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                // "Fork" is slot 38 here, not 41 as in level 3. A mapping edit made for one level
                // does not carry over to another.
                case "Fork":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spider":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Faucet":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                // "Matches" takes the last slot, 41. The collection needs at least 42 entries
                // ordered as listed for every case to reach its object.
                case "Matches":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
            }
            
            // First() runs a second time and, with no change to the dictionary in between, returns
            // the same key the switch just examined. Removing that key advances the sequence, so
            // the next call looks at the following name instead of repeating this one.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
    #endregion
}
