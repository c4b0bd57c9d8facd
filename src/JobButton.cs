/*
 * Shows one club as a selectable job vacancy and reports the selection to the jobs panel. SetTeam
 * takes either a club object or an ID looked up in the loaded clubs, stores the club and calls
 * UpdateButton. UpdateButton fills in league, standing, targets, colours, badge, country flag and
 * any rating requirement. OnToggle passes the stored club to the parent panel when its toggle
 * turns on.
 */
using UnityEngine;
using UnityEngine.UI;

public class JobButton : MonoBehaviour {

	public Text clubName;
	public Text clubLeague;
	public Text clubLeaguePos;
	public Text clubExpectations;
	public Text requiredTier;
	public Image[] primaryColParts;
	public Image[] secondaryColParts;
	public ClubBadge _badge;
	
	public int teamID;

	public JobsPanel _parentPanel;
	public Toggle _toggle;

	private Club team;

	public Sprite[] _countryIcons;
	public Image _countryImage;

	public Toggle GetToggle(){
		return _toggle;
	}

	public void UpdateButton(){
		// Both checks must pass, so a zero ID or no stored club leaves every field unchanged.
		if (teamID > 0 && team != null) {
			clubName.text = team.ClubName;
			clubLeague.text = League.GetLeagueName(team.GetCurrentLeague()._country, team.GetCurrentLeague()._tier);
			clubLeaguePos.text = "(" + team.GetCurrentPositionString () + ")";
			clubExpectations.text = I2.Loc.ScriptLocalization.Targets + " " + team.GetExpectedFinishAsString ();
			Staff manager = team.GetStaffMember (StaffType.Manager);
			if (requiredTier != null) {
				if (!DataManager.Instance.CurrentUser.CanApplyForJob (team)) {
					// The shown requirement is the club rating minus 6, so a club rated 70 shows
					// 64.
					requiredTier.text = string.Format(I2.Loc.ScriptLocalization.RatingOfRequired, team.GetClubRating() - 6);
				} else {
					requiredTier.text = string.Empty;
				}
			}
			if(_badge != null){
				_badge.SetBadge(team);
			}

			if (primaryColParts != null) {
				for (int i = 0; i < primaryColParts.Length; i++) {
					primaryColParts[i].color = Utils.HexToColor (team.Color1);
				}
			}
			if (secondaryColParts != null) {
				for (int i = 0; i < secondaryColParts.Length; i++) {
					secondaryColParts[i].color = Utils.HexToColor (team.Color2);
				}
			}
			
				// Flags are picked by index 0 to 4 for England, France, Germany, Italy and Spain;
				// any other country keeps the previous sprite.
				switch(team.Country) {
				case Country.England:
					_countryImage.sprite = _countryIcons[0];
				break;
				case Country.France:
					_countryImage.sprite = _countryIcons[1];
					break;

				case Country.Germany:
				_countryImage.sprite = _countryIcons[2];
				break;
				case Country.Italy:
				_countryImage.sprite = _countryIcons[3];
				break;
				case Country.Spain:
				_countryImage.sprite = _countryIcons[4];
					break;
				}
			}
	}

	public void SetTeam(Club newTeam)
	{
		if (newTeam != null) {
			this.team = newTeam;
			this.teamID = newTeam.ClubID;
			UpdateButton ();
		}
	}

	public void SetTeam(int newTeamID){
		Club t = DataManager.Instance.Clubs.Find (delegate(Club c) {
			return c.ClubID == newTeamID;
		});
		SetTeam (t);
	}

	public void SetParentPanel(JobsPanel parentPanel){
		this._parentPanel = parentPanel;
	}

	public void OnToggle(){
		if (_parentPanel != null && _toggle.isOn) {
			_parentPanel.SelectClub (team);
		}
	}
}
