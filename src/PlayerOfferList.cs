/*
 * The offers made for one player, saved with TransferMarket's JSON; with opt-in serialisation only
 * the offers list is written, and Load re-finds the offeree from the dictionary key.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class PlayerOfferList
{
	// Not serialised - the player is the key of the saved dictionary
	public Player offeree;
	[JsonProperty]
	public List<PlayerTransferOffer> offers = new List<PlayerTransferOffer>();
}
