/*
 * Accumulates one player's statistics across a season. Json.NET writes only the fields marked
 * JsonProperty, and Serialize packs those same fields into a compact byte array in declaration
 * order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

[JsonObject(MemberSerialization.OptIn)]
public class PlayerSeasonStats {

	[JsonProperty]
	public byte _matchesPlayed = 0;
	[JsonProperty]
	public ushort _assists = 0;
	[JsonProperty]
	public ushort _successfulPasses = 0;
	[JsonProperty]
	public ushort _failedPasses = 0;
	[JsonProperty]
	public ushort _shots = 0;
	[JsonProperty]
	public ushort _goals = 0;
	[JsonProperty]
	public ushort _yellowCards = 0;
	[JsonProperty]
	public ushort _redCards = 0;
	[JsonProperty]
	public byte _matchesAvailableForSelection = 0;
	[JsonProperty]
	public short _subbedOn = 0;
	[JsonProperty]
	public ushort _fouls = 0;

	/// <summary>
	/// Matches played and matches available take one byte each and every other field takes two,
	/// giving 20 bytes in all. Multi-byte values use the platform's byte order, so a reader must
	/// use that order and this exact field sequence.
	/// </summary>
	public byte[] Serialize(){
		List<byte> result = new List<byte>();
		result.Add (_matchesPlayed);
		byte[] part = System.BitConverter.GetBytes (_assists);
		result.AddRange (part);
		part = System.BitConverter.GetBytes (_successfulPasses);
		result.AddRange (part);
		part = System.BitConverter.GetBytes (_failedPasses);
		result.AddRange (part);
		part = System.BitConverter.GetBytes (_shots);
		result.AddRange (part);
		part = System.BitConverter.GetBytes (_goals);
		result.AddRange (part);
		part = System.BitConverter.GetBytes (_yellowCards);
		result.AddRange (part);
		part = System.BitConverter.GetBytes (_redCards);
		result.AddRange (part);
		result.Add (_matchesAvailableForSelection);
		part = System.BitConverter.GetBytes (_subbedOn);
		result.AddRange (part);
		part = System.BitConverter.GetBytes (_fouls);
		result.AddRange (part);
		return result.ToArray ();
	}
}
