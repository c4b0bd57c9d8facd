using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//UI MANAGER
//Blocks the user's input while something runs in the background (e.g. a store purchase).
//*******************************************************************************
public class UIManager : MonoBehaviour
{
    public static UIManager Instance = null;

    private bool _inputLocked;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public void LockInput()
    {
        _inputLocked = true;
    }

    public void UnlockInput()
    {
        _inputLocked = false;
    }
}
