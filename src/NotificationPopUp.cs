/*
 * A timed notification panel: ordinary messages close after two seconds, while a save notification
 * shows a saving message for half a second, saves, then shows a saved message.
 */
using UnityEngine;
using UnityEngine.UI;

public class NotificationPopUp : BasePanel
{
	public Text titleText;
	public Text messageText;

	private float timeOnScreen;

	private bool saveOnNotification;

	public override void BringIn (bool calledByManager = false)
	{
		base.BringIn(calledByManager);
		if( calledByManager )
		{
			// The countdown restarts only when the manager opens the panel.
			timeOnScreen = 0;
		}
	}

	public void SetMessageText( string newtitleText, string newMessageText )
	{
		titleText.text = newtitleText;
		messageText.text = newMessageText;
	}

	public void DoNotificationSave()
	{
		SetMessageText( I2.Loc.ScriptLocalization.SavingGame , string.Empty );
		saveOnNotification = true;
		BringIn();
	}

	public override void Update ()
	{
		float showTime;
		if( saveOnNotification )
		{
			showTime = 0.5f;
		}
		else
		{
			showTime = 2f;
		}

		timeOnScreen += Time.deltaTime;
		if( timeOnScreen > showTime )
		{
			if( saveOnNotification )
			{
				// Clearing the flag and zeroing the timer makes the next frames use the two-second
				// limit, so the saved message stays up two seconds before Dismiss.
				saveOnNotification = false;
				DataManager.Instance.SaveGame();
				SetMessageText( I2.Loc.ScriptLocalization.GameSaved , string.Empty );
				timeOnScreen = 0;
			}
			else
			{
				Dismiss(); 
			}
		}
	}
}
