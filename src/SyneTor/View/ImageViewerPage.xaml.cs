/*
 * Shows one image at a time with swipe, pinch and double-tap zoom, and keeps the zoomed image
 * inside its frame. Every gesture ends in UpdateImageTransform, which writes scale and translation
 * to ImageContentTransform and then calls keepImageInFrame; that method gets bounds from
 * getMaxTranslationValues and animates the image back inside them. A single tap waits 0.2 s on
 * tapTimer so a double tap can cancel it. A swipe past 100 px at scale 1 starts the next or
 * previous animation, whose completion handler moves the view model's CurrentIndex and resets the
 * transform.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows.Threading;
using SyneTor.Common.Tasks;
using SyneTor.ViewModel;

namespace SyneTor.View
{
    public partial class ImageViewerPage : PhoneApplicationPage
    {
        /// <summary>
        /// Upper bound on zoom: UpdateImageTransform ignores any update whose scale is 6 or more,
        /// translation included.
        /// </summary>
        private const double MAX_SCALE = 6;
        /// <summary>
        /// Horizontal drag, in pixels at scale 1, that a released swipe must pass to change image.
        /// </summary>
        private const double MIN_CHANGE_TRANSLATION = 100;

        private ImageViewerViewModel viewModel;
        private DispatcherTimer tapTimer;
        /// <summary>
        /// Tick handler of the single tap that is waiting, kept so ImageDoubleTapped or a later tap
        /// can detach it.
        /// </summary>
        private EventHandler pendingTap;
        /// <summary>
        /// DistanceRatio from the previous pinch event, so each delta applies only the change since
        /// then.
        /// </summary>
        private double initialDistanceRatio;
        private Point startingFingerPosition1;
        private Point startingFingerPosition2;
        private double maxLeftTranslation;
        private double maxRightTranslation;
        private double maxUpTranslation;
        private double maxDownTranslation;

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // The view model comes from the application object on every navigation, so back
            // navigation reuses the same instance and its current index.
            viewModel = ((App)Application.Current).ViewModel.imageViewerViewModel;
            DataContext = viewModel;
            // Only a fresh navigation shows the thumbnail; returning by back navigation leaves the
            // visibility as it was.
            if (e.NavigationMode == NavigationMode.New)
            {
                viewModel.IsThumbnailVisible = true;
            }
        }

        public ImageViewerPage()
        {
            InitializeComponent();

            createAppBarForImageViewerPage();

            // The timer has no handler here; ImageTapped attaches one per tap.
            tapTimer = new DispatcherTimer();
            tapTimer.Interval = TimeSpan.FromSeconds(0.2);
        }

        #region Events

        private void ToNextImage(object sender, RoutedEventArgs e)
        {
            // Progress and thumbnail stay visible until ImageContentOpened hides both once the new
            // full image has loaded.
            viewModel.IsProgressVisible = true;
            viewModel.IsThumbnailVisible = true;
            NextImageAnim.Begin();
        }

        private void ToPrevImage(object sender, RoutedEventArgs e)
        {
            viewModel.IsProgressVisible = true;
            viewModel.IsThumbnailVisible = true;
            PrevImageAnim.Begin();
        }

        private void ImageContentOpened(object sender, RoutedEventArgs e)
        {
            viewModel.IsThumbnailVisible = false;
            viewModel.IsProgressVisible = false;
        }

        private void ThumbnailOpened(object sender, RoutedEventArgs e)
        {
            // The thumbnail only hides the progress indicator; it stays shown until the full image
            // opens.
            viewModel.IsProgressVisible = false;
        }

        private void OriginPageTapped(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The Uri constructor throws if OriginalPage is null or not a valid URI.
            BrowserTask.OpenUrl(new Uri(viewModel.CurrentImage.OriginalPage));
        }

        private void NextImageAnimCompleted(object sender, EventArgs e)
        {
            // The index moves only after the slide animation ends, and the next content is hidden
            // again for the following swipe.
            viewModel.CurrentIndex += 1;
            NextImageContent.Opacity = 0;
            resetImageTransform();
        }

        private void PrevImageAnimCompleted(object sender, EventArgs e)
        {
            viewModel.CurrentIndex -= 1;
            PrevImageContent.Opacity = 0;
            resetImageTransform();
        }

        private void ImageDoubleTapped(object sender, Microsoft.Phone.Controls.GestureEventArgs e)
        {
            tapTimer.Stop();
            // Detaching the pending single tap means a double tap never also opens the browser.
            tapTimer.Tick -= pendingTap;
            if (ImageContentTransform.ScaleX <= 1)
            {
                // The new translation is c - 1.6(c - T), so the tapped point stays under the
                // finger; with T = 0 and a tap at x = 200, TranslateX becomes -120.
                Point center = e.GetPosition(ImageContentGrid);
                double scaleFactor = 1.6;
                double newTranslateX = ImageContentTransform.TranslateX + (scaleFactor - 1) * (ImageContentTransform.TranslateX - center.X);
                double newTranslateY = ImageContentTransform.TranslateY + (scaleFactor - 1) * (ImageContentTransform.TranslateY - center.Y);
                UpdateImageTransform(ImageContentTransform.ScaleX * scaleFactor, new Point(newTranslateX, newTranslateY));
            }
            else
            {
                // Any scale above 1 returns straight to the unzoomed view, so double tap toggles.
                resetImageTransform();
            }
        }

        private void ImageTapped(object sender, Microsoft.Phone.Controls.GestureEventArgs e)
        {
            // The handler removes itself when it fires, and a new tap or a double tap removes the
            // pending one, so each tap opens the page at most once.
            tapTimer.Tick -= pendingTap;
            // Assigning pendingTap inside the += expression lets the lambda remove itself when the
            // timer fires.
            tapTimer.Tick += pendingTap = (s, args) =>
            {
                tapTimer.Tick -= pendingTap;
                BrowserTask.OpenUrl(new Uri(viewModel.CurrentImage.OriginalPage));
                tapTimer.Stop();
            };
            tapTimer.Start();
        }

        //reset image transform to origin
        private void resetImageTransform()
        {
            UpdateImageTransform(1, new Point(0, 0));
        }

        private void OnImageDragging(object sender, DragDeltaGestureEventArgs e)
        {
            // Zoomed, the drag pans on both axes; at scale 1 only the horizontal move is applied,
            // which makes the drag a swipe.
            if (ImageContentTransform.ScaleX > 1)
            {
                ImageContentTransform.TranslateX += e.HorizontalChange;
                ImageContentTransform.TranslateY += e.VerticalChange;
            }
            else
            {
                ImageContentTransform.TranslateX += e.HorizontalChange;
            }
        }

        private void OnImageGestureCompleted(object sender, Microsoft.Phone.Controls.GestureEventArgs e)
        {
            //keep image in frame
            if (ImageContentTransform.ScaleX > 1)
            {
                keepImageInFrame();
                return;
            }

            // A positive TranslateX means the image was dragged right, which goes back; for
            // example 150 px with a previous image moves to it, while 80 px snaps back.
            if (ImageContentTransform.TranslateX > MIN_CHANGE_TRANSLATION && viewModel.HasPrevImage())
            {
                ToPrevImage(this, null);
            }
            else if (ImageContentTransform.TranslateX < -MIN_CHANGE_TRANSLATION && viewModel.HasNextImage())
            {
                ToNextImage(this, null);
            }
            else
            {
                keepImageInFrame();
                resetImageTransform();
            }
        }

        private void OnPinchStarted(object sender, PinchStartedGestureEventArgs e)
        {
            startingFingerPosition1 = e.GetPosition(ImageContentGrid, 0);
            startingFingerPosition2 = e.GetPosition(ImageContentGrid, 1);
            // DistanceRatio is measured from the start of the pinch, so 1.0 is the baseline for
            // the first delta.
            initialDistanceRatio = 1.0;
        }

        private void OnPinchDelta(object sender, PinchGestureEventArgs e)
        {
            // Incremental step: if the last ratio was 1.2 and now it is 1.5, the scale is
            // multiplied by 1.25.
            var deltaDistanceRatio = e.DistanceRatio / initialDistanceRatio;
            Point currentFinger1 = e.GetPosition(ImageContentGrid, 0);
            Point currentFinger2 = e.GetPosition(ImageContentGrid, 1);
            Point newOrigin = GetNewImageOriginPosition(currentFinger1, currentFinger2, startingFingerPosition1, startingFingerPosition2, deltaDistanceRatio);
            //keep track of finger's position for next delta
            startingFingerPosition1 = currentFinger1;
            startingFingerPosition2 = currentFinger2;
            initialDistanceRatio = e.DistanceRatio;
            var totalScale = ImageContentTransform.ScaleX * deltaDistanceRatio;

            // A pinch that would shrink below scale 1 snaps to the identity transform.
            if (totalScale > 1)
            {
                UpdateImageTransform(ImageContentTransform.ScaleX * deltaDistanceRatio, newOrigin);
            }
            else
            {
                UpdateImageTransform(1, new Point(0, 0));
            }
        }

        /// <summary>
        /// For each finger, the translation that moves the content point under its old position to
        /// its new position after scaling is computed; the two are averaged. With T = 0, old finger
        /// x = 100, new x = 110 and factor 1.1, the result for that finger is 110 - 110 = 0.
        /// </summary>
        private Point GetNewImageOriginPosition(Point currentFinger1, Point currentFinger2, Point oldFinger1, Point oldFinger2, double scaleFactor)
        {
            var newOrigin1 = new Point(
                        currentFinger1.X + (ImageContentTransform.TranslateX - oldFinger1.X) * scaleFactor, currentFinger1.Y + (ImageContentTransform.TranslateY - oldFinger1.Y) * scaleFactor);
            var newOrigin2 = new Point(
                        currentFinger2.X + (ImageContentTransform.TranslateX - oldFinger2.X) * scaleFactor, currentFinger2.Y + (ImageContentTransform.TranslateY - oldFinger2.Y) * scaleFactor);
            return new Point(
                (newOrigin1.X + newOrigin2.X) / 2, (newOrigin1.Y + newOrigin2.Y) / 2);
        }

        private void OnPinchCompleted(object sender, PinchGestureEventArgs e)
        {
            keepImageInFrame();
        }

        private void UpdateImageTransform(double totalScale, Point center)
        {
            // Scale 6 or above drops the whole update, so translation also stays where it was.
            if (totalScale < MAX_SCALE)
            {
                ImageContentTransform.ScaleX = totalScale;
                ImageContentTransform.ScaleY = totalScale;
                ImageContentTransform.TranslateX = center.X;
                ImageContentTransform.TranslateY = center.Y;
                keepImageInFrame();
            }
        }

        //caculate max distance when image move out of frame
        private void getMaxTranslationValues()
        {
            var containerHeight = this.ImageContentGrid.ActualHeight;
            var containerWidth = this.ImageContentGrid.ActualWidth;
            var contentWidth = this.ImageContent.ActualWidth;
            // ScaleX is used for both axes because UpdateImageTransform always sets ScaleX and
            // ScaleY to the same value.
            var scale = ImageContentTransform.ScaleX;
            // With container and content width 480 and scale 2, maxRightTranslation is 480 and
            // maxLeftTranslation 0, so TranslateX may range from -480 to 0. With content 300 at
            // scale 1, the else branch gives 90 each way.
            if (scale * contentWidth >= containerWidth)
            {
                maxRightTranslation = (0.5 * scale - 1) * containerWidth + scale * contentWidth * 0.5;
                maxLeftTranslation = 0.5 * scale * (contentWidth - containerWidth);
            }
            else
            {
                maxRightTranslation = 0.5 * scale * (containerWidth - contentWidth);
                maxLeftTranslation = (1 - 0.5 * scale) * containerWidth - scale * contentWidth * 0.5;
            }

            if (scale * this.ImageContent.ActualHeight >= containerHeight)
            {
                maxUpTranslation = (0.5 * scale - 1) * containerHeight + scale * this.ImageContent.ActualHeight * 0.5;
                maxDownTranslation = 0.5 * scale * (this.ImageContent.ActualHeight - containerHeight);
            }
            else
            {
                maxUpTranslation = 0.5 * scale * (containerHeight - this.ImageContent.ActualHeight);
                maxDownTranslation = (1 - 0.5 * scale) * containerHeight - scale * this.ImageContent.ActualHeight * 0.5;
            }
        }

        private void keepImageInFrame()
        {
            getMaxTranslationValues();
            // TranslateX is clamped into [-maxRightTranslation, maxLeftTranslation], and
            // TranslateY likewise into [-maxUpTranslation, maxDownTranslation]; the animation
            // targets hold the clamped values.
            if (ImageContentTransform.TranslateX < -maxRightTranslation)
            {
                ImageBackInFrameTranslateXAnim.To = -maxRightTranslation;
            }
            else if (ImageContentTransform.TranslateX > maxLeftTranslation)
            {
                ImageBackInFrameTranslateXAnim.To = maxLeftTranslation;
            }
            else
            {
                ImageBackInFrameTranslateXAnim.To = ImageContentTransform.TranslateX;
            }

            if (ImageContentTransform.TranslateY < -maxUpTranslation)
            {
                ImageBackInFrameTranslateYAnim.To = -maxUpTranslation;
            }
            else if (ImageContentTransform.TranslateY > maxDownTranslation)
            {
                ImageBackInFrameTranslateYAnim.To = maxDownTranslation;
            }
            else
            {
                ImageBackInFrameTranslateYAnim.To = ImageContentTransform.TranslateY;
            }
            // The animation starts only when a target differs from the current value, so an image
            // already inside the frame is not animated.
            if (ImageBackInFrameTranslateXAnim.To != ImageContentTransform.TranslateX || ImageBackInFrameTranslateYAnim.To != ImageContentTransform.TranslateY)
                ImageBackInFrameAnim.Begin();
        }

        private void OnOrientationChanged(object sender, OrientationChangedEventArgs e)
        {
            // Portrait minimizes the application bar and landscape shows it in full; the image is
            // then re-clamped for the new frame size.
            ApplicationBar.Mode = (e.Orientation == PageOrientation.PortraitUp || e.Orientation == PageOrientation.Portrait) ? ApplicationBarMode.Minimized : ApplicationBarMode.Default;
            keepImageInFrame();
        }

        /// <summary>
        /// Builds a menu-only application bar whose one item shares the current image.
        /// </summary>
        public void createAppBarForImageViewerPage()
        {
            IApplicationBar appBar = new ApplicationBar();
            ApplicationBarMenuItem shareApplicationBar = new ApplicationBarMenuItem();
            shareApplicationBar.Text = AppResources.ShareImage;
            shareApplicationBar.Click += new EventHandler(shareImage_Click);
            appBar.MenuItems.Add(shareApplicationBar);
            appBar.Mode = ApplicationBarMode.Minimized;
            appBar.Opacity = 1.0;
            base.ApplicationBar = appBar;
        }

        private void shareImage_Click(object sender, EventArgs e)
        {
            var shareLinkTask = new Microsoft.Phone.Tasks.ShareLinkTask();
            shareLinkTask.Title = viewModel.CurrentImage.FormattedTitle;
            // Shares OriginSource under FormattedTitle; the origin-page tap opens OriginalPage
            // instead.
            shareLinkTask.LinkUri = new Uri(viewModel.CurrentImage.OriginSource);
            shareLinkTask.Show();
        }


        #endregion
    }
}
