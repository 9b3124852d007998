/*
 * Trigger action for XAML that navigates its target WebBrowser to the URI in the SourceUri
 * dependency property when the trigger fires. Because SourceUri is a dependency property, it can
 * be bound, and its current value is read each time the action is invoked.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using Microsoft.Phone.Controls;

namespace SyneTor.Common
{
    public class WebViewAction : TargetedTriggerAction<WebBrowser>
    {
        /// <summary>
        /// The default is null, so firing before a URI is set passes null to Navigate.
        /// </summary>
        public static readonly DependencyProperty SourceUriProperty = DependencyProperty.Register("SourceUri", typeof(Uri),
                                                                                             typeof(WebViewAction),
                                                                                             new PropertyMetadata(null));
        public Uri SourceUri
        {
            get
            {
                return (Uri)this.GetValue(WebViewAction.SourceUriProperty);
            }
            set
            {
                this.SetValue(WebViewAction.SourceUriProperty, value);
            }
        }

        protected override void Invoke(object parameter)
        {
            try
            {
                // Reads the dependency property directly, as the SourceUri getter does; a non-Uri
                // value becomes null.
                Uri uri = this.GetValue(SourceUriProperty) as Uri;
                WebBrowser webBrowser = this.Target;
                // Any exception, including one from a null Target or a failed Navigate, is caught
                // and discarded.
                webBrowser.Navigate(uri);
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
    }
}
