/*
 * One row of a squad list. SetPlayer copies a player's avatar, kit colours, position, floored
 * rating, name, wage, fitness and contract end into the row's widgets and remembers the player.
 * Pressed then opens the player info panel for that same player.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class SquadDisplayPanel_Entry : MonoBehaviour {
	private Player _player;
	[SerializeField]
	private Avatar _avatar;
	[SerializeField]
	private Text _position;
	[SerializeField]
	private Text _rating;
	[SerializeField]
	private Text _name;
	[SerializeField]
	private Text _wage;
	[SerializeField]
	private Text _contractExpiry;
	[SerializeField]
	private Slider _fitness;

	public void SetPlayer(Player player)
	{
		this._player = player;
		_avatar.SetFromSeed(player._avatarID);
		_avatar.SetPlayerClothes (1, player.GetKitColor (Avatar.CustomColorIDs.Primary), player.GetKitColor (Avatar.CustomColorIDs.Secondary));
        _position.text = player.Position.ToString();
		// Flooring means a rating of 74.9 shows as 74.
		_rating.text = Mathf.Floor(player.Overall).ToString();
		_name.text = player.PlayerName;
		_wage.text = string.Format (ScriptLocalization.WageAmount, Utils.GetFormattedCurrency (player.Wage));
		// Fitness on a 0 to 100 scale becomes a 0 to 1 slider value, so 75 fills three quarters of
		// a default-range slider.
		_fitness.value = player.Fitness/100f;
		this._contractExpiry.text = string.Format (ScriptLocalization.ExpiryShort, player.ContractEnd);
	}

	public void Pressed()
	{
		// Entry 18 of the "MainNav" group must be a PlayerInfo_Panel. If it is not, the as cast
		// yields null and the next line throws a NullReferenceException.
		PlayerInfo_Panel playerPanel = PanelManager.Instance.GetPanelGroup("MainNav").m_panels [18] as PlayerInfo_Panel;
		playerPanel.SetPlayer (_player);
		playerPanel.BringIn ();
	}
}
