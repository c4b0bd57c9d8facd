/*
 * Card for a staff member of another club or a free agent (MainNav panel 40, the ticker's preview
 * card). SetStaff chooses the member before BringIn shows the card.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaffSearchDataCard : BasePanel
{
	private Staff _staff;

	public void SetStaff(Staff staff)
	{
		_staff = staff;
	}
}
