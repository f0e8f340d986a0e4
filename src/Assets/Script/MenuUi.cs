/*
 * Keeps the user's mute, volume, language and unit settings. Each one is saved to PlayerPrefs when
 * set, and the audio settings are applied through an AudioMixer. Start restores saved values into
 * the fields and widgets, then calls m_DarkskySetJson.LoadInfoDarksky(false). The dropdown
 * handlers save the chosen index under "LangInt" or "UnitsInt" and map it to a code assigned
 * through Lang or Units. JsonToUi reads those properties when it builds labels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
public class MenuUi : MonoBehaviour
{
    bool mute;
    /// <summary>
    /// These defaults apply until Start loads saved values.
    /// </summary>
    string lang = "en";
    string units = "us";
    float volume;
    public AudioMixer m_AudioMixer;
    public Slider m_SliderVolume;
    public Toggle m_MuteToggle;
    public AudioMixerSnapshot paused;
    public AudioMixerSnapshot unpaused;
    public Button m_FrButton;
    public Button m_EnButton;
    public DarkskySetJson m_DarkskySetJson;
    public Dropdown m_LangDropdown;
    public Dropdown m_UnitDropdown;
    /// <summary>
    /// The setter saves the value as 1 or 0 and moves to the paused or unpaused snapshot over 0.01
    /// seconds.
    /// </summary>
    public bool Mute
    {
        get
        {
            return mute;
        }

        set
        {
            mute = value;
            PlayerPrefs.SetInt("Mute", value ? 1 : 0);
            if (mute)
            {
                paused.TransitionTo(.01f);
            }
            else
            {
                unpaused.TransitionTo(.01f);
            }
        }
    }


    /// <summary>
    /// The value is passed unchanged to the exposed "MasterVol" parameter, so the slider range must
    /// match that parameter's units.
    /// </summary>
    public float Volume
    {
        get
        {
            return volume;
        }

        set
        {
            volume = value;
            PlayerPrefs.SetFloat("Volume", volume);
            m_AudioMixer.SetFloat("MasterVol", volume);
        }
    }

    public string Lang
    {
        get
        {
            return lang;
        }

        set
        {
            lang = value;
            PlayerPrefs.SetString("Lang", lang);
        }
    }


    /// <summary>
    /// Units only ever holds "si" or "us". Any other value, including the empty string, is stored
    /// as "us".
    /// </summary>
    public string Units
    {
        get
        {
            if(units == "si")
            {
                units = "si";
			}
			else
			{
                units = "us";
            }
            return units;
        }

        set
        {
            if (value == "si")
            {
                units = "si";
            }
            else
            {               
                    units = "us";

                
            }
            PlayerPrefs.SetString("Units", units);
        }
    }

    /// <summary>
    /// Start writes the fields directly instead of using the setters, so restoring values does not
    /// write them back to PlayerPrefs.
    /// </summary>
    void Start()
    {
        if (PlayerPrefs.HasKey("Mute"))
        {
            if (PlayerPrefs.GetInt("Mute") == 1)
            {
                mute = true;
                paused.TransitionTo(.01f);
            }
            else
            {
                mute = false;
                unpaused.TransitionTo(.01f);
            }
            // In Unity UI, setting isOn, a slider value or a dropdown value fires its change
            // event. Any handler wired to these widgets also runs during Start.
            m_MuteToggle.isOn = mute;
        }


        if (PlayerPrefs.HasKey("Volume"))
        {
            volume = PlayerPrefs.GetFloat("Volume");
            m_AudioMixer.SetFloat("MasterVol", volume);
            m_SliderVolume.value = volume;
        }
        else
        {
            // With no saved volume, the current mixer value is read so the slider starts in step
            // with the mixer.
            m_AudioMixer.GetFloat("MasterVol", out volume);
        }
        m_SliderVolume.value = volume;

        if (PlayerPrefs.HasKey("Lang"))
        {
            lang = PlayerPrefs.GetString("Lang");
            m_LangDropdown.value= PlayerPrefs.GetInt("LangInt");
        }
        else
        {
            // Index 10 maps to "en" in ChangeLangListe, which matches the default lang.
            m_LangDropdown.value = 10;
        }

        if (PlayerPrefs.HasKey("Units"))
        {
            units = PlayerPrefs.GetString("Units");
            m_UnitDropdown.value = PlayerPrefs.GetInt("UnitsInt");
        }
        else
        {
            // Index 0 maps to "us" in ChangeUnits, which matches the default units.
            m_UnitDropdown.value = 0;
        }
        // Called last, so the restored Lang and Units are already in place when it runs.
        m_DarkskySetJson.LoadInfoDarksky(false);


    }

    /// <summary>
    /// Saves the raw index first, then maps 0 to 38 to a language code. For example, 14 gives "fr",
    /// the only code convertionLang fully translates. An index outside that range leaves s empty,
    /// and Lang is set to "".
    /// </summary>
    public void ChangeLangListe(int i)
    {
        PlayerPrefs.SetInt("LangInt", i);
        string s = string.Empty;
        if (i == 0)
        {
            s = "ar";
        }
        if (i == 1)
        {
            s = "az";
        }
        if (i == 2)
        {
            s = "be";
        }
        if (i == 3)
        {
            s = "bg";
        }
        if (i == 4)
        {
            s = "bs";
        }
        if (i == 5)
        {
            s = "ca";
        }
        if (i == 6)
        {
            s = "cs";
        }
        if (i == 7)
        {
            s = "da";
        }
        if (i == 8)
        {
            s = "de";
        }
        if (i == 9)
        {
            s = "el";
        }
        if (i == 10)
        {
            s = "en";
        }
        if (i == 11)
        {
            s = "es";
        }
        if (i == 12)
        {
            s = "et";
        }
        if (i == 13)
        {
            s = "fi";
        }
        if (i == 14)
        {
            s = "fr";
        }
        if (i == 15)
        {
            s = "hr";
        }
        if (i == 16)
        {
            s = "hu";
        }
            if (i == 17)
        {
            s = "id";
        }
        if (i == 18)
        {
            s = "is";
        }
        if (i == 19)
        {
            s = "it";
        }
        if (i == 20)
        {
            s = "ja";
        }
        if (i == 21)
        {
            s = "ka";
        }
        if (i == 22)
        {
            s = "kw";
        }
        if (i == 23)
        {
            s = "nb";
        }
        if (i == 24)
        {
            s = "nl";
        }
        if (i == 25)
        {
            s = "pl";
        }
        if (i == 26)
        {
            s = "pt";
        }
        if (i == 27)
        {
            s = "ro";
        }
        if (i == 28)
        {
            s = "ru";
        }
        if (i == 29)
        {
            s = "sk";
        }
        if (i == 30)
        {
            s = "sl";
        }
        if (i == 31)
        {
            s = "sr";
        }
        if (i == 32)
        {
            s = "sv";
        }
        if (i == 33)
        {
            s = "tet";
        }
        if (i == 34)
        {
            s = "tr";
        }
        if (i == 35)
        {
            s = "uk";
        }
        if (i == 36)
        {
            s = "x-pig-latin";
        }
        if (i == 37)
        {
            s = "zh";
        }
        if (i == 38)
        {
            s = "zh-tw";
        }
        Lang = s;
    }

    /// <summary>
    /// Saves the index, then maps 0 to "us" and 1 to "si". Any other index leaves s empty, and the
    /// Units setter turns that into "us".
    /// </summary>
    public void ChangeUnits(int i)
    {
        PlayerPrefs.SetInt("UnitsInt", i);
        string s = string.Empty;
        if (i == 0)
        {
            s = "us";
        }
        if (i == 1)
        {
            s = "si";
        }
        Units = s;
    }
}
