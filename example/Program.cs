// The start: does the host's part, as Unity would: serves the forecast through the Dark Sky stand-in,
// loads the scene, runs the frames and prints the screen. Each Member=value is then applied to MenuUi
// as its menu control would, and the app starts again with PlayerPrefs kept.
// dotnet run --project example -- [FORECAST.json] [Member=value ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

string file = Path.Combine(AppContext.BaseDirectory, "forecast.json");
List<string[]> settings = new List<string[]>();
foreach (string arg in args)
{
    // An argument with '=' is a setting; splitting at the first '=' only keeps any later '=' in
    // the value.
    if (arg.Contains('='))
        settings.Add(arg.Split('=', 2));
    else
        file = arg;
}
using DarkSkyServer server = new DarkSkyServer(File.ReadAllText(file));
Scene.Load(server.url);
Scene.Show();
Console.Write(Host.Screen());
if (settings.Count == 0)
    return;
foreach (string[] setting in settings)
{
    MethodInfo method = typeof(MenuUi).GetMethod(setting[0]);
    PropertyInfo property = typeof(MenuUi).GetProperty(setting[0]);
    // A member that is a public method gets the value converted to its first parameter's type; any
    // other name is taken as a property.
    if (method != null)
        method.Invoke(Scene.m_MenuUi, new[] { Convert.ChangeType(setting[1], method.GetParameters()[0].ParameterType) });
    else
        property.SetValue(Scene.m_MenuUi, Convert.ChangeType(setting[1], property.PropertyType));
}
Console.WriteLine();
// The same server and url are used, and PlayerPrefs are not cleared, so the second start sees what
// the menu saved.
Scene.Load(server.url);
Scene.Show();
Console.Write(Host.Screen());
