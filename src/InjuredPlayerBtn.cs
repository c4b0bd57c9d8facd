/*
 * Displays one injured player on a button and forwards clicks to the physio panel. SetPlayer
 * stores the player and fills in the name, injury, recovery estimate and avatar. OnEnable refills
 * them whenever the button is shown again, and OnClick passes the same stored player to the
 * assigned panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class InjuredPlayerBtn : MonoBehaviour {

	public Text playerName;
	public Text injury;
	public Text returnDate;
	public PhysioPopUp targetPanel;
	public Avatar playerAvatar;

	Player injuredPlayer;


	void OnEnable() {
		if (injuredPlayer != null) {
			UpdateButton ();
		}
	}

	void UpdateButton(){
		if (injuredPlayer == null) {
			return;
		}
		if (playerName != null) {
			playerName.text = injuredPlayer.PlayerName;
		}
		// A negative injury index leaves the injury text as it was.
		if (injury != null && injuredPlayer._injuryIndex >= 0) {
			injury.text = InjuryData.GetInjuryName (injuredPlayer._injuryIndex);
		}
		if (returnDate != null) {
			returnDate.text = injuredPlayer.GetEstimatedDaysLeftUntilRecoveryString ();
		}
		if (playerAvatar != null) {
			playerAvatar.SetFromSeed (injuredPlayer._avatarID);
		}
	}

	public void SetPlayer(Player player){
		this.injuredPlayer = player;
		if (injuredPlayer != null) {
			UpdateButton ();
		}
	}

	public void SetTargetPanel(PhysioPopUp newTargetPanel){
		this.targetPanel = newTargetPanel;
	}

	public void OnClick(){
		if (targetPanel) {
			targetPanel.ShowInjuredPlayer (injuredPlayer);
		}

	}
}
