/*
 * xUnit tests that drive the menu through Scene and App. They read the mixer, slider and toggle
 * state from App.Shown and check the last request the server received. Settings changed in one
 * scene are checked again after Scene.Load with the server URL and a second Scene.Show.
 */
using Xunit;

public class MenuTests
{
    [Fact]
    public void Mute_and_volume_are_saved_and_restored_at_the_next_start()
    {
        using DarkSkyServer server = App.Load();
        Scene.Show();
        Scene.m_MenuUi.Mute = true;
        Scene.m_MenuUi.Volume = -20;
        Scene.Load(server.url);
        Scene.Show();
        // Muting pauses the snapshot but keeps MasterVol at -20.
        Assert.Equal(new[] { "MasterVol -20 snapshot paused" }, App.Shown("Mixer"));
        Assert.Equal(new[] { "value -20" }, App.Shown("Menu/Volume"));
        Assert.Equal(new[] { "isOn True" }, App.Shown("Menu/Mute"));
        Scene.m_MenuUi.Mute = false;
        // Unmuting only unpauses the snapshot, and the volume stays at -20.
        Assert.Equal(new[] { "MasterVol -20 snapshot unpaused" }, App.Shown("Mixer"));
    }

    [Fact]
    public void At_a_first_start_the_volume_is_read_from_the_mixer()
    {
        using DarkSkyServer server = App.Load();
        Scene.m_MenuUi.m_AudioMixer.SetFloat("MasterVol", -5);
        Scene.Show();
        Assert.Equal(new[] { "value -5" }, App.Shown("Menu/Volume"));
        // With nothing saved, the language list starts at index 10 and units at index 0.
        Assert.Equal(new[] { "value 10" }, App.Shown("Menu/Lang"));
        Assert.Equal(new[] { "value 0" }, App.Shown("Menu/Units"));
    }

    [Fact]
    public void Lang_and_units_are_saved_restored_and_sent_at_the_next_start()
    {
        using DarkSkyServer server = App.Load();
        Scene.Show();
        Scene.m_MenuUi.ChangeLangListe(14);
        Scene.m_MenuUi.ChangeUnits(1);
        Scene.Load(server.url);
        Scene.Show();
        Assert.Equal(new[] { "value 14" }, App.Shown("Menu/Lang"));
        Assert.Equal(new[] { "value 1" }, App.Shown("Menu/Units"));
        // Language index 14 is sent as lang=fr, and units index 1 as units=si.
        Assert.EndsWith("?lang=fr&units=si", server.last);
    }

    [Fact]
    public void An_unknown_units_index_keeps_us()
    {
        using DarkSkyServer server = App.Load();
        Scene.m_MenuUi.ChangeUnits(1);
        // Index 2 has no units mapping, so the request ends in units=us, not the si from index 1.
        Scene.m_MenuUi.ChangeUnits(2);
        Scene.Show();
        Assert.EndsWith("&units=us", server.last);
    }
}
