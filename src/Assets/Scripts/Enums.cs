using UnityEngine;

//ovde razne enumeracije
public class Enums : MonoBehaviour
{
	//isto mora da se smanjuje broj levela, levela je za jedan manje nego sto je enuma ovde //postoji jedan na pocetku lopova!!!! - tutorial u levelprefab folderu
	//ali je broj levela u loading ekranu jedna manji jer je jedan level broj nula u loading ekranu
	public enum NumberOfGames
	{
		GAME_TA = 1,
		GAME_ONE = 1,
		GAME_TWO = 2,
		GAME_THREE = 3,
		GAME_FOUR = 4,
		GAME_FIVE = 5,
		GAME_SIX = 6,
		GAME_TUTORIAL = 1
	};
	public enum NumberOfHiddenObjectsInGame
	{
		HO_GAME_ONE = 4,
		HO_GAME_TWO = 6,
		HO_GAME_THREE = 8,
		HO_GAME_FOUR = 10,
		HO_GAME_FIVE = 12,
		HO_GAME_SIX = 12,
		HO_GAME_TUTORIAL = 6
	};
	public enum WorldLevels
	{
		LEVEL_1 = 0,
		LEVEL_2 = 1,
		LEVEL_2_TA = 2,
		LEVEL_3 = 3,
		LEVEL_3_TA = 4,
		LEVEL_4 = 5,
		LEVEL_4_TA = 6,
		LEVEL_5 = 7,
		LEVEL_5_TA = 8,
		LEVEL_6 = 0,
		LEVEL_6_TA = 1,
		LEVEL_7 = 2,
		LEVEL_7_TA = 3,
		LEVEL_8 = 4,
		LEVEL_8_TA = 5,
		LEVEL_9 = 6,
		LEVEL_9_TA = 7,
		LEVEL_10 = 8,
		LEVEL_10_TA = 9,
		LEVEL_11 = 0,
		LEVEL_11_TA = 1,
		LEVEL_12 = 2,
		LEVEL_12_TA = 3,
		LEVEL_13 = 4,
		LEVEL_13_TA = 5,
		LEVEL_14 = 6,
		LEVEL_14_TA = 7,
		LEVEL_15 = 8,
		LEVEL_15_TA = 9,
		NULL = 100 //za upisivanje u prejs
	};
	//u loading screenu ima jedan veci za zbog menija koji je level nula i prikazuje novac pri pokretanju apliakcije => 0 = menu, 1 = put together your money
	public enum Worlds
	{
		WORLD_ONE = 0,
		WORLD_TWO = 1,
		WORLD_THRE = 2
	}
	public enum TypeOfFilesForDownload
	{
		CROSSPROMO_JSON = 0,
		CROSSPROMO_AB = 1,
		ADS_JSON = 2,
		SCENE = 3
	}
	//update menu enums
	public enum CharacterMenuPhases
	{
		SHOW_1 = 0,
		SHOW_2 = 1,
		SHOW_3 = 2,
		SHOW_4 = 3
	}
	public enum TutorialPhases
	{
		HIDDEN_OBJECTS = 0,
		HINT = 1,
		ZOOM_IN = 2,
		PAN = 3,
		ZOOM_OUT = 4,
		DEFAULT
	}

	public enum WorldPosition
	{
		World1 = 0,
		World2 = 1
	}
	public enum GalleryLevelsPosition
	{
		Level1 = 0,
		Level2,
		Level3,
		Level4,
		Level5,
		Level6,
		Level7,
		Level8,
		Level9,
		Level10
	}
}
