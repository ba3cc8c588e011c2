/// <summary>
/// The index of the level being played.
/// </summary>
public class GlobalScripts
{
	public static int CurrLevelIndex;
}
