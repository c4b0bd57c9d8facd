/*
 * Fills one transfer-market row for a Player and opens the matching player info panel when the row
 * is pressed. SetPlayer writes name, age, rating, position, role, wage, value, club and kit
 * colours. It also shows the optional indicators for being attracted to the user's club, being
 * loanable, and the contract expiry year. For shortlisted players it shows who shortlisted them,
 * as "You" with the user's avatar or as a staff role with that staff member's avatar.
 */
using UnityEngine;
using UnityEngine.UI;

public class TransferMarketListItem : ManagedScrollItem
{
    [SerializeField]
    private Text _targetName;
    [SerializeField]
    private Text _targetRating;
    [SerializeField]
    private Text _targetAge;
    [SerializeField]
    private Text _targetWage;
    [SerializeField]
    private Text _targetPosition;
    [SerializeField]
    private Text _targetRole;
    [SerializeField]
    private Text _targetClub;
    [SerializeField]
    private Text _targetValue;
    [SerializeField]
    private Text _contractExp;
    [SerializeField]
    private Text _preferStyle;
    [SerializeField]
    private Avatar _avatar;
    [SerializeField]
    private ClubBadge _badge;
    [SerializeField]
    private Image attractedToYourClubImg;
    [SerializeField]
    private Image loanableImg;
    [SerializeField]
    private Text _shortlistedText;
    [SerializeField]
    private Avatar _shortlistedAvatar;

    private Player _player;

    public RectTransform _rect;
    public override RectTransform GetRect()
    {
        return _rect;
    }
    public override void UpdateData<T>(T data)
    {
        if (data != null)
        {
            // A non-null item that is not a Player becomes null through the "as" cast, and
            // SetPlayer then logs an error.
            SetPlayer(data as Player);
        }
    }

    public override void Destroy()
    {
        Destroy(this.gameObject);
    }


    public void SetPlayer(Player p)
    {
        if (p == null)
        {
            Debug.LogError("Null Player");
            return;
        }

        _player = p;

        _avatar.SetFromSeed(p._avatarID);
        _avatar.SetPlayerClothes(1, p.GetKitColor(Avatar.CustomColorIDs.Primary), p.GetKitColor(Avatar.CustomColorIDs.Secondary));
        _targetName.text = p.PlayerName;
        _targetAge.text = p.GetAge().ToString();
        _targetRating.text = p.GetRoundedOverallRating().ToString();
        _targetPosition.text = Player.GetExactRoleString(p.Position);
        _preferStyle.text = Utils.GetPlayingStyleString(p.PreferredPlaystyle);
        _targetRole.text = p.GetRoleString();
        _targetWage.text = Utils.GetFormattedCurrency(p.Wage);
        // The badge is set even for a free agent; the club text handles null separately.
        if (_badge != null)
        {
            _badge.SetBadge(p.GetClub());
        }
        if (p.GetClub() == null)
        {
            _targetClub.text = I2.Loc.ScriptLocalization.FreeAgent;
        }
        else
        {
            _targetClub.text = p.GetClub().ClubName;
        }

        Club myClub = GameManager.Instance.GetMyClub();

        if (attractedToYourClubImg != null)
        {
            // Both indicators stay hidden when the user has no club.
            if (myClub != null && p.IsPlayerAttractedToClub(myClub))
            {
                attractedToYourClubImg.enabled = true;
            }
            else
            {
                attractedToYourClubImg.enabled = false;
            }
        }

        if (loanableImg != null)
        {
            if (myClub != null && p.IsPlayerLoanableByClub(myClub, true))
            {
                loanableImg.enabled = true;
            }
            else
            {
                loanableImg.enabled = false;
            }
        }
        if(_contractExp != null)
        {
            _contractExp.text = p.GetContractExpiryYearString();
        }
        _targetValue.text = Utils.GetFormattedCurrency(p.GetGenericPlayerValuation());

        // When the player is not shortlisted, the shortlist text and avatar are left as they were
        // and keep whatever an earlier SetPlayer call wrote.
        if (TransferMarket.IsShortlisted(p))
        {
            StaffType shortlistedBy = TransferMarket.GetShortlistedBy(p);
            if (_shortlistedText != null)
            {
                // StaffType.Max marks a player the user shortlisted personally.
                if (shortlistedBy == StaffType.Max)
                {
                    _shortlistedText.text = I2.Loc.ScriptLocalization.You;
                }
                else
                {
                    _shortlistedText.text = string.Format("{0}", Utils.GetRoleString(shortlistedBy));
                }
               
            }
            if (_shortlistedAvatar != null)
            {
                if (shortlistedBy == StaffType.Max)
                {
                    _shortlistedAvatar.SetFromSeed(DataManager.Instance.CurrentUser.avatar);
                }
                else if (myClub != null)
                {
                    // If the club has no staff member of that type, the avatar is left unchanged.
                    Staff staff = myClub.GetStaffMember(shortlistedBy);
                    if (staff != null)
                    {
                        _shortlistedAvatar.SetFromSeed(staff._avatarID);
                    }
                }
            }
        }
    }

    public void Pressed()
    {
        Club club = GameManager.Instance.GetMyClub();
        // Players at the user's club, and players loaned out from it, open the panel at index 18
        // of the "MainNav" group; every other player opens the panel at index 34.
        if (club!=null && (_player.GetClub() == club || club._squadController.IsLoanedOutFromThisClub(_player)))
        {
            PlayerInfo_Panel playerInfo_Panel = PanelManager.Instance.GetPanelGroup("MainNav").m_panels[18] as PlayerInfo_Panel;
            if (playerInfo_Panel != null && _player != null)
            {
                playerInfo_Panel.SetPlayer(_player);
                playerInfo_Panel.BringIn();
            }
        }
        else
        {
            PlayerInfo_Panel playerInfo_Panel = PanelManager.Instance.GetPanelGroup("MainNav").m_panels[34] as PlayerInfo_Panel;
            if (playerInfo_Panel != null && _player != null)
            {
                playerInfo_Panel.SetPlayer(_player);
                playerInfo_Panel.BringIn();
            }
        }
    }
}
