using System;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//HOME SCREEN
//The main screen; panels that keep state clear it when the user returns home.
//*******************************************************************************
public class HomeScreen_Panel : BasePanel
{
    public static event Action OnReturnHome;
}
