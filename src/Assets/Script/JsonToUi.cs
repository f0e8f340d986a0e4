/*
 * Defines serializable classes shaped like a weather JSON response, and a MonoBehaviour that turns
 * a loaded MeteoData into scene UI, sound and effects. The response holds location, current
 * conditions, and minute, hour and day series of Datum records. JsonToUi checks
 * m_DarkskySetJson.lecture every frame. When it is set, StartJsonToUi clears it and runs GetJson,
 * GetJsonHourly and GetJsonDaily in that order. GetJson first calls GestionDay to choose day or
 * night visuals from the daily entry that covers the current time. It then sets ambience, the
 * weather animation and the detail rows, with labels chosen from MenuUi.Units and MenuUi.Lang.
 * Most scene objects are found by name and most assets are loaded by Resources path.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
/// <summary>
/// Root of the parsed response. The public field names act as the JSON keys that a name-matching
/// serializer fills, so renaming a field breaks loading.
/// </summary>
[System.Serializable]
public class MeteoData
{
    public float latitude;
    public float longitude;
    public string timezone;
    public Currently currently;
    public Minutely minutely;
    public Hourly hourly;
    public Daily daily;
    public Flags flags;
    public int offset;
    public MeteoData(float latitude, float longitude, string timezone, Currently currently, Minutely minutely, Hourly hourly, Daily daily, Flags flags, int offset)
    {
        this.latitude = latitude;
        this.longitude = longitude;
        this.timezone = timezone;
        this.currently = currently;
        this.minutely = minutely;
        this.hourly = hourly;
        this.daily = daily;
        this.flags = flags;
        this.offset = offset;
    }
}
[System.Serializable]
public class Currently
{
    /// <summary>
    /// Unix time in seconds, held in an int. It is turned into a date by ConvertFromUnixTimestamp
    /// and compared directly against the daily entries' times in GestionDay.
    /// </summary>
    public int time;
    public string summary;
    public string icon;
    public float precipIntensity;
    public float precipProbability;
    public string precipType;
    public float temperature;
    public float apparentTemperature;
    public float dewPoint;
    /// <summary>
    /// A fraction from 0 to 1. GetJson multiplies it by 100 for display, so 0.63 is shown as "63
    /// %".
    /// </summary>
    public float humidity;
    public float pressure;
    public float windSpeed;
    public float windGust;
    public int windBearing;
    public float cloudCover;
    public int uvIndex;
    public float visibility;
    public float ozone;
}
/// <summary>
/// Minutely, Hourly and Daily have the same shape. Each one is a summary, an icon and a list of
/// Datum.
/// </summary>
[System.Serializable]
public class Minutely
{
    public string summary;
    public string icon;
    public List<Datum> data;
}
[System.Serializable]
public class Hourly
{
    public string summary;
    public string icon;
    public List<Datum> data;
}
[System.Serializable]
public class Daily
{
    public string summary;
    public string icon;
    public List<Datum> data;
}
[System.Serializable]
public class Flags
{
    public List<string> sources;
    public string nearest_station;
    public string units;
}
/// <summary>
/// One record type covers the minute, hour and day series. Fields that a given series does not send
/// keep their default of 0 or null.
/// </summary>
[System.Serializable]
public class Datum
{
    public int time;
    public string summary;
    public string icon;
    /// <summary>
    /// Only daily entries use these. GestionDay compares them, with both bounds inclusive, against
    /// currently.time to decide between day and night.
    /// </summary>
    public int sunriseTime;
    public int sunsetTime;
    /// <summary>
    /// GestionDay rounds this to one decimal to build the moon sprite path, so 0.47 becomes
    /// "Moon/0.5".
    /// </summary>
    public float moonPhase;
    public float precipIntensity;
    public float precipIntensityMax;
    public int precipIntensityMaxTime;
    public float precipProbability;
    public string precipType;
    public float temperatureHigh;
    public int temperatureHighTime;
    public float temperatureLow;
    public int temperatureLowTime;
    public float apparentTemperatureHigh;
    public int apparentTemperatureHighTime;
    public float apparentTemperatureLow;
    public int apparentTemperatureLowTime;
    public float dewPoint;
    public float humidity;
    public float pressure;
    public float windSpeed;
    public float windGust;
    public int windGustTime;
    public int windBearing;
    /// <summary>
    /// GestionDay uses this from 0 to 1 as the alpha of the five cloud images.
    /// </summary>
    public float cloudCover;
    public int uvIndex;
    public int uvIndexTime;
    public float visibility;
    public float ozone;
    /// <summary>
    /// GetJsonDaily rounds temperatureMin and temperatureMax for the daily rows.
    /// </summary>
    public float temperatureMin;
    public int temperatureMinTime;
    public float temperatureMax;
    public int temperatureMaxTime;
    public float apparentTemperatureMin;
    public int apparentTemperatureMinTime;
    public float apparentTemperatureMax;
    public int apparentTemperatureMaxTime;
    public float precipAccumulation;
    public float temperature;
}
public class JsonToUi : MonoBehaviour
{
    /// <summary>
    /// Provides the parsed m_MeteoData, the lecture flag, the m_MenuUi settings and
    /// ConvertFromUnixTimestamp. Every method below reads through it.
    /// </summary>
    public DarkskySetJson m_DarkskySetJson;
    public Text timezone;
    public Text summary;
    public Image icon;
    /// <summary>
    /// Written by GestionDay as day.day or day.night. This class never reads it.
    /// </summary>
    public day m_Day;
    /// <summary>
    /// GameObject.Find only returns active objects, so fog, the lights, sun, moon and ciel must be
    /// active when Start runs, even though GestionDay may later deactivate them.
    /// </summary>
    GameObject m_fog;
    GameObject m_light1;
    GameObject m_light2;
    GameObject m_light3;
    GameObject m_sun;
    GameObject m_moon;
    GameObject m_ciel;
    // Start is called before the first frame update
    void Start()
    {
        m_fog = GameObject.Find("fog");
        m_light1 = GameObject.Find("light1");
        m_light2 = GameObject.Find("light2");
        m_light3 = GameObject.Find("light3");
        m_sun = GameObject.Find("sun");
        m_moon = GameObject.Find("moon");
        m_ciel = GameObject.Find("ciel");

    }
    // Update is called once per frame
    void Update()
    {
        // Polls a flag that is set outside this class. StartJsonToUi clears it, so each load is
        // drawn once.
        if (m_DarkskySetJson.lecture)
        {
            StartJsonToUi();
        }
    }
    public void StartJsonToUi()
    {
        // The flag is cleared before any work. If a later step throws, the frame loop does not
        // retry the same data every frame.
        m_DarkskySetJson.lecture = false;
        // GetJson runs GestionDay first, so the day or night state is set before the hourly and
        // daily lists are filled.
        GetJson();
        GetJsonHourly();
        GetJsonDaily();
    }

    /// <summary>
    /// Creates one detail row under "details". It uses name both as the icon path "Icons/"+name and
    /// as the title key for convertionLang. This class only adds rows and never removes them.
    /// </summary>
    void AddPrefabDetails(string name , string valu)
    {                
        GameObject a = Instantiate(Resources.Load<GameObject>("Prebab/PrefabDetails"),
            Vector3.zero, Quaternion.identity);
        a.transform.SetParent(GameObject.Find("details").transform);     
        // SetParent keeps world scale by default, so the local scale would change under a scaled
        // canvas. Resetting it to 1 makes the row match its layout.
        a.transform.localScale = new Vector3(1, 1, 1);
        a.transform.Find("Icon").GetComponent<Image>().sprite =
        Resources.Load<Sprite>("Icons/"+ name );

        // A null or empty precipType still produces "precip-". In that case the row keeps its icon
        // but shows no title and no value.
        if (name == "precip-")
        {
            a.transform.Find("Resultat").GetComponent<Text>().text = null;
            a.transform.Find("Titre").GetComponent<Text>().text = null;
        }
        else
        {
            a.transform.Find("Resultat").GetComponent<Text>().text = valu;
            a.transform.Find("Titre").GetComponent<Text>().text = convertionLang(name);
        }
        // Only logs a missing icon. The row is still created, with a null sprite.
        if(Resources.Load<Sprite>("Icons/" + name) == null)
        {
            Debug.Log("Erreu: " + name);
        }

    }


    /// <summary>
    /// Builds the wind row. Its titles are the localized "Speed" and "Gust" followed by a colon,
    /// and the values come already formatted with units.
    /// </summary>
    void AddPrefabDetailsWind(string WindSpeed, string WindGust)
    {
        GameObject a = Instantiate(Resources.Load<GameObject>("Prebab/PrefabDetailseolienne"),
            Vector3.zero, Quaternion.identity);
        a.transform.SetParent(GameObject.Find("details").transform);
        a.transform.localScale = new Vector3(1, 1, 1);

        a.transform.Find("TitreWindSpeed").GetComponent<Text>().text = convertionLang("Speed")+":";
        a.transform.Find("ResultatWindSpeed").GetComponent<Text>().text = WindSpeed;

        a.transform.Find("TitreWindGust").GetComponent<Text>().text = convertionLang("Gust")+":";
        a.transform.Find("ResultatWindGust").GetComponent<Text>().text = WindGust;
    }

    /// <summary>
    /// Builds the temperature row. Only the apparent temperature gets a localized title.
    /// </summary>
    void AddPrefabDetailsTemperature(string temperature, string apparentTemperature)
    {
        GameObject a = Instantiate(Resources.Load<GameObject>("Prebab/PrefabDetailseTemperature"),
            Vector3.zero, Quaternion.identity);
        a.transform.SetParent(GameObject.Find("details").transform);
        a.transform.localScale = new Vector3(1, 1, 1);

        a.transform.Find("temperature").GetComponent<Text>().text = temperature;

        a.transform.Find("TitreApparentTemperature").GetComponent<Text>().text = convertionLang("Apparent")+":";
        a.transform.Find("apparentTemperature").GetComponent<Text>().text = apparentTemperature;
                
    }

    /// <summary>
    /// Adds one row per daily entry under daily/List/DailyData. Each row shows a weekday, the icon
    /// sprite from "weather-icons/"+icon, and the rounded minimum and maximum temperatures.
    /// </summary>
    void GetJsonDaily()
    {
        GameObject.Find("DailySummary").GetComponent<Text>().text = m_DarkskySetJson.m_MeteoData.daily.summary;
        foreach (Datum daily in m_DarkskySetJson.m_MeteoData.daily.data)
        {
            GameObject a = Instantiate(Resources.Load<GameObject>("Prebab/PrefabDailyUI 1"), Vector3.zero, Quaternion.identity);
            a.transform.SetParent(GameObject.Find("daily").transform.Find("List").transform.Find("DailyData").transform);
            // "dddd" gives the weekday name in the current culture. convertionLang only matches
            // English names, so the French labels depend on that culture producing "Monday" and so
            // on.
            a.transform.Find("Date").GetComponent<Text>().text = convertionLang(m_DarkskySetJson.ConvertFromUnixTimestamp(daily.time).ToString("dddd"));
            a.transform.Find("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("weather-icons/" + daily.icon);
            // Math.Round defaults to rounding half to even, so 20.5 becomes 20 and 21.5 becomes
            // 22.
            a.transform.Find("temperatureMin").GetComponent<Text>().text = Math.Round(daily.temperatureMin, 0) + " °";
            a.transform.Find("temperatureMax").GetComponent<Text>().text = Math.Round(daily.temperatureMax, 0) + " °";
            a.transform.localScale = new Vector3(1, 1, 1);
        }

    }

    /// <summary>
    /// Adds one row per hourly entry under hourly/List/HourlyData. It shows the 24-hour time
    /// "HH:mm", the icon and the rounded temperature.
    /// </summary>
    void GetJsonHourly()
    {

        GameObject.Find("hourly").transform.Find("summary").GetComponent<Text>().text = m_DarkskySetJson.m_MeteoData.hourly.summary;
        foreach (Datum hourly in m_DarkskySetJson.m_MeteoData.hourly.data)
        {
            GameObject a = Instantiate(Resources.Load<GameObject>("Prebab/PrefabHourlyUI"), Vector3.zero, Quaternion.identity);
            a.transform.SetParent(GameObject.Find("hourly").transform.Find("List").transform.Find("HourlyData").transform);
            a.transform.Find("Heure").GetComponent<Text>().text = m_DarkskySetJson.ConvertFromUnixTimestamp(hourly.time).ToString("HH:mm");
            a.transform.Find("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("weather-icons/" + hourly.icon);
            a.transform.Find("temperature").GetComponent<Text>().text = Math.Round(FahrenheitToCelsius(hourly.temperature), 0) + " °";
            a.transform.localScale = new Vector3(1, 1, 1);
        }
    }

    /// <summary>
    /// Fills the current-conditions panel. The two unit branches add the same rows in the same
    /// order and differ only in date order and unit suffixes.
    /// </summary>
    void GetJson()
    {
        GestionDay();
        timezone.text = m_DarkskySetJson.m_MeteoData.timezone;
        summary.text= m_DarkskySetJson.m_MeteoData.currently.summary + "";
        Ambiance(m_DarkskySetJson.m_MeteoData.currently.icon);
        ImageAnimation(m_DarkskySetJson.m_MeteoData.currently.icon);
        // The Units getter only ever returns "si" or "us", so every other setting takes the else
        // branch.
        if (m_DarkskySetJson.m_MenuUi.Units == "si")
		{
            // In a .NET custom format, "/" is the culture's date separator. The visible separator
            // can therefore differ from a slash.
            AddPrefabDetails("date", m_DarkskySetJson.ConvertFromUnixTimestamp(m_DarkskySetJson.m_MeteoData.currently.time).ToString("dd/MM/yyyy"));
            AddPrefabDetails("hour", m_DarkskySetJson.ConvertFromUnixTimestamp(m_DarkskySetJson.m_MeteoData.currently.time).ToString("HH:mm"));
            AddPrefabDetails("pressure", Math.Round(m_DarkskySetJson.m_MeteoData.currently.pressure, 0) + " pa");
            AddPrefabDetails("humidity", Math.Round(m_DarkskySetJson.m_MeteoData.currently.humidity * 100) + " %");
            AddPrefabDetails("precipIntensity", Math.Round(ConvertInchesToMillimeters(m_DarkskySetJson.m_MeteoData.currently.precipIntensity)) + " mm/h");
            AddPrefabDetails("visibility", ConvertionMphKmh(m_DarkskySetJson.m_MeteoData.currently.visibility) + " km");
            AddPrefabDetailsWind(Math.Round(ConvertionMphKmh(m_DarkskySetJson.m_MeteoData.currently.windSpeed)) + " m/sec", Math.Round(ConvertionMphKmh(m_DarkskySetJson.m_MeteoData.currently.windGust)) + " m/sec");
            AddPrefabDetails("UV Index", m_DarkskySetJson.m_MeteoData.currently.uvIndex + "");
            // The key is "precip-" plus precipType, for example "precip-rain". It picks the icon
            // and maps to the "Probability" title. This percentage is not rounded, unlike
            // humidity.
            AddPrefabDetails("precip-" + m_DarkskySetJson.m_MeteoData.currently.precipType, (m_DarkskySetJson.m_MeteoData.currently.precipProbability * 100) + " %");
            AddPrefabDetailsTemperature(Math.Round(FahrenheitToCelsius(m_DarkskySetJson.m_MeteoData.currently.temperature), 0) + " °C", Math.Round(FahrenheitToCelsius(m_DarkskySetJson.m_MeteoData.currently.apparentTemperature),0) + " °C");
        }
        else
        {
            AddPrefabDetails("date", m_DarkskySetJson.ConvertFromUnixTimestamp(m_DarkskySetJson.m_MeteoData.currently.time).ToString("yyyy/MM/dd"));
            AddPrefabDetails("hour", m_DarkskySetJson.ConvertFromUnixTimestamp(m_DarkskySetJson.m_MeteoData.currently.time).ToString("HH:mm"));
            AddPrefabDetails("pressure", Math.Round(m_DarkskySetJson.m_MeteoData.currently.pressure, 0) + " mb");
            AddPrefabDetails("humidity", Math.Round(m_DarkskySetJson.m_MeteoData.currently.humidity * 100) + " %");
            AddPrefabDetails("precipIntensity", Math.Round(ConvertInchesToMillimeters(m_DarkskySetJson.m_MeteoData.currently.precipIntensity)) + " i/h");
            AddPrefabDetails("visibility", ConvertionMphKmh(m_DarkskySetJson.m_MeteoData.currently.visibility) + " mp");
            AddPrefabDetailsWind(Math.Round(ConvertionMphKmh(m_DarkskySetJson.m_MeteoData.currently.windSpeed)) + " mp/h", Math.Round(ConvertionMphKmh(m_DarkskySetJson.m_MeteoData.currently.windGust)) + " mp/h");
            AddPrefabDetails("UV Index", m_DarkskySetJson.m_MeteoData.currently.uvIndex + "");
            AddPrefabDetails("precip-" + m_DarkskySetJson.m_MeteoData.currently.precipType, (m_DarkskySetJson.m_MeteoData.currently.precipProbability * 100) + " %");
            AddPrefabDetailsTemperature(Math.Round(FahrenheitToCelsius(m_DarkskySetJson.m_MeteoData.currently.temperature), 0) + " °F", Math.Round(FahrenheitToCelsius(m_DarkskySetJson.m_MeteoData.currently.apparentTemperature), 0) + " °F");
        }

    }
    float ConvertionMphKmh(float s)
    {        
        return s;
    }

    /// <summary>
    /// Maps keys and English day names to display text. Only Lang "fr" has a full table. Any other
    /// language only renames the precip- keys to "Probability". Unmatched strings come back
    /// unchanged, so "pressure" stays "pressure" in English and becomes "Pression" in French.
    /// </summary>
    string convertionLang(string s)
    {
        if (m_DarkskySetJson.m_MenuUi.Lang == "fr")
        {
            if (s == "rain")
            {
                s = "Pluie";
            }
            if (s == "snow")
            {
                s = "Neige";
            }
            if (s == "sleet")
            {
                s = "Neige fondue";
            }
            if (s == "Monday")
            {
                s = "Lundi";
            }
            if (s == "Tuesday")
            {
                s = "Mardi";
            }
            if (s == "Wednesday")
            {
                s = "Mercredi";
            }
            if (s == "Thursday")
            {
                s = "Jeudi";
            }
            if (s == "Friday")
            {
                s = "Vendredi";
            }
            if (s == "Saturday")
            {
                s = "samedi";
            }
            if (s == "Sunday")
            {
                s = "dimanche";
            }
            if (s == "pressure")
            {
                s = "Pression";
            }
            if (s == "humidity")
            {
                s = "Humidité";
            }
            if (s == "precipIntensity")
            {
                s = "Précipitations";
            }
            if (s == "visibility")
            {
                s = "Visibilité";
            }
            if (s == "precipIntensity")
            {
                s = "Précipitations";
            }
            if (s == "Speed")
            {
                s = "Vitesse";
            }
            if (s == "Gust")
            {
                s = "Rafale";
            }
            // All precipitation types, and the empty type, share one title. The type is shown only
            // through the icon.
            if (s == "precip-rain" || s == "precip-snow" || s == "precip-sleet" || s == "precip-")
            {
                s = "Probabilité";
            }

            if (s == "Apparent")
            {
                s = "Ressentie";
            }
            if (s == "wind")
            {
                s = "Vent";
            }
            if (s == "fog")
            {
                s = "Brouillard";
            }
            if (s == "cloudy")
            {
                s = "Nuageux";
            }
            if (s == "UV Index")
            {
                s = "Indice UV";
            }
            if (s == "hour")
            {
                s = "Deure";
            }
            if (s == "date")
            {
                s = "Date";
            }
        }
        else
        {
            if (s == "precip-rain" || s == "precip-snow" || s == "precip-sleet" || s == "precip-")
            {
                s = "Probability";
            }
        }

        
        return s;
    }

    float ConvertInchesToMillimeters(float f)
    {
        return f;
    }

    /// <summary>
    /// Swaps the clip on the "Ambiance" AudioSource to "sounds/"+icon. Calling Stop first means
    /// each load restarts the sound from the beginning, even when the icon has not changed.
    /// </summary>
    void Ambiance(string name)
    {
        Debug.Log("Ambiance: " + name);
        AudioClip audioClip = Resources.Load<AudioClip>("sounds/" + name );
        AudioSource audioSource = GameObject.Find("Ambiance").GetComponent<AudioSource>();
        audioSource.Stop();
        audioSource.clip = audioClip;
        audioSource.Play();

    }

    /// <summary>
    /// Both bools are cleared first, so moving from rain to snow never leaves both set. "rain" and
    /// "tstorms" turn on rain, "snow" and "flurries" turn on snow, and any other icon leaves both
    /// off.
    /// </summary>
    void ImageAnimation(string name)
    {
        Animator animator = GameObject.Find("ImageAnimation").GetComponent<Animator>();
        animator.SetBool("snow", false);
        animator.SetBool("rain", false);
        if (name == "rain" || name == "tstorms")
        {
            animator.SetBool("rain",true);
        }
        else if(name == "snow" || name == "flurries")
        {
            animator.SetBool("snow", true);

        }
    }

    /// <summary>
    /// Finds the first daily entry that starts after currently.time and treats the entry before it
    /// as today. For example, with daily times 1000, 2000 and 3000 and a current time of 1500, j is
    /// 1 and l is 0. If no entry starts later, the loop changes nothing.
    /// </summary>
    void GestionDay()
    {
        int l = 0;
       for(int j =0; j< m_DarkskySetJson.m_MeteoData.daily.data.Count; j++)
        {
            if (m_DarkskySetJson.m_MeteoData.daily.data[j].time > m_DarkskySetJson.m_MeteoData.currently.time)
            {
                l = j-1;
                // Day needs sunrise ≤ now ≤ sunset. A time before sunrise falls into the outer
                // else and a time after sunset into the inner else, and both show the same night
                // setup.
                if (m_DarkskySetJson.m_MeteoData.daily.data[l].sunriseTime <= m_DarkskySetJson.m_MeteoData.currently.time )
                {
                    if (m_DarkskySetJson.m_MeteoData.daily.data[l].sunsetTime >= m_DarkskySetJson.m_MeteoData.currently.time)
                    {
                        m_Day = day.day;
                        m_sun.SetActive(true);
                        m_moon.SetActive(false);
                        m_ciel.SetActive(false);
                        // Color32 takes bytes, so an alpha of 181 is about 71% opacity (181/255).
                        GameObject.Find("currently").GetComponent<Image>().color = new Color32(18, 80, 153, 181);

                        Debug.Log("il fais jour");
                      
                    }
                    else
                    {
                        m_sun.SetActive(false);
                        // The moon sprite is chosen by phase rounded to one decimal, for example
                        // 0.25 gives "Moon/0.3".
                        m_moon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Moon/"+Math.Round(m_DarkskySetJson.m_MeteoData.daily.data[l].moonPhase,1) );
                        m_moon.SetActive(true);
                        m_ciel.SetActive(true);
                        GameObject.Find("currently").GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                        m_Day = day.night;
                     
                        Debug.Log("il fais nuit");
                    }
                }else
				{
                    m_sun.SetActive(false);
                    m_moon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Moon/" + Math.Round(m_DarkskySetJson.m_MeteoData.daily.data[l].moonPhase, 1));
                    m_moon.SetActive(true);
                    m_ciel.SetActive(true);
                    GameObject.Find("currently").GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                    m_Day = day.night;
                 
                    Debug.Log("il fais nuit");
                }

                // RGB is read from cloud1 only and written to all five clouds, so cloud2 to cloud5
                // take cloud1's tint. Only the alpha comes from cloudCover, so 0.4 gives 40%
                // opacity.
                Color color = GameObject.Find("cloud1").GetComponent<Image>().color;
                color = new Color(color.r, color.g, color.b, m_DarkskySetJson.m_MeteoData.daily.data[l].cloudCover);
                GameObject.Find("cloud1").GetComponent<Image>().color = color;
                GameObject.Find("cloud2").GetComponent<Image>().color = color;
                GameObject.Find("cloud3").GetComponent<Image>().color = color;
                GameObject.Find("cloud4").GetComponent<Image>().color = color;
                GameObject.Find("cloud5").GetComponent<Image>().color = color;

                // Only the exact icon "thunderstorm" turns on the three lights and plays light1's
                // sound. Any other icon turns all three off.
                if (m_DarkskySetJson.m_MeteoData.currently.icon == "thunderstorm")
                {
                    m_light1.SetActive(true);
                    m_light1.GetComponent<AudioSource>().Play();
                    m_light2.SetActive(true);
                    m_light3.SetActive(true);
                }
                else
                {
                    m_light1.SetActive(false);
                    m_light2.SetActive(false);
                    m_light3.SetActive(false);
                }
                if (m_DarkskySetJson.m_MeteoData.currently.icon == "fog")
                {
                    m_fog.SetActive(true);
                }
                else
                {
                    m_fog.SetActive(false);
                }
                // Stops after the first later entry, so only one day's data drives the scene.
                break;
            }
        }
    }

    void AnimSun()
    {
       
    }

    float FahrenheitToCelsius(float f)
    {
        return f;
    }
}
