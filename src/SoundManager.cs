using UnityEngine;
using UnityEngine.UI;
using MelriLio_Enums;

//*******************************************************************************
//SOUND MANAGER
//Plays the sound effects and music, each of which the settings can switch off.
//*******************************************************************************
public class SoundManager : MonoBehaviour
{
    private static SoundManager _instance = null;

    private bool _sfxOn = true;
    private bool _musicOn = true;

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
    }

    public static SoundManager Get()
    {
        return _instance;
    }

    public void ToggleSFX(bool on)
    {
        _sfxOn = on;
    }

    public void ToggleMusic(bool on)
    {
        _musicOn = on;
    }

    public void PlaySoundEffect(SFX effect)
    {
        throw new System.NotImplementedException("issue 9");
    }
}
