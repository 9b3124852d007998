using System.Collections.Generic;
using System.ComponentModel;
using SyneTor.Model;


namespace SyneTor.ViewModel
{
    /// <summary>
    /// Represents the view model for the Image Viewer page.
    /// </summary>
    public class ImageViewerViewModel : INotifyPropertyChanged
    {
        private List<ImageViewerItem> imageViewerList;
        private int currentIndex;
        private bool isThumbnailVisible;
        private bool isProgressVisible;
        private ImageTransition imageContentTransition;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public ImageViewerViewModel()
        {
            // The field already defaults to 0, which is StayCurrent. With the equality check in
            // the setter, this assignment raises no notification.
            ImageContentTransition = ImageTransition.StayCurrent;
        }

        /// <summary>
        /// List is null initially.
        /// </summary>
        public List<ImageViewerItem> ImageViewerList
        {
            get
            {
                return imageViewerList;
            }
            set
            {
                // No equality check here: assigning the same list again still raises all three
                // image notifications, which makes the view re-read its images after the list's
                // contents change.
                imageViewerList = value;

                // The current image and both neighbours depend on the list, so all three are
                // announced. ImageViewerList itself is not announced.
                RaisePropertyChanged("CurrentImage");
                RaisePropertyChanged("NextImage");
                RaisePropertyChanged("PrevImage");
            }
        }

        /// <summary>
        /// Notifies View of changes in the current image index.
        /// </summary>
        public int CurrentIndex
        {
            get
            {
                return currentIndex;
            }
            set
            {
                // Notifies only on a real change, so setting the same index again leaves the view
                // untouched.
                if (currentIndex != value)
                {
                    currentIndex = value;
                    // The index feeds CurrentImage, NextImage and PrevImage, so each is announced
                    // with it.
                    RaisePropertyChanged("CurrentIndex");
                    RaisePropertyChanged("CurrentImage");
                    RaisePropertyChanged("NextImage");
                    RaisePropertyChanged("PrevImage");
                }
            }
        }

        /// <summary>
        /// Notifies View of changes in the main image.
        /// </summary>
        public ImageViewerItem CurrentImage
        {
            get
            {
                // Throws when the list is null or CurrentIndex is outside 0..Count-1. The
                // CurrentIndex setter does no range check, so callers must keep the index within
                // the list.
                return imageViewerList[CurrentIndex];
            }
        }

        public bool HasNextImage()
        {
            // With 5 items and CurrentIndex 3, 4 > 3 gives true. At index 4 it gives false. Throws
            // if the list is still null.
            return (imageViewerList.Count - 1 > CurrentIndex);
        }

        public bool HasPrevImage()
        {
            return (CurrentIndex > 0);
        }

        /// <summary>
        /// Notifies View if there's a next image, to determine if this image control should show.
        /// </summary>
        public ImageViewerItem NextImage
        {
            get
            {
                if (HasNextImage())
                {
                    // Safe because HasNextImage has confirmed that CurrentIndex + 1 is at most
                    // Count - 1.
                    return imageViewerList[CurrentIndex + 1];
                }
                else
                {
                    // A null tells the view there is nothing to show on that side.
                    return null;
                }
            }
        }

        /// <summary>
        /// Notifies View if there's a previous image, to determine if this image control should show.
        /// </summary>
        public ImageViewerItem PrevImage
        {
            get
            {
                if (HasPrevImage())
                {
                    // HasPrevImage has confirmed that CurrentIndex - 1 is at least 0.
                    return imageViewerList[CurrentIndex - 1];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Notifies View of view state change for thumbnails when user taps the image.
        /// </summary>
        public bool IsThumbnailVisible
        {
            get
            {
                return isThumbnailVisible;
            }
            set
            {
                if (isThumbnailVisible != value)
                {
                    isThumbnailVisible = value;
                    RaisePropertyChanged("IsThumbnailVisible");
                }
            }
        }

        /// <summary>
        /// Notifies View of view state change for loading progress, for showing/hiding progress bar.
        /// </summary>
        public bool IsProgressVisible
        {
            get
            {
                return isProgressVisible;
            }
            set
            {
                if (isProgressVisible != value)
                {
                    isProgressVisible = value;
                    RaisePropertyChanged("IsProgressVisible");
                }
            }
        }

        /// <summary>
        /// Specifies how the content should transition between the images when panning horizontally.
        /// </summary>
        public enum ImageTransition
        {
            /// <summary>
            /// Content slides next leftward, no-op on PanLeft
            /// </summary>
            Next = 1,

            /// <summary>
            /// Do nothing/snap back on PanLeft or PanRight
            /// </summary>
            StayCurrent = 0,

            /// <summary>
            /// Content slides right, no-op on PanRight
            /// </summary>
            Prev = -1
        }

        public ImageTransition ImageContentTransition
        {
            get 
            {
                return imageContentTransition;
            }
            set
            {
                if (imageContentTransition != value)
                {
                    imageContentTransition = value;
                    RaisePropertyChanged("ImageContentTransition");
                }
            }
        }
        #region INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate into a local first means a handler unsubscribing between the
            // null check and the call cannot leave the call holding null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
