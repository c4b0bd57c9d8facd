/*
 * A player the manager asked the user to sign, with its priority; playerID -1 means no request.
 * Saved with TransferMarket's JSON (DefaultValue keeps -1 out of the file and restores it on load).
 */
using System.ComponentModel;

public class SearchRequest
{
	[DefaultValue(-1)]
	public int playerID = -1;
	public TransferPrio priority;
}
