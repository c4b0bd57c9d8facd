using System;
using UnityEngine;

//*******************************************************************************
//BASE PANEL
//Every screen and pop-up derives from this. BringIn(false) and Dismiss(false) ask the PanelManager,
//which then calls BringIn(true) / Dismiss(true); overrides fill their data only when called by it.
//*******************************************************************************
public class BasePanel : MonoBehaviour
{
    public event Action BringInComplete;

    private bool _isActive;

    public virtual void Awake()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void BringIn(bool calledByManager = false)
    {
        if (!calledByManager)
        {
            PanelManager.Instance.BringInPanel(this);
            return;
        }
        _isActive = true;
        gameObject.SetActive(true);
        BringInComplete?.Invoke();
    }

    public virtual void Dismiss(bool calledByManager = false)
    {
        if (!calledByManager)
        {
            PanelManager.Instance.DismissPanel(this);
            return;
        }
        _isActive = false;
        gameObject.SetActive(false);
        DismissCompleteEvent();
    }

    public virtual void DismissCompleteEvent()
    {
    }

    public bool IsActive()
    {
        return _isActive;
    }

    public void GoToLastPanel()
    {
        PanelManager.Instance.GoToLastPanel();
    }
}
