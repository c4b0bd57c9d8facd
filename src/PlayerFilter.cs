/// <summary>
/// Holds player search criteria; the defaults are what an untouched filter panel sets: any position,
/// ages and ratings 0–100, status All, only players interested in the club, any play style, the
/// transfer window list (not the shortlist), shortlisted by anyone, sort order 0 (best first).
/// </summary>
public class PlayerFilter
{
	public string _name = string.Empty;
	public bool _interested = true;
	public int _maxAge = 100;
	public int _minAge = 0;
	public int _maxRating = 100;
	public int _minRating = 0;
	public PlayingPosition _playingPosition = PlayingPosition.None;
	public PlayStyle _playStyle = PlayStyle.max;
	public PlayerFilterStatus _status = PlayerFilterStatus.All;
	public bool transferWindowNotShortlist = true;
	public StaffType shortlistedBy = StaffType.Max;
	public int sortOrder = 0;
}
