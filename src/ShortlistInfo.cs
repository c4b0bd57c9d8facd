/*
 * Who shortlisted a player (Manager or Scout) and when; saved with TransferMarket's JSON.
 */
using System;

public class ShortlistInfo
{
	public StaffType listedBy;
	public DateTime timeStamp;

	public void AddShortlist(StaffType staff, DateTime date)
	{
		listedBy = staff;
		timeStamp = date;
	}
}
