/*
 * Shows the fans' confidence in the user and in the manager, both read from the current user. Each
 * value is cut to a whole number, written as text and passed to
 * HintsAndTipsPanel.SetConfidenceImage to set its image. Nothing updates until RefreshPanel is
 * called.
 */
using UnityEngine;
using UnityEngine.UI;

public class FansSnapshotPanel : MonoBehaviour {

    [SerializeField]
    private Text chairmanConfidence;
    [SerializeField]
    private Image chairmanConfidenceImg;
    [SerializeField]
    private Text managerConfidence;
    [SerializeField]
    private Image managerConfidenceImg;

    public void RefreshPanel ()
    {
        int chair = GetFansConfidenceInYou();
        int manager = GetFansConfidenceInManager();

        chairmanConfidence.text = chair.ToString();
        HintsAndTipsPanel.SetConfidenceImage(chair, chairmanConfidenceImg);

        managerConfidence.text = manager.ToString();
        HintsAndTipsPanel.SetConfidenceImage(manager, managerConfidenceImg);
    }


    /// <summary>
    /// The int cast drops any fraction before display.
    /// </summary>
    private int GetFansConfidenceInYou()
    {
        return (int)DataManager.Instance.CurrentUser.FansConfidenceInYou;
    }

    private int GetFansConfidenceInManager()
    {
        return (int)DataManager.Instance.CurrentUser.FansConfidenceInManager;
    }
}
