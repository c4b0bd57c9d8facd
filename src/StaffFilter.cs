/// <summary>
/// Holds staff search criteria; defaults span ages 0–100, ratings 0–100 and wages 0–1,000,000, with
/// contract status "All" and sort order 0.
/// </summary>
public class StaffFilter
{
	public string _name = string.Empty;
	public bool _interested = true;
	public int _maxAge = 100;
	public int _minAge = 0;
	public int _maxRating = 100;
	public int _minRating = 0;
	public int _maxWage = 1000000;
	public int _minWage = 0;
	public StaffType _staffRole = StaffType.Max;
	public string contractStatus = "All";
	public PlayStyle _playStyle = PlayStyle.max;
	public int sortOrder = 0;


}
