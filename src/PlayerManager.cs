using UnityEngine;

public class PlayerManager
{

	#region Constructor

	/// <summary>
	/// Initializes a new instance of the <see cref="PlayerManager"/> class.
	/// </summary>
	public PlayerManager ()
	{

	}

	#endregion
}
