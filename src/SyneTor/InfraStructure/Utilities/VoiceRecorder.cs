/*
 * Records from the phone's default microphone and hands each filled buffer to the callback given
 * to the constructor. Start and Stop attach and detach the BufferReady handler, and they pause and
 * later resume any playing background music. They also run a 33 ms timer that calls
 * FrameworkDispatcher.Update for the XNA audio stack. Start toggles: calling it while recording
 * stops the recording.
 */
using System;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using System.Windows.Threading;
using System.Windows;
using SyneTor.Common.DataStorage;
using SyneTor.Constants;

namespace SyneTor.InfraStructure.Utilities
{
    /// <summary>
    /// Audio Recorder for Windows Phone
    /// </summary>
    public class VoiceRecorder : IRecorder
    {
        
        public Microphone CurrentMicrophone { get; private set; }

        /// <summary>
        /// FrameworkDispatcher update frequency
        /// </summary>
        TimeSpan frameworkLoopFrequency = new TimeSpan(0, 0, 0, 0, 33);

        /// <summary>
        /// Sized in the constructor to hold one 300 ms buffer. For example, 16-bit mono audio at
        /// 16,000 samples/s would need 9,600 bytes.
        /// </summary>
        byte[] audioBuffer;

        DispatcherTimer dt;

        /// <summary>
        /// Set only when Start paused playing media, so Stop resumes only music that this class
        /// paused.
        /// </summary>
        bool pausedBackgroundMedia;

        private Action<byte[]> audioProcessor;

        public VoiceRecorder(Action<byte[]> _audioProcessor) {

            // use the default microphone
            CurrentMicrophone = Microphone.Default;

            #region FrameworkDispatcher update Trigger - Dispatch Timer

            // The timer runs only between Start and Stop, and it swallows errors from Update.
            dt = new DispatcherTimer();
            dt.Interval = frameworkLoopFrequency;
            dt.Tick += (sender, e) =>
            {
                // Call FrameworkDispatcher.Update() periodically.
                try
                {
                    FrameworkDispatcher.Update();
                }
                catch { }
            };

            #endregion

            // The duration must be set before audioBuffer is sized, because GetSampleSizeInBytes
            // is called with this same duration.
            CurrentMicrophone.BufferDuration = TimeSpan.FromMilliseconds(VoiceSearchConstants.ServerInputFrequencyMilliSec);
            audioBuffer = new byte[CurrentMicrophone.GetSampleSizeInBytes(CurrentMicrophone.BufferDuration)];
            audioProcessor = _audioProcessor;
        }



        public void Start()
        {
            // Any state other than Stopped leads to Stop, so a second Start call ends the
            // recording.
            if (CurrentMicrophone.State == MicrophoneState.Stopped)
            {
                dt.Start();
                // Calls Update once right away instead of waiting up to 33 ms for the first tick.
                FrameworkDispatcher.Update();
                CurrentMicrophone.BufferReady += microphone_BufferReady;
                if (MediaPlayer.State == MediaState.Playing)
                {
                    MediaPlayer.Pause();
                    pausedBackgroundMedia = true;
                }
                CurrentMicrophone.Start();
            }
            else Stop();
        }

        public void Stop()
        {
            // Does nothing unless the microphone is recording, so the media resume and timer stop
            // are skipped as well.
            if (CurrentMicrophone.State == MicrophoneState.Started)
            {
                CurrentMicrophone.Stop();
                CurrentMicrophone.BufferReady -= microphone_BufferReady;
                if (pausedBackgroundMedia)
                {
                    MediaPlayer.Resume();
                    pausedBackgroundMedia = false;
                }
                dt.Stop();
            }
        }

        void microphone_BufferReady(object sender, EventArgs e)
        {
            // Data is fetched on the UI thread; audioProcessor receives the shared buffer (or a copy
            // of its filled part), so it must copy the bytes if it keeps them past the call.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                // GetData returns how many bytes it copied into audioBuffer; only that prefix is
                // valid.
                int count = CurrentMicrophone.GetData(audioBuffer);
                byte[] data = audioBuffer;
                if (count < data.Length) Array.Resize(ref data, count);
                // Empty reads are not delivered to the callback.
                if (audioProcessor != null && count > 0) audioProcessor(data);
            });
        }

    }
}
