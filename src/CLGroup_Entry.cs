/*
 * Turns a group's entries into ranked text lines. SetGroup sorts a copy of the entries and writes
 * one line per club into Text rows it creates under this object as they are needed. The rows are
 * kept between calls, so a later, shorter group reuses the first rows and hides the rest.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

//*******************************************************************************
//CHAMPIONS LEAGUE GROUP ENTRY
//Shows one Champions League group: its clubs ranked on points, then goal difference, then goals
//scored, each with games played, goal difference and points.
//*******************************************************************************
public class CLGroup_Entry : MonoBehaviour
{
    /// <summary>
    /// The rows only grow: each is created once, then reused or hidden by later calls.
    /// </summary>
    private List<Text> _rows = new List<Text>();

    public void SetGroup(CompetitionManager.CupEntry[] entries)
    {
        // OrderBy is stable, so clubs level on all three keys keep their entry order.
        List<CompetitionManager.CupEntry> table = entries.OrderByDescending(e => e._info.points)
            .ThenByDescending(e => e._info.goalDiff)
            .ThenByDescending(e => e._info.goalsFor)
            .ToList();

        for (int i = 0; i < table.Count; i++)
        {
            // A row is added only when the table is longer than any earlier one, named Row1, Row2
            // and so on.
            if (i == _rows.Count)
            {
                GameObject row = new GameObject("Row" + (i + 1));
                row.transform.SetParent(transform);
                _rows.Add(row.AddComponent<Text>());
            }

            LeagueInfo info = table[i]._info;
            // For example, the top club of a group with 6 played, goal difference 4 and 13 points
            // reads "1. <name>  <Played> 6  <GD> 4  <Pts> 13", with each label taken from the
            // localisation.
            _rows[i].text = string.Format("{0}. {1}  {2} {3}  {4} {5}  {6} {7}", i + 1, table[i]._club.ClubName,
                ScriptLocalization.Played, info.played, ScriptLocalization.GD, info.goalDiff, ScriptLocalization.Pts, info.points);
            _rows[i].gameObject.SetActive(true);
        }

        // Rows left over from a longer earlier group are hidden, not destroyed.
        for (int i = table.Count; i < _rows.Count; i++)
        {
            _rows[i].gameObject.SetActive(false);
        }
    }
}
