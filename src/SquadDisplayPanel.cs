using UnityEngine;

//*******************************************************************************
//SQUAD DISPLAY PANEL
//The user's squad: one SquadDisplayPanel_Entry row per player of the club, made again each time
//the screen is brought in. A row's Pressed opens the player's card.
//*******************************************************************************
public class SquadDisplayPanel : BasePanel
{
    public SquadDisplayPanel_Entry _entryPrefab;
    public Transform _squadList;

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        Club myClub = GameManager.Instance.GetMyClub();
        if (calledByManager && myClub != null)
        {
            foreach (Transform child in _squadList)
            {
                Destroy(child.gameObject);
            }
            foreach (Player player in myClub._squadController.GetPlayers())
            {
                Instantiate(_entryPrefab, _squadList).SetPlayer(player);
            }
        }
    }
}
