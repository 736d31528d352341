// The host (the Unity player's part): dotnet run --project example [-- "SCENE" [WORLD INDEX]]
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        int world = -1, index = -1;
        if (args.Length == 2 || args.Length > 3 || args.Length == 3 && (!int.TryParse(args[1], out world) || !int.TryParse(args[2], out index)))
        {
            Console.Error.WriteLine("usage: dotnet run --project example [-- \"SCENE\" [WORLD INDEX]]");
            return 2;
        }
        string scene = args.Length > 0 ? args[0] : "Menu";
        Scenes.Register(scene);
        string error = Scenes.Start(scene, world, index);
        if (error != null)
        {
            Console.Error.WriteLine(error);
            return 1;
        }

        HostCommands host = new HostCommands { RealTime = true };
        string line;
        while (!host.Quit && !PlayerLoop.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);   // a piped session reads as a transcript
            host.Execute(line, Console.Out);
        }
        PlayerPrefs.Save();   // Unity writes PlayerPrefs when the app quits
        return 0;
    }
}
