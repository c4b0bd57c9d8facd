/*
 * Picks a competition badge sprite and colours from the shape of a competition ID string. The ID's
 * length chooses the branch: one character, three or five, four, or six. Within a branch the first
 * character, the fourth character or the whole ID selects colours and sprite index, with colours
 * given as 0–255 channel values divided by 255 to fit Unity's 0–1 Color range. Unlisted lengths
 * change nothing, and unlisted characters within a branch leave the colours as they were.
 */
using UnityEngine;
using UnityEngine.UI;

public class CompetitionBadge : MonoBehaviour
{
    [SerializeField]
    private Image _badgeBackground;

    [SerializeField]
    private Image _badgeForeground;

    public void SetCompetition(string compID)
    {

        // compID must be non-null, since its Length is read first; any one-character ID gets
        // sprite 0 in red on white.
        if(compID.Length == 1)
        {
            // Re-enabled in each branch that uses it, because the '2'–'4' and six-character
            // branches turn it off and the same component can be set again.
            _badgeBackground.enabled = true;
            _badgeForeground.sprite = AvatarManager.Instance.GetCompetitionBadge(0);
            // 255/255f is 1, so this background is pure white.
            _badgeBackground.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
            _badgeForeground.color = new Color(255 / 255f, 0, 0);
        }
        else if(compID.Length == 3 || compID.Length == 5)
        {
            // Three- and five-character IDs share sprite 0 and are coloured by their first letter;
            // an ID starting with 'E' gets background (0, 23, 73)/255, about (0, 0.09, 0.29).
            _badgeBackground.enabled = true;
            _badgeForeground.sprite = AvatarManager.Instance.GetCompetitionBadge(0);
            switch (compID[0])
            {
                case 'E':
                    _badgeBackground.color = new Color(0, 23 / 255f, 73 / 255f);
                    _badgeForeground.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                    break;
                case 'F':
                    _badgeBackground.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                    _badgeForeground.color = new Color(77 / 255f, 92 / 255f, 100 / 255f);
                    break;
                case 'G':
                    _badgeBackground.color = new Color(227 / 255f, 0 / 255f, 0 / 255f);
                    _badgeForeground.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                    break;
                case 'I':

                    _badgeBackground.color = new Color(29 / 255f, 103 / 255f, 167 / 255f);
                    _badgeForeground.color = new Color(0 / 255f, 169 / 255f, 89 / 255f);
                    break;
                case 'S':
                    _badgeBackground.color = new Color(255 / 255f, 196 / 255f, 0 / 255f);
                    _badgeForeground.color = new Color(198 / 255f, 11 / 255f, 30 / 255f);
                    break;
            }
        }
        else if(compID.Length == 4)
        {
            // Four-character IDs branch on the fourth character: '1' uses sprite 1 with
            // first-letter colours, while '2' to '4' hide the background and show sprites 2 to 4
            // tinted white.
            switch (compID[3])
            {
                case '1':
                    _badgeBackground.enabled = true;
                    _badgeForeground.sprite = AvatarManager.Instance.GetCompetitionBadge(1);
                    switch (compID[0])
                    {
                        case 'E':
                            // With suffix '1' the 'E' colours swap relative to the
                            // three/five-character case: white background, dark blue (0, 23, 73)
                            // foreground.
                            _badgeBackground.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                            _badgeForeground.color = new Color(0, 23 / 255f, 73 / 255f);
                            break;
                        case 'F':
                            _badgeBackground.color = new Color(6 / 255f, 7 / 255f, 57 / 255f);
                            _badgeForeground.color = new Color(232 / 255f, 232 / 255f, 232 / 255f);
                            break;
                        case 'G':
                            _badgeBackground.color = new Color(0 / 255f, 134 / 255f, 80 / 255f);
                            _badgeForeground.color = new Color(240 / 255f, 237 / 255f, 24 / 255f);
                            break;
                        case 'I':
                            _badgeBackground.color = new Color(0 / 255f, 169 / 255f, 89 / 255f);
                            _badgeForeground.color = new Color(235 / 255f, 51 / 255f, 57 / 255f);
                            break;
                        case 'S':
                            _badgeBackground.color = new Color(217 / 255f, 0 / 255f, 0 / 255f);
                            _badgeForeground.color = new Color(213 / 255f, 170 / 255f, 114 / 255f);
                            break;
                    }
                    break;
                case '2':
                    _badgeBackground.enabled = false;
                    _badgeForeground.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                    _badgeForeground.sprite = AvatarManager.Instance.GetCompetitionBadge(2);
                    break;
                case '3':
                    _badgeBackground.enabled = false;
                    _badgeForeground.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                    _badgeForeground.sprite = AvatarManager.Instance.GetCompetitionBadge(3);
                    break;
                case '4':
                    _badgeBackground.enabled = false;
                    _badgeForeground.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                    _badgeForeground.sprite = AvatarManager.Instance.GetCompetitionBadge(4);
                    break;
            }
           
        }
        else if(compID.Length == 6)
        {
            // Six-character IDs are matched whole; only "UEFA_1" (sprite 5) and "UEFA_2" (sprite
            // 6) are handled, both without a background.
            _badgeBackground.enabled = false;
            switch(compID)
            {
                case "UEFA_1":
                    _badgeBackground.enabled = false;
                    _badgeForeground.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                    _badgeForeground.sprite = AvatarManager.Instance.GetCompetitionBadge(5);
                    break;
                case "UEFA_2":
                    _badgeBackground.enabled = false;
                    _badgeForeground.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                    _badgeForeground.sprite = AvatarManager.Instance.GetCompetitionBadge(6);
                    break;
            }


        }
    }
}
