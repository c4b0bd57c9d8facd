/*
 * Asks the user's manager to adopt the user's style (from the ticker's TalkToManagerIntro);
 * SetStaff chooses the manager before the pop-up is brought in.
 * The user suggests a formation, a mentality in possession and a defensive tactic (the manager's
 * PreferredFormation, Mentality and Tactic, which the match squad plays); a controlling manager
 * (Personality 5, the one who will not adopt the user's playing style either) disagrees, any other
 * agrees and takes them up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class ForceTacticsPopUp : BasePanel
{
	public Avatar avatar;
	public Text managerName;
	public Dropdown formation;
	public Dropdown mentality;
	public Dropdown tactic;
	public Text responseText;
	private Staff _staff;

	public void SetStaff(Staff staff)
	{
		_staff = staff;
	}

	public override void BringIn(bool calledByManager = false)
	{
		base.BringIn(calledByManager);
		if (calledByManager && _staff != null)
		{
			avatar.SetFromSeed(_staff._avatarID);
			managerName.text = _staff.Name;
			responseText.text = ScriptLocalization.Please_select_what_formation_and_tactics_you_belie;
			if (formation.options.Count == 0)
			{
				// _442 reads 4-4-2
				List<string> formations = new List<string>();
				foreach (FormationID id in Enum.GetValues(typeof(FormationID)))
				{
					formations.Add(string.Join("-", id.ToString().Substring(1).ToCharArray()));
				}
				formation.AddOptions(formations);
				mentality.AddOptions(new List<string> { ScriptLocalization.Get("Cautious"), ScriptLocalization.Get("Balanced"), ScriptLocalization.Get("Attacking") });
				tactic.AddOptions(new List<string> { ScriptLocalization.Defend_Deep, ScriptLocalization.Low_Pressing, ScriptLocalization.High_Pressing });
			}
			formation.value = (int)_staff.PreferredFormation;
			mentality.value = _staff.Mentality;
			tactic.value = _staff.Tactic;
		}
	}

	public void SuggestPressed()
	{
		if (_staff == null || _staff.StaffID == -1)
		{
			return;
		}
		if (_staff.Personality == 5)
		{
			responseText.text = ScriptLocalization.ManagerForceTacticsDisagree;
			return;
		}
		_staff.PreferredFormation = (FormationID)formation.value;
		_staff.Mentality = mentality.value;
		_staff.Tactic = tactic.value;
		responseText.text = ScriptLocalization.ManagerForceTacticsAgree;
	}
}
