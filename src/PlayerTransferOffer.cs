/*
 * One club's offer for a player; the club and the linked search request persist as IDs
 * (_clubID, _linkedRequestID, -1 when none) and are re-found by TransferMarket.Load.
 */
using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class PlayerTransferOffer
{
	[JsonProperty]
	public int _linkedRequestID;
	// Not serialised - use linked request id
	public PlayerSearchRequest _linkedRequest;
	[JsonProperty]
	public int _clubID;
	// Not serialised - use club id instead
	public Club _club;
	[JsonProperty]
	public int _wageAmount;
}
