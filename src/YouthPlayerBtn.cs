/*
 * Row button for a youth player: SetPlayer stores the player and refreshes the name text, enabling
 * refreshes again, and a click passes the player to the target physio pop-up.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

public class YouthPlayerBtn : MonoBehaviour 
{
	public Text playerName;
	public Text injury;
	public Text returnDate;
	public PhysioPopUp targetPanel;

	private Player youthPlayer;

	void OnEnable()
	{
		if (youthPlayer != null)
		{
			UpdateButton();
		}
	}

	private void UpdateButton()
	{
		if (youthPlayer == null)
		{
			return;
		}

		if(playerName != null)
			playerName.text = youthPlayer.PlayerName;


	}

	public void SetPlayer(Player player)
	{
		youthPlayer = player;

		if (youthPlayer != null)
		{
			UpdateButton();
		}
	}

	public void SetTargetPanel(PhysioPopUp newTargetPanel)
	{
		targetPanel = newTargetPanel;
	}

	/// <summary>
	/// On click show the player in the target panel
	/// </summary>
	public void OnClick()
	{
		// Unity's object test also treats a destroyed panel as absent.
		if (targetPanel)
		{
			targetPanel.ShowInjuredPlayer(youthPlayer);
		}
	}
}
