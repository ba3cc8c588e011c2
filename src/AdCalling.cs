using SelteMex;

public class AdCalling
{
	/// <summary>
	/// Shows an interstitial for a placement: "gp" after a result, "selection" on pause, any other
	/// through the general list. Players who bought ad removal get none.
	/// </summary>
	public static void showAd (string placement)
	{
		if (Elnovexlocal.Ads_purchase) {
			return;
		}
		if (placement == "gp") {
			AdsMainManagerController.instance.Load_Instertitial_GP_Ad ();
		} else if (placement == "selection") {
			AdsMainManagerController.instance.Load_Instertitial_Selection_Ad ();
		} else {
			AdsMainManagerController.instance.Load_Instertitial ();
		}
	}
}
