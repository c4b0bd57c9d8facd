using UnityEngine;
using UnityEngine.UI;
using MelriLio_Enums;

//*******************************************************************************
//SOUND MANAGER
//Plays the sound effects and music, each of which the settings can switch off. The settings keep
//the audio switch in PlayerPrefs ("playAudio"), read again when the game starts.
//*******************************************************************************
public class SoundManager : MonoBehaviour
{
    private static SoundManager instance = null;

    private bool _sfxOn = true;
    private bool _musicOn = true;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

        bool audioOn = PlayerPrefs.GetInt("playAudio", 1) == 1;
        ToggleSFX(audioOn);
        ToggleMusic(audioOn);
    }

    public static SoundManager Get()
    {
        return instance;
    }

    public void ToggleSFX(bool on)
    {
        _sfxOn = on;
    }

    public void ToggleMusic(bool on)
    {
        _musicOn = on;
    }

    //No audio is played here (nothing is rendered): an effect is announced in the log when on
    public void PlaySoundEffect(SFX effect)
    {
        if (_sfxOn)
        {
            Debug.Log("Sound effect: " + effect);
        }
    }
}
