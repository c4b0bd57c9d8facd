/// <summary>
/// Names eight countries, valued 0 to 7 in declaration order.
/// </summary>
public enum Country
{
    England,
    France,
    Germany,
    Italy,
    Spain,
    Netherlands,
    Austria,
    Ukraine
}
