using Microsoft.Phone.Controls;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;

using SyneTor.ViewModel;

namespace SyneTor.View
{
    /// <summary>
    /// A voice searching page.
    /// </summary>
    public partial class VoiceSearchPage : PhoneApplicationPage
    {
        /// <summary>
        /// One view model per page instance; it is also the DataContext set in the constructor.
        /// </summary>
        private VoiceSearchViewModel viewModel = new VoiceSearchViewModel();

        /// <summary>
        /// Star heights and widths below swap in on orientation change; in portrait row 0 takes 1.4
        /// parts against 1 for the information row.
        /// </summary>
        private GridLength portraitContentPanelHeight = new GridLength(1.4, GridUnitType.Star);
        /// <summary>
        /// In landscape row 0 takes 10 parts against 1, so the voice panel fills nearly the whole
        /// height.
        /// </summary>
        private GridLength landscapeContentPanelHeight = new GridLength(10, GridUnitType.Star);

        /// <summary>
        /// Portrait side columns get 0 parts, so the center column takes the full width.
        /// </summary>
        private GridLength portraitVoiceSearchPanelMargin = new GridLength(0, GridUnitType.Star);
        /// <summary>
        /// Landscape side columns get 1 part each against the center's 10, so the center gets 10/12
        /// of the width.
        /// </summary>
        private GridLength landscapeVoiceSearchPanelMargin = new GridLength(1, GridUnitType.Star);

        /// <summary>
        /// Replaces the center column width the XAML declares, so code, not markup, decides the
        /// 10-part ratio.
        /// </summary>
        private GridLength relativeVoiceSearchPanelWidth = new GridLength(10, GridUnitType.Star);

        public VoiceSearchPage()
        {
            InitializeComponent();
            // Bindings in the page resolve against the view model from construction on.
            DataContext = viewModel;
            // this is a work around for VS designer bug which casts all GirdLength.Star values to *.5
            LayoutRoot.ColumnDefinitions[1].Width = relativeVoiceSearchPanelWidth;

        }
        #region Page navigation

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            viewModel.OnNavigatedTo();

            // it would be nice to not have to set width/height of the controls
            // but xaml designer casts all GirdLength values to *.5
            setDemensionsByOrientation(Orientation);

            // Both storyboards start on every arrival and stop in OnNavigatedFrom, so each visit
            // runs them once.
            InnerCircleAnim.Begin();
            OuterCircleAnim.Begin();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // Only a departure this page did not start leads to another back step; that path
            // returns early and leaves the view model and animations untouched.
            if (!e.IsNavigationInitiator)
            {
                // in Windows Phones the search is incorrectly invoked by back navigation
                // doing another back navigation prevents the slow attach-detach of the page
                // from the navigational tree
                NavigationService.GoBack();
                return;
            }

            // Reached only when this page started the navigation.
            viewModel.OnNavigatedFrom();

            InnerCircleAnim.Stop();
            OuterCircleAnim.Stop();
        }

        #endregion
        #region clipping

        /// <summary>
        /// a workaround for bug in Silverlight 3 clipping the Rim.
        /// The width/height listeners clip the Panel according to it's actual height & width
        /// 
        /// If you remove this and run the app, you would see that the OuterRim Ellipse (The red strip in the app) is clipped
        /// while you animate your voice
        /// </summary>
        private void OnSizeChanged(object sender, RoutedEventArgs e)
        {
            // The old clip is cleared before the new one is built from the panel's current actual
            // size.
            VoiceSearchPanel.Clip = null;
            RectangleGeometry realRectangle = new RectangleGeometry();
            // The clip rectangle always matches the panel's laid-out bounds, origin at its
            // top-left.
            realRectangle.Rect = new Rect(0, 0, VoiceSearchPanel.ActualWidth, VoiceSearchPanel.ActualHeight);
            VoiceSearchPanel.Clip = realRectangle;
        }
        #endregion
        #region Orientation

        private void OnOrientationChanged(object sender, OrientationChangedEventArgs e)
        {
            // The orientation from the event is used, since it is the one being applied.
            setDemensionsByOrientation(e.Orientation);
        }

        /// <summary>
        /// sets the elemenents relative width/height, .
        /// apparently changing the height/width is not enough, and you have to remove and add back the dimension
        /// </summary>
        private void setDemensionsByOrientation(PageOrientation o)
        {
            // Portrait
            if (o == PageOrientation.Portrait || o == PageOrientation.PortraitUp)
            {
                ContentPanel.RowDefinitions[0].Height = portraitContentPanelHeight;
                LayoutRoot.ColumnDefinitions[0].Width = portraitVoiceSearchPanelMargin;
                LayoutRoot.ColumnDefinitions[2].Width = portraitVoiceSearchPanelMargin;
            }
            // Landscape
            else
            {
                ContentPanel.RowDefinitions[0].Height = landscapeContentPanelHeight;
                LayoutRoot.ColumnDefinitions[0].Width = landscapeVoiceSearchPanelMargin;
                LayoutRoot.ColumnDefinitions[2].Width = landscapeVoiceSearchPanelMargin;

            }
        }

        #endregion

        private void OnMicPressed(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The tap is only forwarded; microphone state is handled by the view model.
            viewModel.OnMicPressed();
        }
    }
}
