/*
 * Turns on, one at a time, the 2D colliders of this level's hidden objects, driven by the name
 * keys held in the inherited hiddenObjectsDictionary. Each EnableCollider call reads the key that
 * the dictionary yields first. A fixed switch translates that name into a slot of the inherited
 * hiddenObjectsInThisGame collection, and the Collider2D on the object in that slot is enabled.
 * The key is then removed, so the next call moves on to the following entry. Because the switch
 * fixes which slot belongs to which name, the scene's object list has to stay in the same order as
 * these cases.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class GameControllerLevel3 : GameControllerBaseClass
{
    #region Modify this code
    /// <summary>
    /// Each call consumes at most one dictionary entry and enables at most one collider. With an
    /// empty dictionary the call does nothing, so calls made after every name has been consumed
    /// have no effect.
    /// </summary>
    public override void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Matching is on the whole string, exactly and case-sensitively, including inner
            // spaces as in "Hand Fan". A key that matches no case enables nothing, yet it is still
            // removed below, so that entry is skipped for good.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Slot numbers follow case order, from 0 for "Easel" up to 41 for "Fork", 42 names
                // in all. For example, a first key of "Globe" enables the collider on slot 3 and
                // nothing else.
                case "Easel":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chair":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gramophone":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Globe":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Vase":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lamp":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hand Fan":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shoes":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Music Stand":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                // A name can sit at a different slot in another level: here "Cat" is slot 9, while
                // the level 4 controller puts it at slot 4. Each level's table must therefore be
                // checked against its own scene list.
                case "Cat":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Noose":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ballet Shoes":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Carriage":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mask":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chandelier":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ball":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Books":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                // Multi-word names such as "Pruning Shears" must be spelled in the dictionary
                // exactly as written here, with a single space, or the entry falls through the
                // switch unmatched.
                case "Pruning Shears":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Binoculars":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rake":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Suitcase":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Small Broom":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coffee":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chest Jewelry Box":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Apple":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bow Tie":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cake Knife":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Star":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spyglass":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Knife":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bell":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Champagne":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Umbrella":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wooden Doll":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Key":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teddy Bears":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Twine":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Padlock":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Seashell":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Alarm Clock":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fork":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    // "Fork" is the highest slot, 41. The collection therefore needs at least 42
                    // entries in the order listed for every case to reach its object.
                    break;
            }

            // First() is evaluated again here, and since nothing changed the dictionary after the
            // switch, it names the same entry that was just handled. Removing that entry makes the
            // following key the one served by the next call. Without this removal every call would
            // hit the same name again.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
    #endregion
}
