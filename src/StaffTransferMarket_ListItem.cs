/*
 * One row of the staff search results. The managed scroll list fills it from a Staff through
 * UpdateData, and pressing it opens the staff search data card. The row shows the member's
 * identity, their club or a free-agent label, their wage, a playing style for coaching roles only,
 * and a marker when the member is attracted to the user's club.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaffTransferMarket_ListItem : ManagedScrollItem {
	[SerializeField] private Avatar _avatar;
	[SerializeField] private Text _targetName;
	[SerializeField] private Text _targetRating;
	[SerializeField] private Text _targetAge;
	[SerializeField] private Text _targetRole;
	[SerializeField] private ClubBadge _badge;
	[SerializeField] private Text _targetClub;
	[SerializeField] private Text _prefstyle;
    [SerializeField] private Text wage;
    [SerializeField] private Image attractedToYourClubImg;
    private StaffSearchDataCard goToStaffDataCard;
	public RectTransform _rect;
	private Staff _staff;


	public override RectTransform GetRect()
	{
		return _rect;
	}

	/// <summary>
	/// Data that is not a Staff becomes null through the as cast, and SetStaff then returns early,
	/// leaving the row unchanged.
	/// </summary>
	public override void UpdateData<T>(T data)
	{
		if (data != null)
		{
			SetStaff(data as Staff);
		}
	}

	public override void Destroy()
	{
		Destroy(gameObject);
	}

    public void SetStaffDataCard(Staff s, StaffSearchDataCard targetDataCard)
    {
        goToStaffDataCard = targetDataCard;
    }

    public void SetStaff(Staff s)
    {
        if (s == null)
        {
            return;
        }

        _staff = s;
        _avatar.SetFromSeed(_staff._avatarID); // Set Local Avatar
        _targetName.text = s.Name;
        _targetAge.text = s.GetAge().ToString();
        _targetRating.text = s.Rating.ToString();
        _targetRole.text = Utils.GetRoleString(s.Position);
        if (_badge != null)
        {
            _badge.SetBadge(s.GetClub());
        }

        // Scouts, physiotherapists and commercial managers get an empty style label.
        if (_staff.Position == StaffType.Manager || _staff.Position == StaffType.AssistantManager || _staff.Position == StaffType.Coach || _staff.Position == StaffType.AcademyManager)
        {
            _prefstyle.text = Utils.GetPlayingStyleString(s.PreferredPlaystyle);
        }
        else
        {
            _prefstyle.text = string.Empty;
        }

		if(s.GetClub() == null)
		{
			_targetClub.text = I2.Loc.ScriptLocalization.FreeAgent;
		}
		else
		{
        	_targetClub.text = s.GetClub().ClubName;
		}
        wage.text = Utils.GetFormattedCurrency(s.Wage);

        if (attractedToYourClubImg != null)
        {
            if (s.IsStaffMemberAtractedToClub(GameManager.Instance.GetMyClub()))
            {
                attractedToYourClubImg.gameObject.SetActive(true);
            }
            else
            {
                attractedToYourClubImg.gameObject.SetActive(false);
            }
        }
    }

	public void Pressed()
	{
		// Panel 40 of the MainNav group is used only if it is a StaffSearchDataCard. Otherwise, or
		// when no staff has been set yet, pressing does nothing.
		StaffSearchDataCard staffSearch = PanelManager.Instance.GetPanelGroup("MainNav").m_panels[40] as StaffSearchDataCard;
		if (staffSearch != null && _staff != null)
		{
			staffSearch.SetStaff(_staff);
            staffSearch.BringIn();        
		}
	}
}
