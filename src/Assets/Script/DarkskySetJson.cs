/*
 * Downloads a forecast as JSON for the key, place and the menu's Lang and Units, parses it into
 * m_MeteoData and raises lecture once parsing succeeds; any failure is only logged and leaves both
 * unchanged. Times are turned into local clock times with the forecast's offset.
 */
using System;
using System.Net.Http;
using UnityEngine;
public class DarkskySetJson : MonoBehaviour
{
    static HttpClient client = new HttpClient();
    public MenuUi m_MenuUi;
    public string url = "https://api.darksky.net/forecast/";
    public string key;
    public string latitude;
    public string longitude;
    public MeteoData m_MeteoData;
    public bool lecture;

    public async void LoadInfoDarksky(bool b)
    {
        try
        {
            // With the scene's settings this requests
            // /forecast/KEY/48.8566,2.3522?lang=en&units=us.
            string json = await client.GetStringAsync(url + key + "/" + latitude + "," + longitude + "?lang=" + m_MenuUi.Lang + "&units=" + m_MenuUi.Units);
            m_MeteoData = JsonUtility.FromJson<MeteoData>(json);
            lecture = true;
        }
        catch (Exception e)
        {
            Debug.Log("Darksky: " + e.Message);
        }
    }

    public DateTime ConvertFromUnixTimestamp(int timestamp)
    {
        // Needs m_MeteoData loaded, as the offset is read from it; for example, timestamp 3600
        // with offset 1 gives 1970-01-01 02:00.
        return new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(timestamp).AddHours(m_MeteoData.offset);
    }
}
