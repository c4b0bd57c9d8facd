/*
 * Offers a paid qualification course for one staff member and applies its effects when it is
 * bought. SetStaffType stores the member and an optional data card before BringIn runs. BringIn
 * picks the title, body and one of three badges by role, and shows the store price.
 * PurchasePressed either completes the purchase or opens the coin shop, and closes the popup in
 * both cases.
 */
using UnityEngine;
using UnityEngine.UI;


public class StaffTrainingPopUp : BasePanel
{
    public Text titleText;
    public Text courseName;
    public Text bodyText;
    public Text cost;
    public Image CoachingBadge;
    public Image PhysioBadge;
    public Image commercialBadge;
    private Staff _staffMember;
    private StaffDataCard _staffDataCard;

	public void SetStaffType(Staff staff, StaffDataCard staffDataCard = null) {
		_staffMember = staff;
        _staffDataCard = staffDataCard;
	}


    public override void BringIn(bool calledByManager)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            // Every field, including the cost, is filled only when courseName is assigned. A role
            // outside the three groups keeps the previous title, body and badges but still gets a
            // price.
            if (courseName != null)
            {
                Club club = GameManager.Instance.GetMyClub();
                // Scouts, managers, assistant managers, coaches and academy managers all share the
                // coaching course and badge.
                switch (_staffMember.Position)
                {
                case StaffType.Scout:
                case StaffType.Manager:
                case StaffType.AssistantManager:
                case StaffType.Coach:
                case StaffType.AcademyManager:
                    {
                        titleText.text = I2.Loc.ScriptLocalization.INCREASE_COACHING_LEVEL;
                        bodyText.text = string.Format(I2.Loc.ScriptLocalization.EnrolStaff);
                        courseName.text = Staff.GetNextQualification(_staffMember);
                        CoachingBadge.gameObject.SetActive(true);
                        PhysioBadge.gameObject.SetActive(false);
                        commercialBadge.gameObject.SetActive(false);
                    }
                    break;
                case StaffType.Physiotherapist:
                    {
                        titleText.text = I2.Loc.ScriptLocalization.INCREASE_PHYSIO_LEVEL;
                        bodyText.text = string.Format(I2.Loc.ScriptLocalization.EnrolPhysio);
                        courseName.text = Staff.GetNextQualification(_staffMember);
                        CoachingBadge.gameObject.SetActive(false);
                        PhysioBadge.gameObject.SetActive(true);
                        commercialBadge.gameObject.SetActive(false);
                    }
                    break;
                    case StaffType.CommercialManager:
                    {
                        titleText.text = I2.Loc.ScriptLocalization.INCREASE_COMMERCIAL_LEVEL;
                        bodyText.text = string.Format(I2.Loc.ScriptLocalization.EnrolCommercialManager);
                        courseName.text = Staff.GetNextQualification(_staffMember);
                        CoachingBadge.gameObject.SetActive(false);
                        PhysioBadge.gameObject.SetActive(false);
                        commercialBadge.gameObject.SetActive(true);
                    }
                    break;
                    default: break;
                }
                cost.text = StoreManager.GetStaffTrainingPrice(_staffMember).ToString();
            }
        }
    }

    public void PurchasePressed()
    {
        // On success the member gains 25 morale, capped at 100, so 90 becomes 100. This happens
        // between a confirmation message and a completion message whose last argument is 60. The
        // data card, if one was given, redraws afterwards.
        if (StoreManager.PurchaseStaffTraining(_staffMember))
        {
            PanelManager.Instance.ShowTickerTapeMessage(_staffMember, TickerTapeEntry.TickerTapePanelType.StaffTrainingConfirm, null,  I2.Loc.ScriptLocalization.ButtonOkay);
            _staffMember.Morale = Mathf.Min(100.0f, _staffMember.Morale + 25.0f);
            PanelManager.Instance.ShowTickerTapeMessage(_staffMember, TickerTapeEntry.TickerTapePanelType.StaffTrainingComplete, null,  I2.Loc.ScriptLocalization.ButtonOkay, 60);
            if (_staffDataCard != null)
            {
                _staffDataCard.UpdateDisplayData();
            }
        }
        else
        {
            // A failed purchase opens the coin purchase panel instead; the popup is dismissed
            // either way.
            PanelManager.Instance.ShowBuyCoinsPanel(true);
        }
        Dismiss();
    }
}
