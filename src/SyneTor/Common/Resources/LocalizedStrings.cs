/*
 * Gives XAML a creatable object that exposes one shared AppResources instance for binding
 * localized strings.
 */
using System.Windows;

namespace SyneTor.Common.Resources
{
    public class LocalizedStrings
    {
        public LocalizedStrings()
        {
        }
        private static AppResources localizedResources = new AppResources();

        public AppResources LocalizedResources { get { return localizedResources; } }
    }
}
