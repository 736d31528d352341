// The host's commands: turns one typed line into touches, button presses, keys and frames, or prints the game's state.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class HostCommands
{
    public const string Usage = "usage: tap NAME | tap X Y | click NAME | key escape | pinch in|out | drag DX DY | wait SECONDS | show | prefs | quit";

    int logSeen;

    public bool Quit { get; private set; }

    // Frames of `wait` at the pace of a device (1/30 s of wall time each), as the interactive host runs them:
    // work the game does on threads of its own (unpacking a level) then takes the time it takes on a device.
    public bool RealTime { get; set; }

    // Runs one command line and writes what it prints (and new logged exceptions and errors) to output.
    public void Execute(string line, TextWriter output)
    {
        string[] parts = (line ?? string.Empty).Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        string command = parts.Length > 0 ? parts[0].ToLowerInvariant() : string.Empty;
        string rest = parts.Length > 1 ? parts[1].Trim() : string.Empty;
        float[] numbers = Numbers(rest);

        if (command.Length == 0) return;   // an empty line does nothing
        if (command == "tap" && numbers != null && numbers.Length == 2) Tap(new Vector3(numbers[0], numbers[1], 0f));
        else if (command == "tap" && rest.Length > 0) TapObject(rest, output);
        else if (command == "click" && rest.Length > 0) Click(rest, output);
        else if (command == "key" && rest.ToLowerInvariant() == "escape") { Input.SetKeyUp(KeyCode.Escape); PlayerLoop.RunFrame(); }
        else if (command == "pinch" && (rest == "in" || rest == "out")) Pinch(rest == "out");
        else if (command == "drag" && numbers != null && numbers.Length == 2) Drag(new Vector2(numbers[0], numbers[1]));
        else if (command == "wait" && numbers != null && numbers.Length == 1 && numbers[0] >= 0f) Wait(numbers[0]);
        else if (command == "show" && rest.Length == 0) { Show(output); return; }
        else if (command == "prefs" && rest.Length == 0) { Prefs(output); return; }
        else if (command == "quit" && rest.Length == 0) { Quit = true; return; }
        else { output.WriteLine(Usage); return; }
        PrintNewErrors(output);
    }

    void Wait(float seconds)
    {
        if (!RealTime) { PlayerLoop.RunFor(seconds); return; }
        System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        for (int frame = 1; frame <= Math.Round(seconds / PlayerLoop.FrameTime); frame++)
        {
            PlayerLoop.RunFrame();
            int ahead = (int)(frame * PlayerLoop.FrameTime * 1000 - clock.ElapsedMilliseconds);
            if (ahead > 0) System.Threading.Thread.Sleep(ahead);
        }
    }

    static float[] Numbers(string text)
    {
        string[] words = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        float[] numbers = new float[words.Length];
        for (int i = 0; i < words.Length; i++)
            if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i])) return null;
        return words.Length > 0 ? numbers : null;
    }

    // The first active object with that name (compared without surrounding spaces), else the hidden object
    // whose listed word it is (a word can differ from its object's name, e.g. "Cherry" for "Cherries").
    static GameObject FindActive(string name)
    {
        GameObject[] active = Resources.FindObjectsOfTypeAll<GameObject>().Where(g => g.activeInHierarchy).ToArray();
        return active.FirstOrDefault(g => g.name.Trim() == name)
            ?? active.FirstOrDefault(g => g.GetComponent<HiddenObject>() != null && g.GetComponent<HiddenObject>().translatedWord == name);
    }

    // A tap: one frame with one touch ending at the point and the mouse there.
    static void Tap(Vector3 point)
    {
        Input.SetMousePosition(point);
        Input.SetMouseButton(0, false, false, true);
        Input.SetTouches(new Touch { fingerId = 0, position = point, phase = TouchPhase.Ended });
        PlayerLoop.RunFrame();
    }

    static void TapObject(string name, TextWriter output)
    {
        GameObject go = FindActive(name);
        Camera camera = Camera.main;
        if (go == null) { output.WriteLine("no active object named \"" + name + "\""); return; }
        if (camera == null) { output.WriteLine("no main camera"); return; }
        Vector3 screen = camera.WorldToScreenPoint(go.transform.position);
        Tap(new Vector3(screen.x, screen.y, 0f));
    }

    static void Click(string name, TextWriter output)
    {
        GameObject go = Resources.FindObjectsOfTypeAll<GameObject>()
            .FirstOrDefault(g => g.activeInHierarchy && g.name.Trim() == name && g.GetComponent<Button>() != null);
        if (go == null) output.WriteLine("no active button named \"" + name + "\"");
        else if (!go.GetComponent<Button>().Press()) output.WriteLine(name + " is not interactable");
        PlayerLoop.RunFrame();
    }

    // Two fingers moving apart (out) or together (in) around the screen's centre, then lifted.
    static void Pinch(bool apart)
    {
        Vector2 centre = new Vector2(Screen.width / 2f, Screen.height / 2f);
        float step = apart ? 40f : -40f, distance = apart ? 100f : 300f;
        for (int i = 0; i < 5; i++)
        {
            distance += step;
            Input.SetTouches(Finger(0, centre - new Vector2(distance, 0f), new Vector2(-step, 0f), TouchPhase.Moved),
                             Finger(1, centre + new Vector2(distance, 0f), new Vector2(step, 0f), TouchPhase.Moved));
            PlayerLoop.RunFrame();
        }
        Input.SetTouches(Finger(0, centre - new Vector2(distance, 0f), Vector2.zero, TouchPhase.Ended),
                         Finger(1, centre + new Vector2(distance, 0f), Vector2.zero, TouchPhase.Ended));
        PlayerLoop.RunFrame();
        PlayerLoop.RunFrame();
    }

    // One finger from the screen's centre moved by (dx, dy) pixels in 5 steps, the mouse button held along.
    static void Drag(Vector2 by)
    {
        Vector2 point = new Vector2(Screen.width / 2f, Screen.height / 2f), step = by / 5f;
        Input.SetMousePosition(point);
        Input.SetMouseButton(0, true, true, false);
        Input.SetTouches(Finger(0, point, Vector2.zero, TouchPhase.Began));
        PlayerLoop.RunFrame();
        for (int i = 0; i < 5; i++)
        {
            point += step;
            Input.SetMousePosition(point);
            Input.SetMouseButton(0, false, true, false);
            Input.SetTouches(Finger(0, point, step, TouchPhase.Moved));
            PlayerLoop.RunFrame();
        }
        Input.SetMouseButton(0, false, false, true);
        Input.SetTouches(Finger(0, point, Vector2.zero, TouchPhase.Ended));
        PlayerLoop.RunFrame();
        PlayerLoop.RunFrame();
    }

    static Touch Finger(int id, Vector2 position, Vector2 delta, TouchPhase phase)
    {
        return new Touch { fingerId = id, position = position, deltaPosition = delta, phase = phase };
    }

    static void Show(TextWriter output)
    {
        output.WriteLine("scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        output.WriteLine("menus: " + string.Join(" ", UnityEngine.Object.FindObjectsOfType<Menu>().Select(m => m.name)));
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
            if (!string.IsNullOrEmpty(text.text)) output.WriteLine(text.name + ": " + text.text.Replace("\n", " "));
    }

    static void Prefs(TextWriter output)
    {
        foreach (var pref in PlayerPrefs.All())
            output.WriteLine(pref.Key + " = " + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
    }

    // Logged exceptions and errors since the last command.
    void PrintNewErrors(TextWriter output)
    {
        var log = PlayerLoop.Log;
        if (logSeen > log.Count) logSeen = 0;
        foreach (string line in log.Skip(logSeen))
            if (line.StartsWith("exception") || line.StartsWith("error")) output.WriteLine(line);
        logSeen = log.Count;
    }
}
