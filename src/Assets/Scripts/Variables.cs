//promenljive stanja igre koje dele scene i skripte
public static class Variables
{
	public static string loadingSceneString = "Loading";

	// Game state
	public static bool startGame;
	public static bool pauseOn;
	public static bool penaltyPauseOn;
	public static bool starsInfoInHighScoreOn;
	public static bool isLoadingFromGame;
	public static bool firstRun = true;

	// Camera zoom
	public static bool isZoomedIn;
	public static bool isZooming;
	public static bool isMovingZoomedImage;
	public static bool isTablet;

	// Menus
	public static bool mainMenuOn;
	public static bool settingsOn;
	public static bool worldsOn;
	public static bool settingsWorlds;
	public static bool settingsLevels;
	public static bool isLevelImageLoaded;

	// Unlocked levels and worlds (1 = unlocked), read back by GeneralSettings.Load
	public static int[] isLevelUnlocked = { 1, 0, 0, 0, 0, 0, 0, 0, 0 };
	public static int[] isWorld2LevelUnlocked = { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
	public static int[] isWorldUnlocked = { 1, 0 };
	public static int isCharacterMenuShown1x;
	public static int isCharacterMenuShown2x;
	public static int isCharacterMenuShown3x;
}
