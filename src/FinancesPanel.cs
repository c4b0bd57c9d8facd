/*
 * Fills the finances screen for the player's club each time the panel manager brings it in. All
 * amounts come from the club's finance controller and are formatted by Utils.GetFormattedCurrency.
 * Last-year sponsorship and TV amounts go through the localised PreviousYearAmount pattern. Gate,
 * merchandise, commercial and competition income are each shown this year, last year and as a
 * whole-number percent change.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class FinancesPanel : BasePanel
{
    public Text netText;
    public Text balanceText;
    public Text wageBudgetText;
    public Text revenueText;
    public Text transferBudgetText;
    public Text financialHealthText;
    public Text annualSponsorshipRevenue;
    public Text annualSponsorshipRevenueLastYear;
    public Text annualTVRevenue;
    public Text annualTVRevenueLastYear;

    public Text gateReciptsThisYear;
    public Text gateReciptsLastYear;
    public Text gateReciptsDiff;

    public Text MerchandiseThisYear;
    public Text MerchandiseLastYear;
    public Text MerchandiseDiff;

    public Text CommercialSalesThisYear;
    public Text CommercialSalesLastYear;
    public Text CommercialSalesDiff;

    public Text CompetitionIncomeThisYear;
    public Text CompetitionIncomeLastYear;
    public Text CompetitionIncomeDiff;

    public ClubBadge _badge;

    /// <summary>
    /// Refreshes only when calledByManager is true; other calls just run the base behaviour. The
    /// club is read again at each opening, so the figures reflect its current state.
    /// </summary>
    public override void BringIn(bool calledByManager)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            Club myClubInfo;

            myClubInfo = GameManager.Instance.GetMyClub();

            netText.text = Utils.GetFormattedCurrency(myClubInfo._financeController.GetAnnualNet());

            balanceText.text = Utils.GetFormattedCurrency(myClubInfo._financeController.Balance);

            revenueText.text = Utils.GetFormattedCurrency(myClubInfo._financeController.GetAnnualIncome());

            wageBudgetText.text = Utils.GetFormattedCurrency(myClubInfo._financeController.GetRemainingWageBudget(true));

            transferBudgetText.text = Utils.GetFormattedCurrency(myClubInfo._financeController.GetRemainingTransferBudget(true));

            financialHealthText.text = myClubInfo._financeController.GetFinancialHealthString();

            annualSponsorshipRevenue.text = Utils.GetFormattedCurrency(myClubInfo._financeController.GetSponsorshipRevenue(SponsorshipType.max, true));

            annualSponsorshipRevenueLastYear.text = string.Format(ScriptLocalization.PreviousYearAmount, Utils.GetFormattedCurrency(myClubInfo._financeController._lastYearsSponsorshipRevenue));

            // TV money is cast to int before formatting, which drops any fraction.
            annualTVRevenue.text = Utils.GetFormattedCurrency((int)myClubInfo._financeController._tvMoney);

            annualTVRevenueLastYear.text = string.Format(ScriptLocalization.PreviousYearAmount, Utils.GetFormattedCurrency(myClubInfo._financeController._lastYearsTVRevenue));


            gateReciptsThisYear.text = Utils.GetFormattedCurrency(myClubInfo._financeController._netGateIncome);

            gateReciptsLastYear.text = Utils.GetFormattedCurrency(myClubInfo._financeController._lastYearsGateRecipts);

            // When last year is zero, a dash is shown instead of dividing by zero. Otherwise the
            // change is a percent of last year: for example, 150,000 now against 120,000 gives
            // 30,000 / 120,000 = 0.25, times 100 = 25%.
            if (myClubInfo._financeController._lastYearsGateRecipts == 0)
                gateReciptsDiff.text = "-";
            else
            {
                float diff = myClubInfo._financeController._netGateIncome - myClubInfo._financeController._lastYearsGateRecipts;
                diff /= myClubInfo._financeController._lastYearsGateRecipts;

                diff *= 100;

                // The int cast truncates toward zero, so 12.9 shows as 12% and -7.5 as -7%. A fall
                // keeps its minus sign.
                gateReciptsDiff.text = string.Format("{0}%", (int)diff);
            }


            MerchandiseThisYear.text = Utils.GetFormattedCurrency(myClubInfo._financeController._netMerchIncome);

            MerchandiseLastYear.text = Utils.GetFormattedCurrency(myClubInfo._financeController._lastYearsMerchandiseRevenue);

            // Same zero guard and percent change as gate receipts, applied to merchandise.
            if (myClubInfo._financeController._lastYearsMerchandiseRevenue == 0)
                MerchandiseDiff.text = "-";
            else
            {
                float diff = myClubInfo._financeController._netMerchIncome - myClubInfo._financeController._lastYearsMerchandiseRevenue;
                diff /= myClubInfo._financeController._lastYearsMerchandiseRevenue;

                diff *= 100;

                MerchandiseDiff.text = string.Format("{0}%", (int)diff);
            }


            CommercialSalesThisYear.text = Utils.GetFormattedCurrency(myClubInfo._financeController._netCommercialIncome);

            CommercialSalesLastYear.text = Utils.GetFormattedCurrency(myClubInfo._financeController._lastYearsCommercialSalesRevenue);

            // Same zero guard and percent change, applied to commercial sales.
            if (myClubInfo._financeController._lastYearsCommercialSalesRevenue == 0)
                CommercialSalesDiff.text = "-";
            else
            {
                float diff = myClubInfo._financeController._netCommercialIncome - myClubInfo._financeController._lastYearsCommercialSalesRevenue;
                diff /= myClubInfo._financeController._lastYearsCommercialSalesRevenue;

                diff *= 100;

                CommercialSalesDiff.text = string.Format("{0}%", (int)diff);
            }


            CompetitionIncomeThisYear.text = Utils.GetFormattedCurrency(myClubInfo._financeController._netCompetitionIncome);

            CompetitionIncomeLastYear.text = Utils.GetFormattedCurrency(myClubInfo._financeController._lastYearsCompetitionIncome);

            // Same pattern for competition income, so a season following one with no competition
            // income shows a dash.
            if (myClubInfo._financeController._lastYearsCompetitionIncome == 0)
                CompetitionIncomeDiff.text = "-";
            else
            {
                float diff = myClubInfo._financeController._netCompetitionIncome - myClubInfo._financeController._lastYearsCompetitionIncome;
                diff /= myClubInfo._financeController._lastYearsCompetitionIncome;

                diff *= 100;

                CompetitionIncomeDiff.text = string.Format("{0}%", (int)diff);
            }


            // The badge is optional, while every text field above is written without a check.
            if (_badge != null)
            {
                _badge.SetBadge(myClubInfo);
            }
        }
    }
}
