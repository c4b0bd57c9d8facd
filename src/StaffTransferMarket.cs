/*
 * The staff market: the daily market update, the free agents and staff matching a search filter,
 * applicants for a vacant role, and the manager rumoured for a club that has sacked its own.
 * Its records (StaffSearchRequest, StaffOfferList/StaffTransferOffer, StaffTransferHistory,
 * StaffKeyPair) save only IDs and are linked back on load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class StaffTransferMarket
{
	public static void DailyUpdate()
	{
		throw new System.NotImplementedException("issue 7");
	}

	/// <summary>
	/// Used by the newspaper's "manager sacked" story; returns null when nobody fits.
	/// </summary>
	public static Staff FindRumouredManagerForRole(Club club)
	{
		throw new System.NotImplementedException("issue 7");
	}

	/// <summary>
	/// A new list the caller sorts in place (StaffTransferMarket_Panel.RefineSearch).
	/// </summary>
	public static List<Staff> GetAvailableStaff(StaffFilter filter)
	{
		throw new System.NotImplementedException("issue 7");
	}

	public static void SetUpStaffApplicants(StaffType role)
	{
		throw new System.NotImplementedException("issue 7");
	}
}
