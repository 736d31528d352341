// Base of the tests: a fresh data folder, engine and game statics per test; the host's commands to drive the game.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public abstract class GameTest : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for every test, so each test gets its own data folder, deleted
    /// again in Dispose.
    /// </summary>
    readonly string dataDir = Directory.CreateTempSubdirectory("game-test-").FullName;
    readonly HostCommands host = new HostCommands();

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        Restart();
        // Cleared after Restart, so a test sees only the native calls made from its own start on.
        AndroidNativeFunctions.currentActivity.Calls.Clear();
    }

    // The game's static state as at the app's start, taken before any test (a type initializer runs only once).
    static readonly Type[] stateClasses = { typeof(GeneralSettings), typeof(Variables), typeof(AssetsController) };
    static (FieldInfo field, object value)[] pristine;

    /// <summary>
    /// Runs when the test assembly loads, ahead of all test code; reading the fields here runs the
    /// classes' type initializers.
    /// </summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void TakePristineStatics()
    {
        // readonly and const fields are left out because SetValue cannot write them back.
        pristine = stateClasses.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsInitOnly && !f.IsLiteral).Select(f => (f, Copy(f.GetValue(null)))).ToArray();
    }

    /// <summary>
    /// Arrays and string lists are copied both when saved and when restored, so a test that changes
    /// their items leaves the saved state alone. The copy is shallow: an array of arrays still
    /// shares its inner arrays, and other reference types are shared as they are.
    /// </summary>
    static object Copy(object v) { return v is Array a ? a.Clone() : v is List<string> l ? new List<string>(l) : v; }

    // The app's end and next start: objects, PlayerPrefs in memory (read back from their file) and the game's statics go.
    protected static void Restart()
    {
        // Statics are restored after the reset, so anything written to them while the reset tears
        // objects down is overwritten.
        PlayerLoop.Reset();
        foreach (var p in pristine) p.field.SetValue(null, Copy(p.value));
        GeneralSettings.serverURL = "file:///no-game-server/";   // not a content server the developer may have running
    }

    public void Dispose()
    {
        // Reset first, so this test's objects are gone before their data folder is deleted.
        PlayerLoop.Reset();
        try { Directory.Delete(dataDir, true); }
        catch (IOException) { }   // a file still being written by a download thread
    }

    // An app start at the menu, with these prefs saved before and the downloads from serverURL.
    protected void StartMenu(string serverURL, params (string key, object value)[] saved)
    {
        // A value that is not a float must be a boxed int; a long, a double or a string throws
        // InvalidCastException at the cast.
        foreach (var s in saved)
            if (s.value is float f) PlayerPrefs.SetFloat(s.key, f); else PlayerPrefs.SetInt(s.key, (int)s.value);
        // Saved to the file, as a previous run would have left them.
        PlayerPrefs.Save();
        GeneralSettings.serverURL = serverURL;
        Scenes.Register("Menu");
        Assert.Null(Scenes.Start("Menu"));
    }

    // Starts at a level scene as the host does, and runs until the words are listed.
    protected void StartLevel(string scene, int world = -1, int index = -1)
    {
        Scenes.Register(scene);
        Assert.Null(Scenes.Start(scene, world, index));
        Run("wait 1.5");
    }

    protected string Run(string command)
    {
        StringWriter output = new StringWriter();
        host.Execute(command, output);
        return output.ToString();
    }

    protected static GameControllerBaseClass Controller { get { return UnityEngine.Object.FindObjectOfType<GameControllerBaseClass>(); } }

    protected static GameObject Find(string name)
    {
        // First throws when no object has the name; when several share it, the first one returned
        // is used.
        return Resources.FindObjectsOfTypeAll<GameObject>().First(g => g.name == name);
    }

    // The words listed now (empty ones left out).
    protected static string[] Listed()
    {
        Items items = Controller.items;
        // Empty slots are dropped, so the result has fewer than three words once the list runs
        // short.
        return new[] { items.item1text.text, items.item2text.text, items.item3text.text }.Where(w => w != string.Empty).ToArray();
    }

    // Taps the hidden object of the first listed word; returns the bingo multiplier it shows.
    protected string FindListed()
    {
        // Throws when no word is listed.
        string word = Listed()[0];
        // Several objects may share a word; only one with an enabled Collider2D is tapped.
        GameObject hidden = Controller.hiddenObjectsInThisGame.First(h => h.GetComponent<HiddenObject>().translatedWord == word && h.GetComponent<Collider2D>().enabled);
        // A tap that works prints nothing, so any output fails the test here.
        Assert.Equal(string.Empty, Run("tap " + hidden.name));
        return Controller.bingos.bingoMultiplierText.text;
    }

    protected static bool MenuOpen(string name)
    {
        // False when the object or any of its parents is inactive.
        return Find(name).activeInHierarchy;
    }
}
