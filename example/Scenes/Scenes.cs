// The scene registry of the host and the tests, and the start at a first scene.
using UnityEngine;

public static class Scenes
{
    // Registers every scene builder. World 2 levels load from their downloaded bundle, except the
    // level the host starts at: that one counts as downloaded (the Loading scene is not run before it).
    public static void Register(string startScene)
    {
        PlayerLoop.RegisterScene("Menu", MenuScene.Build);
        PlayerLoop.RegisterScene("Loading", LoadingScene.Build);
        PlayerLoop.RegisterScene("Tutorial", TutorialScene.Build);
        for (int n = 1; n <= 10; n++)
        {
            int level = n;
            string name = "Level " + n;
            PlayerLoop.RegisterScene(name, () => LevelScene.Build(level), n >= 6 && name != startScene);
        }
    }

    // The level scene a world and level index play (the second index of a pair is its time attack).
    public static string LevelSceneName(int world, int index)
    {
        return world == 0 ? "Level " + ((index + 1) / 2 + 1) : "Level " + (index / 2 + 6);
    }

    // Loads the first scene; for a level, first what the menu has done by then: settings read at the app's
    // start, the tutorial done (it comes before any level), and world and level index set as LoadLevel/
    // LoadLevelWorldTwo set them (world and index < 0: the level's first index). Returns an error or null.
    public static string Start(string scene, int world = -1, int index = -1)
    {
        int n;
        if (scene.StartsWith("Level ") && int.TryParse(scene.Substring(6), out n) && n >= 1 && n <= 10)
        {
            if (world < 0 || index < 0)
            {
                world = n <= 5 ? 0 : 1;
                index = n == 1 ? 0 : n <= 5 ? 2 * n - 3 : 2 * (n - 6);
            }
            if (world > 1 || index > (world == 0 ? 8 : 9) || LevelSceneName(world, index) != scene)
                return scene + " is not played by world " + world + " index " + index;

            if (!GeneralSettings.settingsLoaded) GeneralSettings.Load();
            if (GeneralSettings.isTutorial == 0) GeneralSettings.isTutorial = 1;
            GeneralSettings.currentWorld = world;
            if (world == 0)
            {
                if (GeneralSettings.currentLevel != index) GeneralSettings.keysToRepeat.Clear();
                GeneralSettings.currentLevel = index;
            }
            else
            {
                if (GeneralSettings.world2CurrentLevel != index) GeneralSettings.keysToRepeatWorldTwo.Clear();
                GeneralSettings.world2CurrentLevel = index;
            }
        }
        try { PlayerLoop.LoadScene(scene); }
        catch (System.InvalidOperationException e) { return e.Message; }
        return null;
    }
}
