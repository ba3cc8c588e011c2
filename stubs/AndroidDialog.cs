// Stand-in for the native dialog plugin (a device's UI): the dialog and its URL are written to standard output.
using System;

public class AndroidDialog
{
    string url;

    /// <summary>The page that the dialog opens; the device is handed it as it is set.</summary>
    public string urlString
    {
        get => url;
        set
        {
            url = value;
            Console.WriteLine("Dialog URL: " + value);
        }
    }

    public static AndroidDialog Create(string title, string message, string yes, string no)
    {
        Console.WriteLine("Dialog: " + title + " | " + message + " [" + yes + "] [" + no + "]");
        return new AndroidDialog();
    }
}
