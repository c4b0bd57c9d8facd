/*
 * Card for one of the user's own staff; StaffTrainingPopUp redraws it after a course is bought.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaffDataCard : BasePanel
{
	public void UpdateDisplayData()
	{
		throw new System.NotImplementedException("issue 7");
	}
}
