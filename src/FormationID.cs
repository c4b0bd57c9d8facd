/*
 * The formations a manager can prefer (Staff.PreferredFormation, saved in the staff JSON as its
 * number) and a MatchSquad plays. The name is the formation read from the back: _442 is four
 * defenders, four midfielders and two forwards. SquadController places the goalkeeper with the
 * _343 origins of slot 0, which every formation shares.
 */
public enum FormationID
{
    _442 = 0,
    _433 = 1,
    _451 = 2,
    _4231 = 3,
    _4411 = 4,
    _352 = 5,
    _343 = 6,
    _532 = 7,
    _541 = 8
}
