/*
 * Controls the hidden-object colliders for this level and, on start-up, may begin an asset check.
 * Awake first runs the base class setup. Then, when world2GameNumberInLevel for the current world2
 * level equals 1, it starts the AssetsController's CheckAsset coroutine for a scene-type file,
 * provided an object tagged "AssetsController" is found. EnableCollider takes the first key of the
 * inherited hiddenObjectsDictionary, maps it through a switch to a slot in
 * hiddenObjectsInThisGame, enables that object's Collider2D, and removes the key. Repeated calls
 * therefore reveal colliders one name at a time.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class GameControllerLevel5 : GameControllerBaseClass
{
    #region Modify this code
    /// <summary>
    /// base.Awake() is called first so the inherited setup has run before this level adds its own
    /// work. Leaving it out would skip that setup for this level entirely.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        // The asset check starts only when the game number recorded for the current world2 level
        // is exactly 1. For any other value, Awake does nothing beyond the base setup.
        if(GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1)
        {
            // When no object carries the "AssetsController" tag, the check is skipped silently
            // rather than failing. The tag lookup runs twice, once for this test and once to fetch
            // the component.
            if (GameObject.FindGameObjectWithTag("AssetsController") != null)
                StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 6));
        }
    }
    /// <summary>
    /// An empty dictionary makes this a no-op. Otherwise one entry is consumed per call, and the
    /// collider of the matching slot, if any, is enabled.
    /// </summary>
    public override void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Only an exact, case-sensitive match of the whole name selects a case. A key outside
            // this list enables nothing but is still removed below, so it is passed over for good.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Slots follow case order, from 0 for "Parrot" to 41 for "Chess Piece", 42 names
                // in all. For example, a first key of "Raven" enables slot 4.
                case "Parrot":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Butterfly":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                // "Mask" is slot 2 in this level and slot 13 in the level 3 controller. Each
                // level's numbers must be checked against that level's own scene list.
                case "Mask":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Angel":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Raven":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rolling Pin":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spyglass":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Star":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Boot":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Red Tulips":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fish":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cheese":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushroom":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shovel":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Backpack":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clock":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Paper Bag":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cabbage":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                // Names with inner spaces, such as "First Aid Kit", have to appear in the
                // dictionary with exactly this spacing and capitalisation, or they fall through
                // unmatched.
                case "First Aid Kit":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Umbrella":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dog":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Anvil":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hand Lamp":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spider":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shoe":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rose":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bucket":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bottle":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Revolver":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hammer":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Cream":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Work Bag":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chamomile":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Candle":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Doll":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Grapes":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Corn":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bunny":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Axe":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bullet":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                // "Chess Piece" is the last slot, 41. The object collection needs at least 42
                // entries ordered as listed for every case to reach its object.
                case "Chess Piece":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
            }
            
            // First() is read again after the switch. Because the dictionary has not changed in
            // between, it is the same key just handled, and removing it lets the next call move on
            // to the following name.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
    #endregion
}
