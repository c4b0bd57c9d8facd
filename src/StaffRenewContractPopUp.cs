/*
 * Contract renewal for a member of the user's staff. AcceptContractOffer is also called by the
 * ticker after a training course (1 year at the current wage, or 2 years at 1.2 times it).
 */
using UnityEngine;
using UnityEngine.UI;

public class StaffRenewContractPopUp : BasePanel
{
	public static void AcceptContractOffer(Staff staff, int wage, int years)
	{
		throw new System.NotImplementedException("issue 7");
	}
}
