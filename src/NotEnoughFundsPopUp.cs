/*
 * A pop-up for when the club lacks funds, offering a board budget request or a coin pack purchase,
 * each followed by closing the pop-up.
 */
using UnityEngine;
using UnityEngine.UI;

public class NotEnoughFundsPopUp : BasePanel
{
	public Avatar avatar;

	public Button boardRequestButton;

	public override void BringIn (bool calledByManager = false)
	{
		base.BringIn(calledByManager);
		// Only a manager-driven open refreshes the avatar and the button state, and the board
		// button is enabled only when a club exists and its finance controller allows budget
		// increases.
		if (calledByManager)
		{
			Club club = GameManager.Instance.GetMyClub();
			avatar.SetFromSeed(DataManager.Instance.CurrentUser.avatar);
			if (club != null && club._financeController.CanIncreaseBudgets())
			{
				boardRequestButton.interactable = true;
			}
			else
			{
				boardRequestButton.interactable = false;
			}
		}
	}

	public void OnRequestFundsFromBoard()
	{
		Club club = GameManager.Instance.GetMyClub();
		// The same condition is checked again at press time, and the pop-up closes whether or not
		// the request is made.
		if (club != null && club._financeController.CanIncreaseBudgets())
		{
			club._financeController.RequestAllBudgetsIncrease();
		}
		Dismiss();
	}

	public void OnLocalInvestment()
	{
		StoreManager.Instance.InitiatePurchase("CoinPack3");
		Dismiss();
	}

	public void OnGlobalInvestment()
	{
		StoreManager.Instance.InitiatePurchase("CoinPack5");
		Dismiss();
	}

	public void OnCancel()
	{
		Dismiss();
	}
}
