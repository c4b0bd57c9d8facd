/*
 * The state of the user's bidding for one player (TransferMarket's open bids, saved with its JSON).
 */
using System;

public class PlayerBidDetails
{
	public int numBids;
	public PlayerBidState state;
	public DateTime timeStamp;
	public int fee;
}
