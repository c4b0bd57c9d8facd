/*
 * Asks the user's manager to adopt the user's style (from the ticker's TalkToManagerIntro);
 * SetStaff chooses the manager before the pop-up is brought in.
 */
using UnityEngine;
using UnityEngine.UI;

public class ForceTacticsPopUp : BasePanel
{
	private Staff _staff;

	public void SetStaff(Staff staff)
	{
		_staff = staff;
	}
}
