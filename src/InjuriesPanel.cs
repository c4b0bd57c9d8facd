using UnityEngine;

//*******************************************************************************
//INJURIES PANEL
//The injured players of the user's club: one InjuredPlayerBtn row each, made again each time the
//screen is brought in. A row opens the physio pop-up on its player.
//*******************************************************************************
public class InjuriesPanel : BasePanel
{
    public InjuredPlayerBtn _injuredPlayerPrefab;
    public Transform _injuredList;
    public PhysioPopUp _physioPopUp;

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        Club myClub = GameManager.Instance.GetMyClub();
        if (calledByManager && myClub != null)
        {
            foreach (Transform child in _injuredList)
            {
                Destroy(child.gameObject);
            }
            foreach (Player player in myClub._squadController.GetInjuredPlayers())
            {
                InjuredPlayerBtn button = Instantiate(_injuredPlayerPrefab, _injuredList);
                button.SetTargetPanel(_physioPopUp);
                button.SetPlayer(player);
            }
        }
    }
}
