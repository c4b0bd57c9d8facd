using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//PLAYER INFO PANEL
//A player's details card (group "MainNav" panel 18 for own players, 34 for other players, and
//trimmed-down copies on pop-ups). Callers hand it the player with SetPlayer before bringing it in.
//*******************************************************************************
public class PlayerInfo_Panel : BasePanel
{
    private Player _player;

    public void SetPlayer(Player player)
    {
        _player = player;
    }

    // Redraws the shown player's details (after a change such as a transfer listing).
    public void RefreshPanelInfo()
    {
        throw new System.NotImplementedException("issue 6");
    }
}
