/*
 * Sets a two-layer badge whose sprites come from the avatar manager and are tinted by two colours.
 * SetBadge(Club) picks sprites by the user's chosen badge for a custom club, otherwise by ClubID,
 * and tints with the club's hex colours; the other overload takes a badge index and colours
 * directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClubBadge : MonoBehaviour
{
    [SerializeField]
    private Image _badgeBackground;

    [SerializeField]
    private Image _badgeForeground;

    public void SetBadge(Club club)
    {
        if (club != null)
        {
            Sprite background, foreground;

            if (club.IsCustomClub())
            {
                // A custom club's sprites follow the current user's clubBadge value rather than
                // its ClubID.
                AvatarManager.Instance.GetClubBadge(DataManager.Instance.CurrentUser.clubBadge, out background,
                    out foreground);
            }
            else
            {
                AvatarManager.Instance.GetClubBadge(club.ClubID, out background, out foreground);
            }
            _badgeBackground.color = Utils.HexToColor(club.Color1);
            _badgeForeground.color = Utils.HexToColor(club.Color2);
            _badgeBackground.sprite = background;
            _badgeForeground.sprite = foreground;
            
        }
        else
        {
            // Without a club, badge index 159 is shown with a white background and gray
            // foreground.
            Sprite background, foreground;
            AvatarManager.Instance.GetClubBadge(159, out background, out foreground);
            _badgeBackground.color = Color.white;
            _badgeForeground.color = Color.gray;
            _badgeBackground.sprite = background;
            _badgeForeground.sprite = foreground;
        }
       
    }

    public void SetBadge(int index, Color color1, Color color2)
    {
        Sprite background, foreground;
        

            AvatarManager.Instance.GetClubBadge(index, out background, out foreground);
        
     
        _badgeBackground.color = color1;
        _badgeForeground.color = color2;
        _badgeBackground.sprite = background;
        _badgeForeground.sprite = foreground;
    }
}
