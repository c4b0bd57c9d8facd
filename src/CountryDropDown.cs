/*
 * Sets a flag or competition badge from a label string by comparing it with the localised names,
 * so it follows the current language. Start applies this to the object's own label, and the static
 * SetBadge overloads can also be called with other images and icon arrays. The string overload
 * resolves the player's club, one of five countries or a European competition. The Country
 * overload turns a country into an icon index.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountryDropDown : MonoBehaviour
{
    public Sprite[] _countryIcons;
    public Image _countryImage;
    public CompetitionBadge badge;
    public Text label;

    Country country;

    // Use this for initialization
    void Start()
    {
        // Start also requires the badge and the label, although SetBadge itself only needs the
        // image and a non-empty icon array.
        if (badge != null && label != null && _countryImage != null && _countryIcons != null && _countryIcons.Length > 0)
        {
            SetBadge(label.text, _countryIcons, badge, _countryImage);
        }
    }

    /// <summary>
    /// Matching uses exact equality with the localised strings, so unknown text or text in another
    /// language changes nothing. Country entries show the flag and hide the badge; European
    /// competitions hide the flag and show the badge.
    /// </summary>
    public static void SetBadge(string labelText, Sprite[] _countryIcons, CompetitionBadge badge, Image _countryImage)
    {
        if (_countryImage != null && _countryIcons != null && _countryIcons.Length > 0)
        {
            if (labelText.Equals(I2.Loc.ScriptLocalization.Your_Club))
            {
                // The flag comes from the player's club's country. With no club the flag is left
                // as it was, but the badge is still hidden.
                Club clubData = GameManager.Instance.GetMyClub();

                if (clubData != null)
                {
                    SetBadge(clubData.Country, _countryImage, _countryIcons);
                }

                if (badge != null)
                    badge.gameObject.SetActive(false);
            }
            else if (labelText.Equals(I2.Loc.ScriptLocalization.England))
            {
                SetBadge(Country.England, _countryImage, _countryIcons);

                if (badge != null)
                    badge.gameObject.SetActive(false);
            }
            else if (labelText.Equals(I2.Loc.ScriptLocalization.France))
            {
                SetBadge(Country.France, _countryImage, _countryIcons);

                if (badge != null)
                    badge.gameObject.SetActive(false);
            }
            else if (labelText.Equals(I2.Loc.ScriptLocalization.Germany))
            {
                SetBadge(Country.Germany, _countryImage, _countryIcons);

                if (badge != null)
                    badge.gameObject.SetActive(false);
            }
            else if (labelText.Equals(I2.Loc.ScriptLocalization.Italy))
            {
                SetBadge(Country.Italy, _countryImage, _countryIcons);

                if (badge != null)
                    badge.gameObject.SetActive(false);
            }
            else if (labelText.Equals(I2.Loc.ScriptLocalization.Spain))
            {
                SetBadge(Country.Spain, _countryImage, _countryIcons);

                if (badge != null)
                    badge.gameObject.SetActive(false);
            }
            else if (labelText.Equals(I2.Loc.ScriptLocalization.ChampionsLeague))
            {
                // The Champions League uses competition ID UEFA_1 and the UEFA Cup uses UEFA_2.
                // CompetitionDisplay_Panel shows the same UEFA_1 badge for its Champions League
                // entry.
                _countryImage.gameObject.SetActive(false);

                if (badge != null)
                {
                    badge.gameObject.SetActive(true);
                    badge.SetCompetition("UEFA_1");
                }
            }
            else if (labelText.Equals(I2.Loc.ScriptLocalization.UEFACup))
            {
                _countryImage.gameObject.SetActive(false);

                if (badge != null)
                {
                    badge.gameObject.SetActive(true);
                    badge.SetCompetition("UEFA_2");
                }
            }


        }
    }

    /// <summary>
    /// Indices 0 to 4 follow England, France, Germany, Italy, Spain, so _countryIcons needs at
    /// least five sprites in that order. Any other country matches no case and leaves the image and
    /// its active state unchanged.
    /// </summary>
    public static void SetBadge(Country country, Image _countryImage, Sprite[] _countryIcons)
    {
        switch (country)
        {
            case Country.England:
                _countryImage.gameObject.SetActive(true);
                _countryImage.sprite = _countryIcons[0];
                break;
            case Country.France:
                _countryImage.gameObject.SetActive(true);
                _countryImage.sprite = _countryIcons[1];
                break;
            case Country.Germany:
                _countryImage.gameObject.SetActive(true);
                _countryImage.sprite = _countryIcons[2];
                break;
            case Country.Italy:
                _countryImage.gameObject.SetActive(true);
                _countryImage.sprite = _countryIcons[3];
                break;
            case Country.Spain:
                _countryImage.gameObject.SetActive(true);
                _countryImage.sprite = _countryIcons[4];
                break;
        }
    }
}
