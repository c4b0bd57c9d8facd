/*
 * An options panel that hides the editor button on open, shows the last save date, and sends
 * rating, saving, restart and feedback actions to other services.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyMobile;

public class OptionsPanel : BasePanel
{
	
	public Text saveButtonText;

	public Button editorButton;
	public CompetitionDisplay_Panel CompetitionEditor;
	public EditorMain editor;

	public override void BringIn (bool calledByManager = false)
	{
		base.BringIn(calledByManager);
		if( calledByManager )
		{
			if (editorButton != null)
			{
				editorButton.gameObject.SetActive(false);
			}
			// The save button's label shows the user's last save date instead of fixed text.
			saveButtonText.text = DataManager.Instance.CurrentUser.lastSaveDate;
		}
	}

	public void OnRateGame()
	{
		RateOurApp();
	}

	public static void RateOurApp()
	{
		// A rating is requested only when the native rating API reports that one can be shown;
		// otherwise nothing happens.
		if (MobileNativeRatingRequest.CanRequestRating())
		{
			MobileNativeRatingRequest.RequestRating();
		}
	}

	public void OnSaveGame()
	{
		PanelManager.Instance.DoNotifiedSave();
		// The label is read again right after the save is requested, so it shows whatever
		// lastSaveDate holds at that moment.
		saveButtonText.text = DataManager.Instance.CurrentUser.lastSaveDate;
	}

	public void RestartGame()
	{
		// Returns to the previous panel first, then asks the restart question in a simple question
		// pop-up.
		GoToLastPanel();
		PanelManager.Instance.ShowSimpleQuestionPopUp( SimpleQuestionPopUp.SimpleQuestions.RestartGame );
	}

	public void OnSendEmail()
	{
		Application.OpenURL("mailto:info@studio.example?subject=Director 2018 Feedback&body=");
	}

	public void OnEditor()
	{
	}
}
