using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//HINTS AND TIPS PANEL
//The hints screen; also sets the image that shows a confidence value.
//*******************************************************************************
public class HintsAndTipsPanel : BasePanel
{
    //Tints a confidence value's image: red below 40, amber below 70, else green
    public static void SetConfidenceImage(int confidence, Image image)
    {
        image.color = confidence < 40 ? new Color(0.85f, 0.1f, 0.1f) : confidence < 70 ? new Color(1f, 0.75f, 0f) : new Color(0.1f, 0.7f, 0.2f);
    }
}
