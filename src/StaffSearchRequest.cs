/*
 * Records a club's staff search for JSON saving; the requesting club persists only as
 * _requesteeID, and applicants as StaffKeyPair entries carrying staff IDs.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class StaffSearchRequest
{
	[JsonProperty]
	public int _requestID;
	[JsonProperty]
	public bool _active;
	[JsonProperty]
	public int _requesteeID;
	// Not serialised - use requesteeID
	public Club _requestee;
	[JsonProperty]
	public TransferStage _stage;
	[JsonProperty]
	public StaffType _type;
	[JsonProperty]
	public int _searchDuration;
	[JsonProperty]
	public int _totalDays;
	[JsonProperty]
	public List<StaffKeyPair> _applicants = new List<StaffKeyPair>();
	/// <summary>
	/// Rejected applicants are kept as plain IDs.
	/// </summary>
	[JsonProperty]
	public List<int> _rejectees = new List<int>();
}
