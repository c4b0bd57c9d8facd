/*
 * Labels a competition entry from the ID held in the id text, showing its name and badge. When
 * CompetitionManager gives an empty name, the entry is treated as an all-competitions choice: the
 * raw text is kept as the label and the badge is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class CompetitionDropDown : MonoBehaviour
{
    public Text id;
    public Text label;

    public CompetitionBadge badge;

    bool allCompetitions = false;

    // Use this for initialization
    void Start ()
    {
        if (id != null)
        {
            allCompetitions = false;

            if (label != null)
            {
                label.text = CompetitionManager.GetCompetitionName(id.text);
                if (label.text == string.Empty)
                {
                    allCompetitions = true;
                    label.text = id.text;
                }
                    
            }

            if (badge != null)
            {
                if (allCompetitions)
                    badge.gameObject.SetActive(false);
                else
                {
                    badge.gameObject.SetActive(true);
                    badge.SetCompetition(id.text);
                }

            }
        }
    }
}
