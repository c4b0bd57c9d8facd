/*
 * Describes staff transfer offers for JSON saving; with opt-in serialisation only [JsonProperty]
 * fields are written, so linked request and club persist as IDs.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class StaffOfferList
{
	/// <summary>
	/// Has no [JsonProperty], so it is left out of the JSON and only the offers list is saved.
	/// </summary>
	public Staff offeree;
	[JsonProperty]
	public List<StaffTransferOffer> offers = new List<StaffTransferOffer>();
}

[JsonObject(MemberSerialization.OptIn)]
public class StaffTransferOffer
{
	[JsonProperty]
	public Staff _offeree;
	[JsonProperty]
	public int _linkedRequestID;
	// Not serialised
	public StaffSearchRequest _linkedRequest;
	[JsonProperty]
	public int _clubID;
	// Not serialised - use club id instead
	public Club _club;
	[JsonProperty]
	public int _wageAmount;
	[JsonProperty]
	public int _feeAmount;

}
