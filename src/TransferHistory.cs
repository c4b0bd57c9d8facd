/*
 * Stores one player transfer as a list row; AddTransfer overwrites every field, so each instance
 * holds a single record. Saved with TransferMarket's JSON: the player and clubs persist as IDs
 * (a club ID of -1 for a free agent) and are re-found by TransferMarket.Load; name, role and avatar
 * are kept so the row still shows when the player is gone. A negative fee marks a loan.
 */
using System;

using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class TransferHistory : IListData
{
	// Not serialised - use playerID
	public Player player;
	[JsonProperty]
	public int playerID;
	[JsonProperty]
	public string playerName;
	[JsonProperty]
	public string playerRole;
	[JsonProperty]
	public int playerAvatar;
	[JsonProperty]
	public DateTime timeStamp;
	// Not serialised - use fromClubID
	public Club from;
	[JsonProperty]
	public int fromClubID;
	// Not serialised - use toClubID
	public Club to;
	[JsonProperty]
	public int toClubID;
	[JsonProperty]
	public int fee;

	public void AddTransfer(Player transferPlayer, DateTime transferDate, Club transferFrom, Club transferTo, int transferFee)
	{
		player = transferPlayer;
		playerID = transferPlayer.PlayerID;
		playerName = transferPlayer.PlayerName;
		playerRole = transferPlayer.GetRoleString();
		playerAvatar = transferPlayer._avatarID;
		timeStamp = transferDate;
		from = transferFrom;
		fromClubID = transferFrom != null ? transferFrom.ClubID : -1;
		to = transferTo;
		toClubID = transferTo != null ? transferTo.ClubID : -1;
		fee = transferFee;
	}
}
