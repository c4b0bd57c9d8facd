/*
 * A confirmation popup whose wording and action depend on the question chosen with SetQuestion,
 * which must be called before the manager brings the panel in. BringIn fills the question and
 * button texts, OnOkay performs the confirmed action, and OnDecline just dismisses.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class SimpleQuestionPopUp : BasePanel {
	public enum SimpleQuestions
	{
		RestartGame,
	};

	public Text questionText;
	public Text okayText;
	public Text declineText;

	private SimpleQuestions question;

	public void SetQuestion(SimpleQuestions askQuestion)
	{
		this.question = askQuestion;
	}
		
	public override void BringIn (bool calledByManager)
	{
		base.BringIn (calledByManager);

		if (calledByManager) {
			

			// RestartGame is the only question handled, so any other value leaves the texts as
			// they were.
			switch (question) {
			case SimpleQuestions.RestartGame:
				questionText.text = ScriptLocalization.RestartConf;
				okayText.text = ScriptLocalization.RestartGame;
				declineText.text = ScriptLocalization.No_Thanks;
				break;
			}
		}
	}

	public void OnOkay()
	{
		switch (question) {
		case SimpleQuestions.RestartGame:
			// Confirming loads the scene named "Restart" and does not dismiss the popup first.
			Application.LoadLevel ("Restart");
			break;
		}
	}

	public void OnDecline()
	{
		Dismiss ();
	}
}
