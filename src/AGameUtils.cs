using UnityEngine;

/// <summary>
/// The menu's links: the publisher's other apps, a feedback mail and this app's store page.
/// </summary>
public static class AGameUtils
{
	// Placeholders, as GameController's Heyzap publisher id: the publisher's store name, the
	// feedback address and this app's store identifier are set before release.
	public static string publisherName = "YOUR_PUBLISHER_NAME";
	public static string feedbackAddress = "YOUR_FEEDBACK_ADDRESS";
	public static string appIdentifier = "YOUR_APP_IDENTIFIER";

	public static void moreAppsLink ()
	{
		Application.OpenURL ("market://search?q=pub:" + publisherName);
	}

	public static void SendFeedbackMail ()
	{
		Application.OpenURL ("mailto:" + feedbackAddress + "?subject=Feedback");
	}

	public static void rateUsLink ()
	{
		Application.OpenURL ("market://details?id=" + appIdentifier);
	}
}
