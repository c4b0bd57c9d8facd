using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//HINTS AND TIPS PANEL
//The hints screen; also sets the image that shows a confidence value.
//*******************************************************************************
public class HintsAndTipsPanel : BasePanel
{
    public static void SetConfidenceImage(int confidence, Image image)
    {
        throw new System.NotImplementedException("issue 8");
    }
}
