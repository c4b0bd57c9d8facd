using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//CALENDAR DISPLAY
//While the calendar is on screen, rewards wait.
//*******************************************************************************
public class CalendarDisplay : MonoBehaviour
{
    public static bool _isActive;

    void OnEnable()
    {
        _isActive = true;
    }

    void OnDisable()
    {
        _isActive = false;
    }
}
