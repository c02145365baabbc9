/// <summary>
/// Load stages in order; MAX equals 3, which is the stage count.
/// </summary>
public enum ThingToLoad
{
	UI,
	PlayerActor,
	Enemies,
	MAX
}
