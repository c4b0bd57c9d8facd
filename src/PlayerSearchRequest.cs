/*
 * A club's (or the user's scout's) search for a player in one position. Saved with TransferMarket's
 * JSON: the requesting club persists only as _requesteeID (Load re-finds _requestee), and offers link
 * back to a request through its _requestID.
 */
using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class PlayerSearchRequest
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
	public PlayingPosition _position;
	/// <summary>
	/// Second position searched once the first fails (for scout searches it holds the age band:
	/// CB established, FB older, CDM under 21).
	/// </summary>
	[JsonProperty]
	public PlayingPosition _backupPosition;
	[JsonProperty]
	public TransferPrio _requestPriority;
	[JsonProperty]
	public int _minRating;
	[JsonProperty]
	public int _targetRating;
	[JsonProperty]
	public int _maxPrice;
	[JsonProperty]
	public int _searchDuration;

	// Used by the JSON loader only
	[JsonConstructor]
	private PlayerSearchRequest()
	{
	}

	public PlayerSearchRequest(Club requestee, PlayingPosition position, PlayingPosition backupPosition, TransferPrio priority, int minRating, int targetRating, int maxPrice)
	{
		_requestID = TransferMarket.GetNextRequestID();
		_requestee = requestee;
		_requesteeID = requestee.ClubID;
		_position = position;
		_backupPosition = backupPosition;
		_requestPriority = priority;
		_minRating = minRating;
		_targetRating = targetRating;
		_maxPrice = maxPrice;
		_searchDuration = 0;
	}
}
