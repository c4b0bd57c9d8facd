/*
 * Keeps the settings toggles for preferred country, language and audio in step with stored values.
 * When the panel manager brings the panel in, InitialiseSettings reads the country from the
 * current user (England if there is none), the language code from the PlayerPrefs key
 * "prefLanguage" and the audio flag from "playAudio". The toggle callbacks write the choices back.
 * The country goes to the current user, and the language goes to LocalizationManager and
 * PlayerPrefs, followed by a font refresh and OnChangeLanguageAction. Audio goes to SoundManager,
 * and it is persisted only when the panel is dismissed.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using System;

public class SettingsPanel : BasePanel {
	public ToggleGroup PrefferedCountryGroup;
	public Toggle[] PrefferedCountryToggles;

	public ToggleGroup LanguageGroup;
	public Toggle[] LanguageToggles;

	public Text audioText;
	public Toggle audioToggle;

	private Country prefferedCountry;

    /// <summary>
    /// Static hook raised after every language change. OnDestroy clears it, which drops all
    /// subscribers, not just this panel's.
    /// </summary>
    public static Action OnChangeLanguageAction;

	public override void BringIn (bool calledByManager)
	{
		base.BringIn (calledByManager);

		// Toggles are synced only on a manager-driven BringIn, not on a direct call.
		if (calledByManager) {
			InitialiseSettings();
		}
	}

	public override void Dismiss (bool calledByManager)
	{
		base.Dismiss (calledByManager);

		// The audio choice reaches PlayerPrefs only here, so changes made while the panel is open
		// are saved when it closes.
		if (audioToggle != null) {
			if (audioToggle.isOn) {
				PlayerPrefs.SetInt ("playAudio", 1);
			} else {
				PlayerPrefs.SetInt ("playAudio", 0);
			}
		}
	}

    public void OnDestroy()
    {
        OnChangeLanguageAction = null;
    }

	public void InitialiseSettings()
	{
		if (DataManager.Instance.CurrentUser != null) {
			prefferedCountry = DataManager.Instance.CurrentUser.prefCountry;
		} else {
			prefferedCountry = Country.England;
		}

		// Toggle indices 0 to 4 must stay in the order England, France, Germany, Italy, Spain to
		// match OnChangePrefferedCountry. Any other country leaves every toggle as it was.
		if (PrefferedCountryToggles != null && PrefferedCountryToggles.Length > 0) {
			switch (prefferedCountry) {
			case Country.England:
				PrefferedCountryToggles [0].isOn = true;
				break;
			case Country.France:
				PrefferedCountryToggles [1].isOn = true;
				break;
			case Country.Germany:
				PrefferedCountryToggles [2].isOn = true;
				break;
			case Country.Italy:
				PrefferedCountryToggles [3].isOn = true;
				break;
			case Country.Spain:
				PrefferedCountryToggles [4].isOn = true;
				break;
			}
		}

		if (LanguageToggles != null && LanguageToggles.Length > 0) {
            // Runs before the stored language code is read below.
            DataManager.SetupLanguage();

			// set corresponding toggle
			switch (PlayerPrefs.GetString ("prefLanguage", string.Empty)) {
			case "en-GB":
				LanguageToggles [0].isOn = true;
				break;
			case "en-US":
				LanguageToggles [1].isOn = true;
				break;
			case "fr-FR":
				LanguageToggles [2].isOn = true;
				break;
			case "de-DE":
				LanguageToggles [3].isOn = true;
				break;
			case "it-IT":
				LanguageToggles [4].isOn = true;
				break;
			case "es":
				LanguageToggles [5].isOn = true;
				break;
            case "pt":
                LanguageToggles[6].isOn = true;
                break;
            case "nl":
                LanguageToggles[7].isOn = true;
                break;
            case "tr":
                LanguageToggles[8].isOn = true;
                break;
            case "ru":
                LanguageToggles[9].isOn = true;
                break;
            }
		}

		if (audioToggle != null && audioText != null) {
			// A missing key reads as 1, so audio defaults to on.
			audioToggle.isOn = PlayerPrefs.GetInt ("playAudio", 1) == 1 ? true : false;
			UpdateAudioText ();
		}
	}

	private void UpdateAudioText()
	{
		if (audioToggle != null && audioText != null) {
			if (audioToggle.isOn) {
				audioText.text = ScriptLocalization.Audio + " " + ScriptLocalization.ON;
			} else {
				audioText.text = ScriptLocalization.Audio + " " + ScriptLocalization.OFF;
			}
		}
	}

	public void OnChangePrefferedCountry(int country)
	{
		// record selection
		switch (country) {
		case 0:
			prefferedCountry = Country.England;
			break;
		case 1:
			prefferedCountry = Country.France;
			break;
		case 2:
			prefferedCountry = Country.Germany;
			break;
		case 3:
			prefferedCountry = Country.Italy;
			break;
		case 4:
			prefferedCountry = Country.Spain;
			break;
		}
		// save to current user
		if (DataManager.Instance.CurrentUser != null) {
			DataManager.Instance.CurrentUser.prefCountry = prefferedCountry;
		}
	}

	public void OnChangeLanguage(int language)
	{
		// change language
		switch (language) {
		// An index outside 0 to 9 leaves the current language code unchanged, and that unchanged
		// code is still stored and the fonts are still refreshed.
		case 0:
			LocalizationManager.CurrentLanguageCode = "en-GB";
			break;
		case 1:
			LocalizationManager.CurrentLanguageCode = "en-US";
			break;
		case 2:
			LocalizationManager.CurrentLanguageCode = "fr-FR";
			break;
		case 3:
			LocalizationManager.CurrentLanguageCode = "de-DE";
			break;
		case 4:
			LocalizationManager.CurrentLanguageCode = "it-IT";
			break;
		case 5:
			LocalizationManager.CurrentLanguageCode = "es";
			break;
        case 6:
            LocalizationManager.CurrentLanguageCode = "pt";
            break;
        case 7:
            LocalizationManager.CurrentLanguageCode = "nl";
            break;
        case 8:
            LocalizationManager.CurrentLanguageCode = "tr";
            break;
        case 9:
            LocalizationManager.CurrentLanguageCode = "ru";
            break;
        }

		// store
		PlayerPrefs.SetString ("prefLanguage", LocalizationManager.CurrentLanguageCode); 

		// make sure everything is correct font
		FontUtility[] fontUtilities = FindObjectsOfType<FontUtility> ();
		for (int i = 0; i < fontUtilities.Length; i++) {
			fontUtilities [i].SetupFont ();
		}

        if (OnChangeLanguageAction != null)
        {
            OnChangeLanguageAction();
        }
	}

	public Country GetSetPrefferedCountry()
	{
		return this.prefferedCountry;
	}

	/// <summary>
	/// Music and sound effects always switch together from the single toggle, and the label is
	/// updated even if no toggle is assigned.
	/// </summary>
	public void OnChangeAudio()
	{
		if (audioToggle != null) {
			if (audioToggle.isOn) {
				Debug.Log ("Audio On");
				SoundManager.Get ().ToggleSFX (true);
				SoundManager.Get ().ToggleMusic (true);
			} else {
				Debug.Log ("Audio Off");
				SoundManager.Get ().ToggleSFX (false);
				SoundManager.Get ().ToggleMusic (false);
			}
		}
		UpdateAudioText();
	}
}
