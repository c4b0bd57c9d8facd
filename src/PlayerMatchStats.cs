/*
 * Holds one player's counters for a single match, all starting at zero, while start and end times
 * begin at -1.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

public class PlayerMatchStats {

	public ushort _shots = 0;
	public ushort _assists = 0;
	public ushort _successfulPasses = 0;
	public ushort _failedPasses = 0;
	public bool _tookPenalty = false;
	public byte _goals = 0;
	public byte _yellowCards = 0;
	public byte _redCards = 0;
	public ushort _fouls = 0;
	public short _startTime = -1;
	public short _endTime = -1;
}
