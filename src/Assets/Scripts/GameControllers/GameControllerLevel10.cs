/*
 * Enables the Collider2D of one hidden object per call, taking the name key that
 * hiddenObjectsDictionary, inherited from the base class, returns first. Each of this level's 42
 * names points to a fixed slot from 0 to 41 in hiddenObjectsInThisGame, which must therefore list
 * its objects in the same order as the cases below. The handled key is then dropped from the
 * dictionary, so repeated calls step through the names one at a time and stop doing anything once
 * none are left.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Same structure as the other level controllers, with only this level's names and slot order.
/// </summary>
public class GameControllerLevel10 : GameControllerBaseClass
 { 

		/// <summary>
		/// Each call handles only the entry that comes first in the dictionary at that moment; when
		/// the dictionary is empty, the call leaves everything unchanged.
		/// </summary>
		public override void EnableCollider() {
			
			// Without this check, First() would throw InvalidOperationException on an empty
			// dictionary.
			if (hiddenObjectsDictionary.Count > 0) {
				// A key that matches no case, for example one with different spacing or capitals,
				// skips the switch but is still removed. Example: with "Wolf" first, slot 2 has
				// its collider enabled, then "Wolf" is removed.
				switch (hiddenObjectsDictionary.First ().Key) {
					case "Piano":
						// If the object in this slot has no Collider2D, GetComponent gives null
						// and the assignment throws before the removal runs, leaving "Piano" first
						// for the next call.
						hiddenObjectsInThisGame [0].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Knight Armor":
						hiddenObjectsInThisGame [1].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Wolf":
						hiddenObjectsInThisGame [2].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Truck":
						hiddenObjectsInThisGame [3].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Gramophone":
						hiddenObjectsInThisGame [4].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Cat":
						hiddenObjectsInThisGame [5].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Angel":
						hiddenObjectsInThisGame [6].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Flute":
						hiddenObjectsInThisGame [7].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Clock":
						hiddenObjectsInThisGame [8].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Mandolin":
						hiddenObjectsInThisGame [9].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Buddha":
						hiddenObjectsInThisGame [10].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Pumpkin":
						hiddenObjectsInThisGame [11].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Lobster":
						hiddenObjectsInThisGame [12].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Mushroom":
						hiddenObjectsInThisGame [13].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Lizard":
						hiddenObjectsInThisGame [14].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Golden Flower":
						hiddenObjectsInThisGame [15].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Ribbon":
						hiddenObjectsInThisGame [16].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Chameleon":
						hiddenObjectsInThisGame [17].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Mask":
						hiddenObjectsInThisGame [18].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Cocktail":
						hiddenObjectsInThisGame [19].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Trophy":
						hiddenObjectsInThisGame [20].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Teapot":
						hiddenObjectsInThisGame [21].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Lamp":
						hiddenObjectsInThisGame [22].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Ship":
						hiddenObjectsInThisGame [23].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Horse":
						hiddenObjectsInThisGame [24].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Rolling Pin":
						hiddenObjectsInThisGame [25].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Baseball":
						hiddenObjectsInThisGame [26].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Hot Dog":
						hiddenObjectsInThisGame [27].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Sewing Machine":
						hiddenObjectsInThisGame [28].GetComponent<Collider2D> ().enabled = true;
					break;
					// The label has a lower-case "aid", and the key must match it character for
					// character.
					case "First aid Kit":
						hiddenObjectsInThisGame [29].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Grapes":
						hiddenObjectsInThisGame [30].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Pineapple":
						hiddenObjectsInThisGame [31].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Hammer":
						hiddenObjectsInThisGame [32].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Tea":
						hiddenObjectsInThisGame [33].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Apple":
						hiddenObjectsInThisGame [34].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Santa Claus":
						hiddenObjectsInThisGame [35].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Pot of Flowers":
						hiddenObjectsInThisGame [36].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Binoculars":
						hiddenObjectsInThisGame [37].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Pepper":
						hiddenObjectsInThisGame [38].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Chess Set":
						hiddenObjectsInThisGame [39].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Cheese":
						hiddenObjectsInThisGame [40].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Butterfly":
						// Slot 41 is the highest used, so hiddenObjectsInThisGame must hold at
						// least 42 objects for "Butterfly" to resolve.
						hiddenObjectsInThisGame [41].GetComponent<Collider2D> ().enabled = true;
					break;
				}
			// First() is evaluated again rather than reusing the key from the switch; because the
			// dictionary is unchanged in between, it refers to the entry just handled.
			hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key); // Finally remove the item
			}
		}
}
