/*
 * Builds the competition editor's entry list: every league then every cup for each country, then
 * the two UEFA competitions, each as a prefab instance parented under this object. The list is
 * built once and reused, and is rebuilt only when forced, which happens whenever TextEntryPopUp
 * reports a renamed competition while this object is enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CompetitionDisplayEditor : MonoBehaviour
{
	public CompetitionEntry _entryPrefab;

	private CompetitionDisplay_Panel editorPanel;

	private List<CompetitionEntry> competitionDisplay = new List<CompetitionEntry>();

	private void OnEnable()
	{
		TextEntryPopUp.OnCompetitionNameChanged += ForceUpdateTableDisplay;
	}

	private void OnDisable()
	{
		TextEntryPopUp.OnCompetitionNameChanged -= ForceUpdateTableDisplay;
	}

	public void SetUpEditorPanel(CompetitionDisplay_Panel leagueEditorPanel)
	{
		editorPanel = leagueEditorPanel;
	}

	public void ForceUpdateTableDisplay()
	{
		UpdateTableDisplay(true);
	}

	public void UpdateTableDisplay(bool force = false)
	{

		// Skips rebuilding when entries already exist, so unforced calls after the first build do
		// nothing.
		if (competitionDisplay != null && competitionDisplay.Count > 0 && !force)
		{
			return;
		}

		ClearEntries();

		Country[] countryLeagues = new Country[]
		{
			Country.England, Country.France, Country.Germany, Country.Italy, Country.Spain
		};

		for (int i = 0; i < countryLeagues.Length; ++i)
		{
			//Go through premier,championship,league one,league two for each country 
			int leagueCount = CompetitionManager.GetLeagueCountForCountry((Country)i);

			for (int j = 0; j < leagueCount; ++j)
			{
				// League and cup numbers are 1-based: a country with four leagues asks for leagues
				// 1 to 4.
				AddCompetition(CompetitionManager.GetLeagueID((Country)i, j + 1), true, editorPanel);
			}

			//Go through cups for the country
			int cupCount = CompetitionManager.GetCupCountForCountry((Country)i);

			for (int j = 0; j < cupCount; ++j)
			{
				AddCompetition(CompetitionManager.GetCupID((Country)i, j + 1), false, editorPanel);
			}
		}

		//UEFA
		AddCompetition("UEFA_1", false, editorPanel);
		AddCompetition("UEFA_2", false, editorPanel);
	}

	void ClearEntries()
	{
		if (competitionDisplay == null)
		{
			return;
		}

		// Walks backwards so RemoveAt never shifts an entry still to be visited.
		for (int i = competitionDisplay.Count - 1; i >= 0; --i)
		{
			Destroy(competitionDisplay[i].gameObject);
			competitionDisplay.RemoveAt(i);
		}

	}

	void AddCompetition(string competitionID, bool isLeague, CompetitionDisplay_Panel editorPanel)
	{
		CompetitionEntry entry = Instantiate(_entryPrefab);

		if (entry != null)
		{
			entry.transform.SetParent(transform);
			// Scale and position are reset after parenting because SetParent keeps the world
			// transform, which can leave odd local values under a scaled parent.
			entry.transform.localScale = Vector3.one;
			entry.transform.localPosition = Vector3.zero;
			entry.SetEntryInfo(competitionID, isLeague, editorPanel);
			entry.transform.parent = transform;
			competitionDisplay.Add(entry);
		}
	}
}
