/*
 * Root-relative page paths as string constants; the two settings pages sit under /View/settings
 * and the others directly under /View.
 */
namespace SyneTor.Constants
{
    public sealed class PageURLConstants
    {
        public const string MainPage = "/View/MainPage.xaml";
        public const string SettingsPage = "/View/settings/Settings.xaml";
        public const string SubSettingsPage = "/View/settings/SubSettings.xaml";
        public const string VoiceSearchPage = "/View/VoiceSearchPage.xaml";
        public const string ImageViewerPage = "/View/ImageViewerPage.xaml";
    }
}
