using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// starts the app as the example does, with nothing saved, on the stand-in's forecast as a test changed it
static class App
{
    public static JsonNode Forecast()
    {
        return JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "forecast.json")));
    }

    public static DarkSkyServer Load(JsonNode forecast = null)
    {
        // PlayerPrefs and the scene are static and shared by all tests, hence this reset and no
        // parallel runs.
        PlayerPrefs.DeleteAll();
        DarkSkyServer server = new DarkSkyServer((forecast ?? Forecast()).ToJsonString());
        Scene.Load(server.url);
        return server;
    }

    // what the screen shows of each active object whose path ends with path, texts without their quotes
    public static List<string> Shown(string path)
    {
        List<string> shown = new List<string>();
        foreach (string line in Host.Screen().Split('\n'))
        {
            // The path ends at the first ':'; the state after it is trimmed of spaces, then of a
            // text's quotes.
            int end = line.IndexOf(':');
            if (end >= 0 && line.Substring(0, end).EndsWith(path))
                shown.Add(line.Substring(end + 1).Trim().Trim('"'));
        }
        return shown;
    }
}
