/*
 * Shows the PlayerTraining base price from StoreManager as "x N" when the manager brings the popup
 * in, and OnAccept only closes it.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class SpecialistTrainingPopUp : BasePanel {
	private Player player;

	public Avatar avatar;
	public Text coinCost;

	public void SetPlayer(Player reportPlayer)
	{
		this.player = reportPlayer;
	}

	public override void BringIn (bool calledByManager)
	{
		base.BringIn (calledByManager);

		if (calledByManager) {
			if (coinCost != null) {
				coinCost.text = string.Format("x {0}", StoreManager.GetBasePrice(StoreManager.PurchaseID.PlayerTraining));
			}
		}
	}

	public void OnAccept()
	{
		Dismiss ();
	}
}
