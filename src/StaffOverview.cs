/*
 * Shows the name and role of the club's staff member of the Inspector-set type; enabling reads the
 * player's own club, while the public overload accepts any club.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaffOverview : MonoBehaviour 
{

	public StaffType staffType;

	public Text staffName;
	public Text staffPosition;

	void OnEnable()
	{
		UpdateDisplayData();
	}

	void UpdateDisplayData()
	{
		Club club = GameManager.Instance.GetMyClub();

		// With no club or no staff member of this type, both texts keep their previous values.
		if (club != null)
		{
			Staff staffMember = club.GetStaffMember(staffType);
			if (staffMember != null)
			{
				staffName.text = staffMember.Name;
				staffPosition.text = StaffController.GetStaffRoleString(staffType);
			}
		}
	}

	public void UpdateDisplayData(Club myClub)
	{
		if (myClub != null)
		{
			Staff staffMember = myClub.GetStaffMember(staffType);
			if (staffMember != null)
			{
				staffName.text = staffMember.Name;
				staffPosition.text = StaffController.GetStaffRoleString(staffType);
			}
		}
	}
}
