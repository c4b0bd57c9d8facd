using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//FONT UTILITY
//Sets the font of its Text to suit the current language.
//*******************************************************************************
public class FontUtility : MonoBehaviour
{
    public void SetupFont()
    {
        throw new System.NotImplementedException("issue 9");
    }
}
