using UnityEngine;

//*******************************************************************************
//YOUTH PANEL
//The youth academy: one YouthPlayerBtn row per youth player (YouthManager, empty slots skipped),
//made again each time the screen is brought in. A row opens the physio pop-up on its player.
//*******************************************************************************
public class YouthPanel : BasePanel
{
    public YouthPlayerBtn _youthPlayerPrefab;
    public Transform _youthList;
    public PhysioPopUp _physioPopUp;

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            foreach (Transform child in _youthList)
            {
                Destroy(child.gameObject);
            }
            foreach (Player player in YouthManager._youthPlayers)
            {
                if (player == null)
                {
                    continue;
                }
                YouthPlayerBtn button = Instantiate(_youthPlayerPrefab, _youthList);
                button.SetTargetPanel(_physioPopUp);
                button.SetPlayer(player);
            }
        }
    }
}
