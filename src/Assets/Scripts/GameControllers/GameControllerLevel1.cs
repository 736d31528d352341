/*
 * Turns on the 2D collider of one hidden object per call, choosing it by the name key that the
 * inherited hiddenObjectsDictionary yields first. The switch maps each of this level's 42 names to
 * a fixed slot, 0 through 41, in the inherited hiddenObjectsInThisGame collection, so that
 * collection must hold the matching objects in exactly this order. After the switch the same first
 * key is removed, so each call consumes one entry and later calls work through the remaining names
 * until the dictionary is empty.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Level-specific controller that overrides only EnableCollider; the name-to-slot table below is
/// what sets it apart from the other level controllers.
/// </summary>
public class GameControllerLevel1 : GameControllerBaseClass
 { 

		/// <summary>
		/// Unlocks at most one object per call; once the dictionary is empty, further calls change
		/// nothing.
		/// </summary>
		public override void EnableCollider() {
			
			// The guard is needed because First() throws InvalidOperationException on an empty
			// sequence, and it is called twice in this block.
			if (hiddenObjectsDictionary.Count > 0) {
				// Matching is exact and case-sensitive, so a key spelled differently from these
				// labels, such as "camel", hits no case and enables nothing, yet it is still
				// removed below. Example: with "Camel" first, slot 1 gets its collider enabled and
				// "Camel" leaves the dictionary.
				switch (hiddenObjectsDictionary.First ().Key) {
					case "Locomotive":
						// GetComponent returns null when the object has no Collider2D, and setting
						// enabled on null then throws, which also skips the removal so the same
						// key stays first on the next call.
						hiddenObjectsInThisGame [0].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Camel":
						hiddenObjectsInThisGame [1].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Lamp":
						hiddenObjectsInThisGame [2].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Buddha":
						hiddenObjectsInThisGame [3].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Gramophone":
						hiddenObjectsInThisGame [4].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Vanilla Flower":
						hiddenObjectsInThisGame [5].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Pitcher":
						hiddenObjectsInThisGame [6].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Angel":
						hiddenObjectsInThisGame [7].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Butterfly":
						hiddenObjectsInThisGame [8].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Ship":
						hiddenObjectsInThisGame [9].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Bucket":
						hiddenObjectsInThisGame [10].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Heart":
						hiddenObjectsInThisGame [11].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Apple":
						hiddenObjectsInThisGame [12].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Glove":
						hiddenObjectsInThisGame [13].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Sausage":
						hiddenObjectsInThisGame [14].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Fork":
						hiddenObjectsInThisGame [15].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Knife":
						hiddenObjectsInThisGame [16].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Pepper":
						hiddenObjectsInThisGame [17].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Cherries":
						hiddenObjectsInThisGame [18].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Grapes":
						hiddenObjectsInThisGame [19].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Bird House":
						hiddenObjectsInThisGame [20].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Star":
						hiddenObjectsInThisGame [21].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Telephone":
						hiddenObjectsInThisGame [22].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Raven":
						hiddenObjectsInThisGame [23].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Trophy":
						hiddenObjectsInThisGame [24].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Accordion":
						hiddenObjectsInThisGame [25].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Nest":
						hiddenObjectsInThisGame [26].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Truck":
						hiddenObjectsInThisGame [27].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Bananas":
						hiddenObjectsInThisGame [28].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Cash Register":
						hiddenObjectsInThisGame [29].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Mushroom":
						hiddenObjectsInThisGame [30].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Rabbit":
						hiddenObjectsInThisGame [31].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Croissant":
						hiddenObjectsInThisGame [32].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Scroll":
						hiddenObjectsInThisGame [33].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Peaches":
						hiddenObjectsInThisGame [34].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Wrench":
						hiddenObjectsInThisGame [35].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Pear":
						hiddenObjectsInThisGame [36].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Wine":
						hiddenObjectsInThisGame [37].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Ribbon":
						hiddenObjectsInThisGame [38].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Tulip":
						hiddenObjectsInThisGame [39].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Watermelon":
						hiddenObjectsInThisGame [40].GetComponent<Collider2D> ().enabled = true;
					break;
					// "Hand Fan" uses the last slot, 41, so hiddenObjectsInThisGame needs at least
					// 42 elements or this line throws.
					case "Hand Fan":
						hiddenObjectsInThisGame [41].GetComponent<Collider2D> ().enabled = true;
					break;
				}
			// Looks up First() again instead of keeping the key from the switch; nothing alters
			// the dictionary in between, so it names the entry just handled, and removing it lets
			// the next call reach the following entry.
			hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key); // Finally remove the item
			}
		}
}
