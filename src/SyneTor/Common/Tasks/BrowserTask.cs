/*
 * Opens an absolute http or https URI in the phone's web browser; any other URI shows a failure
 * message.
 */
using System;
using System.Windows;

namespace SyneTor.Common.Tasks
{
    public class BrowserTask
    {
        public static void OpenUrl(Uri uri)
        {
            if (uri != null && uri.IsAbsoluteUri)
            {
                if (uri.Scheme == "http" || uri.Scheme == "https")
                {
                    
                    Microsoft.Phone.Tasks.WebBrowserTask web = new Microsoft.Phone.Tasks.WebBrowserTask() { Uri = uri };
                    // An InvalidOperationException from Show is swallowed, and no failure message
                    // is shown for it.
                    try
                    {
                        web.Show();
                    }
                    catch (InvalidOperationException)
                    {
                        
                    }


                    return;
                }
            }
            MessageBox.Show(AppResources.OpenInBrowserFailMessage);

        }
    }
}
