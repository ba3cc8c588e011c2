/// <summary>
/// drawGui is on while the game's UI is shown.
/// </summary>
public class Gun
{
	public static bool drawGui;
}
