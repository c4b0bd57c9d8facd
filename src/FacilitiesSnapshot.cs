/*
 * Fills a club summary panel with the player's club name, today's date, stadium tier, capacity and
 * a reputation score, and places a star just after the rendered team name. OnEnable subscribes
 * RefreshPanel to DateManager.DateChanged and refreshes at once, and OnDisable unsubscribes, so
 * the panel updates on date changes only while it is active. With no club, the fields show
 * not-applicable text and the star is hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class FacilitiesSnapshot : MonoBehaviour {
	public Text teamName;
	public Text gameDate;
	public Text stadiumLvl;
	public Text capacity;
	public Text reputation;

	public GameObject reputationStar;

	private const float space = 40f;

	void OnEnable()
	{
		DateManager.DateChanged += RefreshPanel;

		RefreshPanel ();
	}

	void OnDisable()
	{
		DateManager.DateChanged -= RefreshPanel;
	}

	public void RefreshPanel()
	{
		Club club = GameManager.Instance.GetMyClub ();

		if (club != null) {
			int stadiumTier = club.GetStadiumTier ();
			this.teamName.text = club.ClubName;
			this.gameDate.text = DateManager.GetDate ().ToString ("D");
			this.stadiumLvl.text = string.Format (ScriptLocalization.StadiumLevelWithLevel, stadiumTier);
			// The "#,#" pattern groups thousands (12500 shows as 12,500), but a capacity of 0
			// formats as an empty string.
			this.capacity.text = string.Format (ScriptLocalization.CapacityWithAmount, club.GetCapacity (true).ToString ("#,#"));

			if (reputation != null) {
				Staff manager = club.GetStaffMember (StaffType.Manager);
				float repValue = 0;

				if (manager != null) {
					// Both branches divide by 3, so without a manager the two remaining ratings
					// are still divided by 3: ratings of 60 and 60 give 40, while adding a manager
					// rated 60 gives 60.
					repValue = (manager.Rating + club.GetStaffRating () + club.GetClubRating ()) / 3;
				} else {
					repValue = (club.GetStaffRating () + club.GetClubRating ()) / 3;
				}

				// The facilities level is added after averaging and the total is capped at 100.
				// For example, 60 plus level 5 gives 65, and the value is truncated to an int for
				// display.
				repValue += club.FacilitiesLevel;
				repValue = Mathf.Min (repValue, 100);

				reputation.text = ((int)repValue).ToString();
			}

			if (this.reputationStar != null) {
				this.reputationStar.SetActive (true);
				// Puts the star 40 units to the right of where the name's text ends and keeps its
				// own y and z.
				this.reputationStar.transform.position = new Vector3 (teamName.transform.position.x + teamName.preferredWidth + space, reputationStar.transform.position.y, reputationStar.transform.position.z);
			}
		} else {
			this.teamName.text = string.Empty;
			this.gameDate.text = DateManager.GetDate().ToString("D");
			this.stadiumLvl.text = string.Format (ScriptLocalization.StadiumLevelWithLevel, ScriptLocalization.NotApplicable);
			this.capacity.text = string.Format (ScriptLocalization.CapacityWithAmount, ScriptLocalization.NotApplicable);

			if (this.reputationStar != null) {
				this.reputationStar.SetActive (false);
			}
		}
	}

	public void Update()
	{
		// Repeats the star placement every frame while a club exists, so it follows changes to the
		// name's width or position between refreshes.
		if (this.reputationStar != null && GameManager.Instance.GetMyClub () != null) {
			this.reputationStar.SetActive (true);
			this.reputationStar.transform.position = new Vector3 (teamName.transform.position.x + teamName.preferredWidth + space, reputationStar.transform.position.y, reputationStar.transform.position.z);
		}
	}
}
