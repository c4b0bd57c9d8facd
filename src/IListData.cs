/// <summary>
/// Declares no members, so a type that implements it gains no methods or properties.
/// </summary>
public interface IListData
{
}
