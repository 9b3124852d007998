/*
 * Image paths are compile-time constants, so their values are copied into each assembly that reads
 * them, and a change needs those callers rebuilt.
 */
namespace SyneTor.Constants
{
    /// <summary>
    /// Pack URIs for bundled images; every path is relative to the SyneTor assembly.
    /// </summary>
    public sealed class GlobalConstants
    {
        /// <summary>
        /// Private prefix for the category menu icons; the plain and selected names below are
        /// joined to it at compile time, so ImageWeb is this prefix followed by menu_web.png.
        /// </summary>
        private const string filtersImagePreFix = "/SyneTor;component/Images/categories/";
        /// <summary>
        /// Public base folder for building paths elsewhere; the full paths below spell its text out
        /// instead of using it, so editing it moves none of them.
        /// </summary>
        public const string ImagePreFix = "/SyneTor;component/Images/";
        public const string ImageWeb = filtersImagePreFix + "menu_web.png";
        public const string ImageImages = filtersImagePreFix + "menu_images.png";
        public const string ImagePlaces = filtersImagePreFix + "menu_places.png";
        public const string ImageNews = filtersImagePreFix + "menu_news.png";
        public const string ImageVideos = filtersImagePreFix + "menu_videos.png";
        public const string ImageBlogs = filtersImagePreFix + "menu_blogs.png";
        /// <summary>
        /// Each Selected path pairs with the plain path of the same category and differs only by
        /// the _selected suffix.
        /// </summary>
        public const string ImageWebSelected = filtersImagePreFix + "menu_web_selected.png";
        public const string ImageImagesSelected = filtersImagePreFix + "menu_images_selected.png";
        public const string ImagePlacesSelected = filtersImagePreFix + "menu_places_selected.png";
        public const string ImageNewsSelected = filtersImagePreFix + "menu_news_selected.png";
        public const string ImageVideosSelected = filtersImagePreFix + "menu_videos_selected.png";
        public const string ImageBlogsSelected = filtersImagePreFix + "menu_blogs_selected.png";
        public const string ImageMore = "/SyneTor;component/Images/btn_search_field_triangle.png";

        public const string ImageGoogleIconDefault = "/SyneTor;component/Images/srp_searchbox_g.png";
        public const string ImageVoiceSearchDefault = "/SyneTor;component/Images/srp_searchbox_voice.png";
        public const string ImageClearDefault = "/SyneTor;component/Images/srp_searchbox_clear.png";

        /// <summary>
        /// Same three icons as the Default set above, in the same order, for the 3rdP look.
        /// </summary>
        public const string ImageGoogleIconOn3rdP = "/SyneTor;component/Images/3rdp_searchbox_g.png";
        public const string ImageVoiceSearchOn3rdP = "/SyneTor;component/Images/3rdp_searchbox_voice.png";
        public const string ImageClearOn3rdP = "/SyneTor;component/Images/3rdp_searchbox_clear.png";

        /// <summary>
        /// Microphone icon in enabled and disabled forms.
        /// </summary>
        public const string ImageMicOn = "/SyneTor;component/Images/icon_search_voice.png";
        public const string ImageMicOff = "/SyneTor;component/Images/icon_search_voice_disable_25x39.png";
    }
}
