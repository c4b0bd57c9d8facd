using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

//*******************************************************************************
//FONT UTILITY
//Sets the font of its Text to suit the current language: the game's font lacks the Cyrillic
//letters, so Russian uses the second font.
//*******************************************************************************
[RequireComponent(typeof(Text))]
public class FontUtility : MonoBehaviour
{
    public Font _latinFont;
    public Font _cyrillicFont;

    void Start()
    {
        SetupFont();
    }

    public void SetupFont()
    {
        GetComponent<Text>().font = LocalizationManager.CurrentLanguageCode == "ru" ? _cyrillicFont : _latinFont;
    }
}
