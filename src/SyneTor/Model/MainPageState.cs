/*
 * Holds the main page's current page kind and UI flags. The constructor sets the defaults: home
 * page, portrait, not full screen and input unfocused.
 */
using System.Runtime.Serialization;



namespace SyneTor.Model
{
    /// <summary>
    /// MainPageState contain all the properties for current behavior of pagestate;
    /// </summary>
    public class MainPageState
    {
        public enum PageType
        {
            Home, SRP, ThirdParty, SignIn
        }

		[DataMember]
		public PageType Page
		{
			get;
			set;
		}
        public bool IsInputFocused
        {
            get;
            set;
        }

        public bool IsOrientationPortrait
        {
            get;
            set;
        }

        public bool IsWebViewFullScreen
        {
            get;
            set;
        }

        public MainPageState()
        {
			Page = PageType.Home;
            IsWebViewFullScreen = false;
            IsOrientationPortrait = true;
            IsInputFocused = false;
        }

    }
}
