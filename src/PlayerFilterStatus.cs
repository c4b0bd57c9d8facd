/// <summary>
/// Which players a filter admits by status; All is PlayerFilter's default.
/// </summary>
public enum PlayerFilterStatus
{
    All,
    Listed,
    Free,
    Loanable
}
