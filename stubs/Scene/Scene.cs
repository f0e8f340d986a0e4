// Stand-in for the Unity scene and its prefabs (engine content): the objects the scripts find by name
// or are wired to, the scripts' inspector settings, and the prefabs registered for Resources.Load.
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public static class Scene
{
    public static MenuUi m_MenuUi;
    public static DarkskySetJson m_DarkskySetJson;

    public static void Load(string url)
    {
        Host.Clear();
        GameObject canvas = new GameObject("Canvas");

        m_MenuUi = Add("Menu", canvas).AddComponent<MenuUi>();
        m_MenuUi.m_AudioMixer = new AudioMixer("Mixer");
        m_MenuUi.m_AudioMixer.SetFloat("MasterVol", 0);
        m_MenuUi.paused = new AudioMixerSnapshot { name = "paused", audioMixer = m_MenuUi.m_AudioMixer };
        m_MenuUi.unpaused = new AudioMixerSnapshot { name = "unpaused", audioMixer = m_MenuUi.m_AudioMixer };
        m_MenuUi.unpaused.TransitionTo(0);
        m_MenuUi.m_SliderVolume = Add<Slider>("Volume", m_MenuUi.gameObject);
        m_MenuUi.m_MuteToggle = Add<Toggle>("Mute", m_MenuUi.gameObject);
        m_MenuUi.m_FrButton = Add<Button>("Fr", m_MenuUi.gameObject);
        m_MenuUi.m_EnButton = Add<Button>("En", m_MenuUi.gameObject);
        m_MenuUi.m_LangDropdown = Add<Dropdown>("Lang", m_MenuUi.gameObject);
        m_MenuUi.m_UnitDropdown = Add<Dropdown>("Units", m_MenuUi.gameObject);

        m_DarkskySetJson = Add("Darksky", canvas).AddComponent<DarkskySetJson>();
        m_DarkskySetJson.m_MenuUi = m_MenuUi;
        m_DarkskySetJson.url = url;
        m_DarkskySetJson.key = "0123456789abcdef0123456789abcdef";
        m_DarkskySetJson.latitude = "48.8566";
        m_DarkskySetJson.longitude = "2.3522";
        m_MenuUi.m_DarkskySetJson = m_DarkskySetJson;

        Add("ciel", canvas);
        Add("sun", canvas);
        Add<Image>("moon", canvas);
        for (int i = 1; i <= 5; i++)
            Add<Image>("cloud" + i, canvas);
        Add("fog", canvas);
        Add<AudioSource>("light1", canvas);
        Add("light2", canvas);
        Add("light3", canvas);
        Add<Animator>("ImageAnimation", canvas);
        Add<AudioSource>("Ambiance", canvas);

        GameObject currently = Add<Image>("currently", canvas).gameObject;
        JsonToUi jsonToUi = currently.AddComponent<JsonToUi>();
        jsonToUi.m_DarkskySetJson = m_DarkskySetJson;
        jsonToUi.timezone = Add<Text>("timezone", currently);
        jsonToUi.summary = Add<Text>("summary", currently);
        jsonToUi.icon = Add<Image>("icon", currently);
        Add("details", currently);

        GameObject hourly = Add("hourly", canvas);
        Add<Text>("summary", hourly);
        Add("HourlyData", Add("List", hourly));
        Add("DailyData", Add("List", Add("daily", canvas)));
        Add<Text>("DailySummary", canvas);

        Prefab("PrefabDetails", "Icon", "Resultat", "Titre");
        Prefab("PrefabDetailseolienne", "TitreWindSpeed", "ResultatWindSpeed", "TitreWindGust", "ResultatWindGust");
        Prefab("PrefabDetailseTemperature", "temperature", "TitreApparentTemperature", "apparentTemperature");
        Prefab("PrefabDailyUI 1", "Date", "Icon", "temperatureMin", "temperatureMax");
        Prefab("PrefabHourlyUI", "Heure", "Icon", "temperature");
    }

    // the host's frames until the forecast read is on screen, 10 s at most
    public static void Show()
    {
        Stopwatch watch = Stopwatch.StartNew();
        // Unity runs frames without end; here they stop once no download is pending and lecture is
        // false, so a lecture left true keeps them going until the 10 s cap.
        do
        {
            Host.Frame();
            Thread.Sleep(10);
        }
        while ((Host.Busy || m_DarkskySetJson.lecture) && watch.Elapsed.TotalSeconds < 10);
    }

    static GameObject Add(string name, GameObject parent)
    {
        GameObject o = new GameObject(name);
        o.transform.SetParent(parent.transform);
        return o;
    }

    static T Add<T>(string name, GameObject parent) where T : Component, new()
    {
        return Add(name, parent).AddComponent<T>();
    }

    // a prefab whose children named Icon are Images, the others Texts
    static void Prefab(string name, params string[] children)
    {
        GameObject prefab = new GameObject(name);
        foreach (string child in children)
        {
            if (child == "Icon")
                Add<Image>(child, prefab);
            else
                Add<Text>(child, prefab);
        }
        Resources.Add("Prebab/" + name, prefab);
    }
}
