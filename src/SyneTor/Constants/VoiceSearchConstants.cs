namespace SyneTor.Constants
{
    class VoiceSearchConstants
    {
        /// <summary>
        /// Microphone buffer length, so each captured buffer and each uploaded chunk covers 300 ms
        /// of audio.
        /// </summary>
        public const int ServerInputFrequencyMilliSec = 300;
        /// <summary>
        /// Pack URIs for the microphone button images in the inactive, listening and voice-detected
        /// states.
        /// </summary>
        public const string ImageMicInactive = "/SyneTor;component/Images/gsa-win-voicesearch-button-icon-gray.png";
        public const string ImageMicActiveNoVoice = "/SyneTor;component/Images/gsa-win-voicesearch-button-icon-red.png";
        public const string ImageMicActiveOnVoice = "/SyneTor;component/Images/gsa-win-voicesearch-button-icon-white.png";
    }
}
