/*
 * Sets up the level 7 hidden-object game before play by recording its level identifiers and giving
 * each hidden object in the scene its localized word. Start writes level and levelTA, then assigns
 * one LanguageManager string per index of the controller's hiddenObjectsInThisGame collection to
 * that object's HiddenObject component, and finally calls the base Start. Words are matched to
 * objects only by position, so the collection's order in the scene and the order of lines here
 * must agree.
 */
using UnityEngine;


/// <summary>
/// Only overrides Start; all shared state, including gameController and the level fields, is
/// inherited from LevelXGameXBaseClass.
/// </summary>
public class Level7GameX : LevelXGameXBaseClass
{
	/// <summary>
	/// As an override, this method is what runs for Start on a level 7 object; the inherited
	/// startup logic runs only because of the base.Start call at its end.
	/// </summary>
	protected override void Start()
	{
		// Set first so both identifiers are present before base.Start runs at the end of this
		// method.
		level = Enums.WorldLevels.LEVEL_7;
		levelTA = Enums.WorldLevels.LEVEL_7_TA;

		// This level uses indices 0 to 42, one more than level 6, so the collection must hold at
		// least 43 entries; any index past its end throws and stops the method before base.Start.
		// A missing HiddenObject component makes GetComponent return null, and writing
		// translatedWord then throws as well.
		gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.harp;
		gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.vase;
		gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushrooms;
		gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.Mannequin;
		gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
		gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.suitcase;
		gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.clown;
		gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.iron;
		gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.mask;
		gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.ChestJewelryBox;
		gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.books;
		gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.knife;
		gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.goblet;
		gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
		gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.makeupMirror;
		gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.shoes;
		gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.FloorBrush;
		gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.frog;
		gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
		gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.wine;
		// Index 20 receives LanguageManager.MeasuringWeights; the value is read at the moment
		// Start runs and stored on the component.
		gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.MeasuringWeights;
		gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.Razor;
		gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.necklace;
		gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.Package;
		gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.Pencils;
		gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.firelock;
		gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.ribbon;
		gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.monkey;
		gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.Lollipops;
		gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.oliveOil;
		gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.rooster;
		gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
		gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
		gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
		gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.pitcher;
		gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffee;
		gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.Footprint;
		gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.pipe;
		gameController.hiddenObjectsInThisGame[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.MortarAndPestle;
		gameController.hiddenObjectsInThisGame[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.sandwich;
        // Highest index on this level; adding a hidden object to the scene needs a matching line
        // with the next index, or that object keeps whatever translatedWord it already had.
        gameController.hiddenObjectsInThisGame[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.cupcake;

        // Called after every assignment so the base class begins with all 43 words already
        // attached to their objects.
        base.Start();
	}
}
