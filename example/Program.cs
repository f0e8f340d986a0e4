// The start: does the host's part, as Unity would: serves the forecast through the Dark Sky stand-in,
// loads the scene, runs the frames and prints the screen.
// dotnet run --project example -- [FORECAST.json] [Member=value ...]
using System;
using System.IO;
using UnityEngine;

string file = Path.Combine(AppContext.BaseDirectory, "forecast.json");
foreach (string arg in args)
    if (!arg.Contains('='))
        file = arg;
using DarkSkyServer server = new DarkSkyServer(File.ReadAllText(file));
Scene.Load(server.url);
Scene.Show();
Console.Write(Host.Screen());
