/*
 * Keeps a Text showing the current user's coin balance: enabling caches the Text, subscribes to
 * BalanceChanged and shows the balance at once, and disabling unsubscribes.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Very simple example of a UI set up to display the User's coin balance
/// Requires a Text field, and a User
/// </summary>
[RequireComponent(typeof (Text))]
public class CurrencyDisplay: MonoBehaviour
{
	private Text _textField;

	private void OnEnable()
	{
		if (_textField == null)
		{
			_textField = gameObject.GetComponent(typeof(Text)) as Text;
		}
			
		User user = DataManager.Instance.CurrentUser;
		if (user != null)
		{
			user.BalanceChanged += UpdateText;
			UpdateText();
		}
	}

	private void OnDisable()
	{
		if (DataManager.Instance != null)
		{
			User user = DataManager.Instance.CurrentUser;
			if (user != null)
			{
				// Unsubscribing stops a disabled display from being updated and from being held by
				// the user's event.
				user.BalanceChanged -= UpdateText;
			}
		}
	}

	void UpdateText()
	{
		_textField.text = DataManager.Instance.CurrentUser.GetCoinBalance().ToString();
	}
}
