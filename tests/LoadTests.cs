using System;
using Xunit;

public class LoadTests
{
    [Fact]
    public void Start_asks_for_the_place_in_the_menu_lang_and_units_and_reads_the_forecast()
    {
        using DarkSkyServer server = App.Load();
        Scene.Show();
        // With nothing saved the menu gives lang=en and units=us.
        Assert.Equal("/forecast/0123456789abcdef0123456789abcdef/48.8566,2.3522?lang=en&units=us", server.last);
        MeteoData data = Scene.m_DarkskySetJson.m_MeteoData;
        Assert.Equal("Europe/Paris", data.timezone);
        Assert.Equal(48.8566f, data.latitude);
        Assert.Equal(0.35f, data.currently.precipProbability);
        Assert.Equal(3, data.daily.data.Count);
        // The Unix time plus the forecast's offset gives 13:00 on 2021-01-01.
        Assert.Equal(new DateTime(2021, 1, 1, 13, 0, 0), Scene.m_DarkskySetJson.ConvertFromUnixTimestamp(data.currently.time));
    }

    [Fact]
    public void With_nothing_listening_the_frames_go_on_and_nothing_is_read()
    {
        DarkSkyServer server = App.Load();
        // Closing the listener before the first frame makes the download fail; the failure is
        // logged, lecture stays false and Show ends once nothing is pending.
        server.Dispose();
        Scene.Show();
        Assert.False(Scene.m_DarkskySetJson.lecture);
        Assert.Null(Scene.m_DarkskySetJson.m_MeteoData);
        Assert.Equal(new[] { "" }, App.Shown("timezone"));
    }
}
