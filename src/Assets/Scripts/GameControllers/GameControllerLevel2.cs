/*
 * Switches on the 2D collider of a single hidden object each call, choosing it from the first name
 * key in the inherited hiddenObjectsDictionary. This level's 42 names each map to a fixed slot, 0
 * to 41, of the inherited hiddenObjectsInThisGame, so that collection's order must match the cases
 * below. The chosen key is then removed whether or not it matched, so each call uses up one
 * dictionary entry and the controller walks the remaining names until the dictionary runs out.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Overrides only EnableCollider; its name list and slot order are what set it apart from the other
/// level controllers.
/// </summary>
public class GameControllerLevel2 : GameControllerBaseClass
 { 

		/// <summary>
		/// Unlocks one object per call and does nothing once every key has been consumed.
		/// </summary>
		public override void EnableCollider() {
			
			// First() throws InvalidOperationException on an empty sequence, so both of its uses
			// below rely on this count check.
			if (hiddenObjectsDictionary.Count > 0) {
				// Keys are compared exactly, spaces and capitals included. Example: with "Anchor"
				// first, slot 9's collider is enabled and "Anchor" is then removed; a key such as
				// "anchor" would enable nothing but still be removed.
				switch (hiddenObjectsDictionary.First ().Key) {
					case "Lion":
						// A missing Collider2D makes GetComponent return null, so this assignment
						// throws and the removal below never runs, keeping "Lion" as the first
						// key.
						hiddenObjectsInThisGame [0].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Mask":
						hiddenObjectsInThisGame [1].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Sword":
						hiddenObjectsInThisGame [2].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Figurine":
						hiddenObjectsInThisGame [3].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Letter K":
						hiddenObjectsInThisGame [4].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Bell":
						hiddenObjectsInThisGame [5].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Book":
						hiddenObjectsInThisGame [6].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Santa Claus":
						hiddenObjectsInThisGame [7].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Clock":
						hiddenObjectsInThisGame [8].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Anchor":
						hiddenObjectsInThisGame [9].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Ribbon":
						hiddenObjectsInThisGame [10].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Umbrella":
						hiddenObjectsInThisGame [11].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Wooden Doll":
						hiddenObjectsInThisGame [12].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Hammer":
						hiddenObjectsInThisGame [13].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Roses":
						hiddenObjectsInThisGame [14].GetComponent<Collider2D> ().enabled = true;
					break;
					// This level uses the plural "Angels", so a key "Angel" would match no case
					// here.
					case "Angels":
						hiddenObjectsInThisGame [15].GetComponent<Collider2D> ().enabled = true;
					break;
					case "French Horn":
						hiddenObjectsInThisGame [16].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Coffee Cup":
						hiddenObjectsInThisGame [17].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Carnation":
						hiddenObjectsInThisGame [18].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Rope":
						hiddenObjectsInThisGame [19].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Firelock":
						hiddenObjectsInThisGame [20].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Blue Vase":
						hiddenObjectsInThisGame [21].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Buddha":
						hiddenObjectsInThisGame [22].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Maracas":
						hiddenObjectsInThisGame [23].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Tractor":
						hiddenObjectsInThisGame [24].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Billiard Ball":
						hiddenObjectsInThisGame [25].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Pinecone":
						hiddenObjectsInThisGame [26].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Backpack":
						hiddenObjectsInThisGame [27].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Wrench":
						hiddenObjectsInThisGame [28].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Butterfly":
						hiddenObjectsInThisGame [29].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Corn":
						hiddenObjectsInThisGame [30].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Lemon":
						hiddenObjectsInThisGame [31].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Playing Cards":
						hiddenObjectsInThisGame [32].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Snowman":
						hiddenObjectsInThisGame [33].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Nautilus":
						hiddenObjectsInThisGame [34].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Lobster":
						hiddenObjectsInThisGame [35].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Baseball Glove":
						hiddenObjectsInThisGame [36].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Cocktail":
						hiddenObjectsInThisGame [37].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Bread":
						hiddenObjectsInThisGame [38].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Wreath":
						hiddenObjectsInThisGame [39].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Hand Drill":
						hiddenObjectsInThisGame [40].GetComponent<Collider2D> ().enabled = true;
					break;
					case "Champagne":
						// "Champagne" takes slot 41, the highest index used, so
						// hiddenObjectsInThisGame must contain at least 42 elements.
						hiddenObjectsInThisGame [41].GetComponent<Collider2D> ().enabled = true;
					break;
				}
			// Calling First() again names the same entry as in the switch because nothing modifies
			// the dictionary between the two calls; removing it exposes the next name to the
			// following call.
			hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key); // Finally remove the item
			}
		}
}
