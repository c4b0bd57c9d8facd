/*
 * Pairs a staff ID with its Staff object; only the ID is saved, and Load re-finds the object,
 * leaving it null if none matches.
 */
using System.Linq;
using UnityEngine;

using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class StaffKeyPair
{
	[JsonProperty]
	public int _staffID;
	// Not serialised - use staffID
	public Staff _staff;

	public StaffKeyPair(Staff s)
	{
		if (s == null)
		{
			Debug.Log("Error");
			return;
		}
		_staff = s;
		_staffID = s.StaffID;
	}

	public void Load()
	{
		_staff = DataManager.Instance.Staff.FirstOrDefault(s => s.StaffID == _staffID);
	}
}
