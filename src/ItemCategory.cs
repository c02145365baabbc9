/// <summary>
/// Item category codes: EXPItem is 5001, so MAX_ follows at 5002.
/// </summary>
public enum ItemCategory
{
	EXPItem= 5001,
	MAX_,
}
