/*
 * Prepares the level 6 hidden-object game before play begins: it records which level this is and
 * attaches a localized word to each of the scene's hidden objects. Start stores the two level enum
 * values, then walks the controller's hidden-object collection by fixed index, copying one
 * LanguageManager string into each HiddenObject component, and only then hands control to the base
 * class Start. The mapping is purely positional, so the order of objects in
 * hiddenObjectsInThisGame must match the order of words written here.
 */
using UnityEngine;


/// <summary>
/// Declares no fields of its own; level, levelTA and gameController come from LevelXGameXBaseClass,
/// and this subclass only supplies the data that is specific to level 6.
/// </summary>
public class Level6GameX : LevelXGameXBaseClass
{
	/// <summary>
	/// Overriding Start replaces the inherited version, so the base setup runs only through the
	/// explicit base.Start call at the end; removing that call would skip it entirely.
	/// </summary>
	protected override void Start()
	{
		// Both level values are assigned before base.Start, so they are already in place when the
		// inherited code runs.
		level = Enums.WorldLevels.LEVEL_6;
		levelTA = Enums.WorldLevels.LEVEL_6_TA;

		// Indices 0 to 41 are used, so the collection needs at least 42 entries; a shorter one
		// makes the indexer throw before base.Start is reached. An object without a HiddenObject
		// component makes GetComponent return null, and the assignment then throws. Each word is
		// read from LanguageManager once, at the moment the line runs.
		gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.backpack;
		gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.lion;
		gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.shield;
		gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
		gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.dolphin;
		gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
		gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.wreath;
		gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.bucket;
		gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.roses;
		gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.rat;
		gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.Pendant;

		// Index 11, for example, receives LanguageManager.ship; reordering objects in the scene's
		// collection changes which object gets that word, with no change needed here.
		gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.ship;
		gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.pliers;
		gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.SchoolBus;
		gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
		gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.axe;
		gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.wineGlass;
		gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
		gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.BottleOfMilk;
		gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.Portrait;
		gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.paintbrush;
		gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
		gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.pen;
		gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;
		gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
		gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
		gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.fork;
		gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.beer;
		gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
		gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.carrots;
		gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.screw;
		gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.tie;
		gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.SmallBroom;
		gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.shoe;
		gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.star;
		gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.doll;
		gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheese;
		gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.lemons;
		gameController.hiddenObjectsInThisGame[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizza;
		gameController.hiddenObjectsInThisGame[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.Raven;

		// Runs last so that the base class starts with every translatedWord on this level's
		// objects already assigned.
		base.Start();
	}
}
