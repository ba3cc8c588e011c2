/*
 * Holds the title, message, button labels and optional URL for a platform dialog. init passes them
 * to AndroidDialog.Create and copies urlString onto the returned dialog. The two-argument
 * constructor defaults the buttons to "Ok" and "Cancel".
 */
using UnityEngine;

public class NativeDialog {

	private string title;
	private string message;
	private string yesButton;
	private string noButton;
	public string urlString;


	public NativeDialog (string title, string message)
	{
		this.title = title;
		this.message = message;
		this.yesButton = "Ok";
		this.noButton = "Cancel";
	}

	public NativeDialog (string title, string message, string yesButtonText, string noButtonText)
	{
		this.title = title;
		this.message = message;
		this.yesButton = yesButtonText;
		this.noButton = noButtonText;
	}

	public void SetUrlString(string urlString){	

	
		this.urlString = urlString;
	}
	
	
	
	public void init () {

	AndroidDialog dialog = AndroidDialog.Create (title, message, yesButton, noButton);
	// Copied after Create returns, so it carries a URL only if SetUrlString was called before
	// init.
	dialog.urlString = urlString;
	}


}
