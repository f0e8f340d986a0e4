using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

public class ForecastTests
{
    [Fact]
    public void Currently_shows_us_units_and_english_titles()
    {
        using DarkSkyServer server = App.Load();
        Scene.Show();
        Assert.Equal(new[] { "Europe/Paris" }, App.Shown("timezone"));
        Assert.Equal(new[] { "Light Rain" }, App.Shown("currently/summary"));
        // The eight detail rows in order; index 7 is the probability row, checked again without
        // precipType below.
        Assert.Equal(new[] { "2021/01/01", "13:00", "1013 mb", "83 %", "0 i/h", "10 mp", "1", "35 %" }, App.Shown("PrefabDetails(Clone)/Resultat"));
        Assert.Equal("Probability", App.Shown("PrefabDetails(Clone)/Titre")[7]);
        Assert.Equal(new[] { "11 mp/h" }, App.Shown("ResultatWindSpeed"));
        // The suffix Temperature(Clone)/temperature matches the PrefabDetailseTemperature copy
        // only, not the hourly rows ending HourlyUI(Clone)/temperature.
        Assert.Equal(new[] { "50 °F" }, App.Shown("Temperature(Clone)/temperature"));
    }

    [Fact]
    public void Currently_shows_si_units_and_french_titles()
    {
        using DarkSkyServer server = App.Load();
        Scene.m_MenuUi.ChangeLangListe(14);
        Scene.m_MenuUi.ChangeUnits(1);
        Scene.Show();
        Assert.Equal(new[] { "01/01/2021", "13:00", "1013 pa", "83 %", "1 mm/h", "16.09344 km", "1", "35 %" }, App.Shown("PrefabDetails(Clone)/Resultat"));
        Assert.Equal(new[] { "Date", "Deure", "Pression", "Humidité", "Précipitations", "Visibilité", "Indice UV", "Probabilité" }, App.Shown("PrefabDetails(Clone)/Titre"));
        // Concatenating the four lookups checks the titles and values in their screen order; 11
        // mp/h becomes 11 × 0.44704 ≈ 4.92 m/s, shown as 5.
        Assert.Equal(new[] { "Vitesse:", "5 m/sec", "Rafale:", "10 m/sec" }, App.Shown("(Clone)/TitreWindSpeed").Concat(App.Shown("ResultatWindSpeed")).Concat(App.Shown("TitreWindGust")).Concat(App.Shown("ResultatWindGust")));
        Assert.Equal(new[] { "10 °C", "Ressentie:", "5 °C" }, App.Shown("Temperature(Clone)/temperature").Concat(App.Shown("TitreApparentTemperature")).Concat(App.Shown("Clone)/apparentTemperature")));
    }

    [Fact]
    public void Without_precipType_the_probability_row_is_empty()
    {
        JsonNode forecast = App.Forecast();
        // Only currently loses precipType; the hourly and daily data keep theirs.
        forecast["currently"].AsObject().Remove("precipType");
        using DarkSkyServer server = App.Load(forecast);
        Scene.Show();
        // The row stays on screen with an empty value and an empty title.
        Assert.Equal("", App.Shown("PrefabDetails(Clone)/Resultat")[7]);
        Assert.Equal("", App.Shown("PrefabDetails(Clone)/Titre")[7]);
    }

    [Fact]
    public void Hourly_list_shows_a_row_an_hour_at_the_place()
    {
        using DarkSkyServer server = App.Load();
        Scene.Show();
        Assert.Equal(new[] { "Light rain until afternoon." }, App.Shown("hourly/summary"));
        // Three hourly rows, their times at the place.
        Assert.Equal(new[] { "13:00", "14:00", "15:00" }, App.Shown("HourlyUI(Clone)/Heure"));
        Assert.StartsWith("partly-cloudy-day ", App.Shown("HourlyUI(Clone)/Icon")[2]);
        // Hourly temperatures stay in °F here, as no units are chosen.
        Assert.Equal(new[] { "48 °", "50 °", "52 °" }, App.Shown("HourlyUI(Clone)/temperature"));
    }

    [Fact]
    public void Daily_list_shows_a_row_a_day_with_french_names()
    {
        using DarkSkyServer server = App.Load();
        Scene.m_MenuUi.ChangeLangListe(14);
        Scene.Show();
        Assert.Equal(new[] { "Rain today, clearing by Sunday." }, App.Shown("DailySummary"));
        // The suffix (Clone)/Date matches the daily rows only.
        Assert.Equal(new[] { "Vendredi", "samedi", "dimanche" }, App.Shown("(Clone)/Date"));
        Assert.StartsWith("clear-day ", App.Shown("DailyUI 1(Clone)/Icon")[2]);
        Assert.Equal(new[] { "41 °", "39 °", "36 °" }, App.Shown("temperatureMin"));
        Assert.Equal(new[] { "54 °", "46 °", "43 °" }, App.Shown("temperatureMax"));
    }

    // sunrise and sunset of today at the time of the forecast: day; both an hour after it: night
    [Theory]
    [InlineData("thunderstorm", 0)]
    [InlineData("fog", -1)]
    [InlineData("rain", 0)]
    [InlineData("snow", -1)]
    public void Sky_follows_the_time_of_the_forecast_and_the_icon(string icon, int hours)
    {
        JsonNode forecast = App.Forecast();
        // With hours 0 sunrise and sunset equal the current time; with hours −1 both become time +
        // 3600, an hour after it.
        int time = (int)forecast["currently"]["time"] - 3600 * hours;
        forecast["daily"]["data"][0]["sunriseTime"] = time;
        forecast["daily"]["data"][0]["sunsetTime"] = time;
        forecast["currently"]["icon"] = icon;
        using DarkSkyServer server = App.Load(forecast);
        Scene.Show();
        bool day = hours == 0;
        Assert.Equal(day, App.Shown("sun").Count == 1);
        Assert.Equal(day ? new string[0] : new[] { "0.5 RGBA(1.000, 1.000, 1.000, 1.000)" }, App.Shown("moon"));
        Assert.Equal(!day, App.Shown("ciel").Count == 1);
        // The first line for Canvas/currently is the state of its Image, which is its color.
        Assert.Equal(day ? "RGBA(0.071, 0.314, 0.600, 0.710)" : "RGBA(0.000, 0.000, 0.000, 1.000)", App.Shown("Canvas/currently")[0]);
        Assert.Equal(new[] { "RGBA(1.000, 1.000, 1.000, 0.600)" }, App.Shown("cloud5"));
        // light1 prints clip, an empty name and playing, hence the two spaces: its clip is null
        // but it was played.
        Assert.Equal(icon == "thunderstorm" ? new[] { "clip  playing" } : new string[0], App.Shown("light1"));
        Assert.Equal(icon == "thunderstorm", App.Shown("light3").Count == 1);
        Assert.Equal(icon == "fog", App.Shown("fog").Count == 1);
        // The Animator prints only the bools set true, so with none set its line is empty.
        Assert.Equal(icon == "rain" || icon == "snow" ? icon : "", App.Shown("ImageAnimation")[0]);
        // The Ambiance clip carries the icon's name and is playing in every case.
        Assert.Equal("clip " + icon + " playing", App.Shown("Ambiance")[0]);
    }
}
