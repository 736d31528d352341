/*
 * Prepares the level 8 hidden-object game by recording its level identifiers and assigning a
 * localized word to each hidden object before the shared startup logic runs. Start sets level and
 * levelTA, then writes LanguageManager strings into the HiddenObject component of each entry in
 * the controller's hiddenObjectsInThisGame collection by fixed index, and calls the base Start
 * last. Because the pairing is positional, reordering objects in the scene silently changes which
 * word each one shows to the player.
 */
using UnityEngine;


/// <summary>
/// Adds no fields; it fills in level-specific values on state inherited from LevelXGameXBaseClass.
/// </summary>
public class Level8GameX : LevelXGameXBaseClass
{
	/// <summary>
	/// This override takes the place of the inherited Start, so base.Start must stay as the final
	/// call for the shared setup to run at all.
	/// </summary>
	protected override void Start()
	{
		// Assigned before base.Start so that both level values are in place by the time the
		// inherited code executes.
		level = Enums.WorldLevels.LEVEL_8;
		levelTA = Enums.WorldLevels.LEVEL_8_TA;

		// Indices 0 through 42 are written, so the collection must have at least 43 entries; an
		// index past its end throws and the rest of Start, including base.Start, never runs. If an
		// object lacks a HiddenObject component, GetComponent returns null and the assignment
		// throws.
		gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.dragon;
		gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
		gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
		gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.gavel;
		gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.fabergeEgg;
		gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairDryer;
		gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.PotOfFlowers;
		gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.pieceOfCake;
		gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
		gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.handPrint;
		gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.Handprint;
		gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
		gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.vase;
		gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.ribbon;
		gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.shavingBrush;
		gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.Footprint;
		gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.Mannequin;
		gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.wreath;
		gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.star;
		gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.TrashCan;
		// Index 21 receives LanguageManager.can while index 20 receives TrashCan; each line
		// touches only its own index, so the two words stay on separate objects.
		gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.can;
		gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.lipstick;
		gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.Frogs;
		gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.doll;
		gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
		gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladle;
		gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
		gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.nautilus;
		gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.SwimmingGoggles;
		gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.mask;
		gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.rollingPin;
		gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.PlasterTrowel;
		gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.wateringCan;
		gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;
		gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.toiletPaper;
		// Words are read from LanguageManager at the moment each line runs, so index 36 holds
		// whatever LanguageManager.pearl contains when Start executes.
		gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.pearl;
		gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.Rose;
		gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
		gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.pear;
		gameController.hiddenObjectsInThisGame[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.dartBoard;
		gameController.hiddenObjectsInThisGame[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.Dartboard;
        gameController.hiddenObjectsInThisGame[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.pacifier;
        // Highest index used on this level; a new hidden object added to the scene needs its own
        // line here, or its translatedWord is left unchanged by this method.
        gameController.hiddenObjectsInThisGame[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.santaClaus;

        // Placed after every word assignment so the base class starts with this level's words
        // already stored on their objects.
        base.Start();
	}
}
