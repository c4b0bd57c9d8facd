/*
 * Sponsors are saved as int IDs in FinanceController; this picks a sponsor for a club's slot and
 * names one. An ID is the sponsor's index in the list: kit suppliers first, then the companies
 * that take the shirt and partner slots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class SponsorshipManager
{
	private const int KitSupplierCount = 8;

	private static readonly string[] sponsorNames =
	{
		"Valdor Sportswear", "Triskel Kits", "Ardena Athletic", "Bramwell Sport",
		"Corvane Apparel", "Hollin Teamwear", "Lundgard Sport", "Pellow Kitmakers",
		"Fennmoor Building Society", "Harlow Quay Shipping", "Brightwater Energy", "Quillon Insurance",
		"Marrowfield Brewery", "Tessaly Telecom", "Glenhaven Foods", "Redmere Logistics",
		"Cobalt Ridge Bank", "Windlow Airways", "Saltmarsh Cider", "Norvane Electronics",
		"Ashgrove Homes", "Bellcourt Hotels", "Duneholt Tyres", "Larkspur Pharmacy",
		"Kinmore Steel", "Pebblestone Media", "Ivel Valley Dairy", "Tarnwick Travel",
		"Embercroft Coffee", "Silverbirch Software", "Hawkmere Rail", "Orrin Bay Seafoods"
	};

	//A sponsor of the slot's kind that the club does not have in another slot
	public static int GenerateRandomSponsor(Club club, SponsorshipType type)
	{
		int first = type == SponsorshipType.Kit ? 0 : KitSupplierCount;
		int last = type == SponsorshipType.Kit ? KitSupplierCount : sponsorNames.Length;
		int sponsor;
		do
		{
			sponsor = UnityEngine.Random.Range(first, last);
		}
		while (HasSponsor(club, sponsor, type));
		return sponsor;
	}

	public static string GetSponsorName(int sponsor)
	{
		if (sponsor < 0 || sponsor >= sponsorNames.Length)
		{
			return string.Empty;
		}
		return sponsorNames[sponsor];
	}

	private static bool HasSponsor(Club club, int sponsor, SponsorshipType except)
	{
		for (int i = 0; i < (int)SponsorshipType.max; i++)
		{
			if ((SponsorshipType)i != except && club._financeController.GetSponsor((SponsorshipType)i) == sponsor)
			{
				return true;
			}
		}
		return false;
	}
}
