/*
 * Sponsors are saved as int IDs in FinanceController; this picks a sponsor for a club's slot and
 * names one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class SponsorshipManager
{
	public static int GenerateRandomSponsor(Club club, SponsorshipType type)
	{
		throw new System.NotImplementedException("issue 8");
	}

	public static string GetSponsorName(int sponsor)
	{
		throw new System.NotImplementedException("issue 8");
	}
}
