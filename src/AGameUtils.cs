using UnityEngine;

public class AGameUtils
{
	/// <summary>
	/// Opens this app's store page.
	/// </summary>
	public static void rateUsLink ()
	{
		Application.OpenURL ("market://details?id=" + Application.identifier);
	}
}
