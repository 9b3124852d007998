/*
 * Runs one voice search session on top of the server communications and a recorder, and reports
 * progress through three events. Start cancels any earlier session, opens the connection and
 * starts a 500 ms dispatcher timer. Once the connection is ready the recorder starts, and each
 * audio chunk is both raised as AudioReceived and posted to the server. Recognized text is raised
 * as VoiceRecognized and restarts the silence count. The timer ends the session on a connection
 * timeout, on the total time limit, or on silence after speech, after which the final state is
 * raised. lockUpdateCommunications guards the recorder and the communicationEnded flag across
 * Cancel, setup completion and ending.
 */
using System;
using System.Windows.Threading;

namespace SyneTor.Managers
{
    public class VoiceSearchManager
    {
        #region Constants
        public class AudioReceivedEventArgs : EventArgs
        {
            public byte[] audio;
        }

        public class StateChangedEventArgs : EventArgs
        {
            public RecognizerState state;
        }

        public class VoiceRecognizedEventArgs : EventArgs
        {
            public string recognition;
            public long startTime;
        }

        /// <summary>
        /// A per-instance lock shared by Cancel, onCommunicationSetupCompleted and
        /// endCommunications, so a setup callback cannot start the recorder after a cancel or end.
        /// </summary>
        private object lockUpdateCommunications = new object();
        #endregion // Constants

        #region Attributes
        // Timeout limit for voice search when first connection to the server
        private const int InitializationTimeLimitMilliSec = 5000;
        /// <summary>
        /// The connection limit grows from 5000 to 10000 to 20000 ms across failed attempts. The
        /// other limits apply once connected and are counted in 500 ms timer steps.
        /// </summary>
        private const int MiddleInitializationTimeLimitMilliSec = 10000;
        private const int TotalTimeLimitMilliSec = 10000;
        private const int SilenceTimeSinceVoiceLimitMilliSec = 1500;

        private const int TimeoutStepMilliSec = 500;

        private InfraStructure.Utilities.IRecorder recorder;
        private DispatcherTimer timeoutMonitor = new DispatcherTimer();
        private InfraStructure.Utilities.VoiceServerCommunications communicationManager;
        private bool serverConnected;
        private bool anyNonEmptyRecognitionReceived;
        /// <summary>
        /// Set by Cancel and endCommunications. Once true, a late setup callback is ignored and
        /// endCommunications does nothing, so the final state is raised at most once per session.
        /// </summary>
        private bool communicationEnded;
        private int totalTimeSinceStart;
        private int silenceTimeSinceVoice;

        #endregion // Attributes

        #region Events

        public event EventHandler<AudioReceivedEventArgs> AudioReceived;

        public event EventHandler<StateChangedEventArgs> StateChanged;

        public event EventHandler<VoiceRecognizedEventArgs> VoiceRecognized;

        #endregion

        #region Methods

        public VoiceSearchManager()
        {
            timeoutMonitor.Tick += new EventHandler(timeoutHandler);
            communicationManager = new InfraStructure.Utilities.VoiceServerCommunications();

            recorder = new InfraStructure.Utilities.VoiceRecorder(audioListener);
        }

        /// <summary>
        /// Cancel runs first so any earlier session and its recorder are stopped. The flags are
        /// reset before SetUpConnection, so a setup callback that fires synchronously or on a
        /// stream thread sees the new session's flags and keeps serverConnected.
        /// </summary>
        public void Start()
        {
            // Stop anything on going
            Cancel();

            notifyStateChanged(RecognizerState.Initializing);
            communicationEnded = false;
            serverConnected = false;
            anyNonEmptyRecognitionReceived = false;
            communicationManager.SetUpConnection(notifyVoiceRecognized, onCommunicationSetupCompleted);

            setUpTimeoutMonitoring();
        }


        /// <summary>
        /// Stops recording, both streams and the timer, and marks the session ended without raising
        /// any state.
        /// </summary>
        public void Cancel()
        {
            lock (lockUpdateCommunications)
            {
                recorder.Stop();
                communicationManager.Cancel();
                communicationEnded = true;
                timeoutMonitor.Stop();
            }
        }

        /// <summary>
        /// Start never resets this, so after failures the longer limit stays for later sessions of
        /// this instance.
        /// </summary>
        private int initializationTimeLimitMilliSec = InitializationTimeLimitMilliSec; // this value increases when each try timeouts
        /// <summary>
        /// Timer time, in ms since Start, at which setup completed; the total limit is measured
        /// from here, so a slow connect does not shorten listening time.
        /// </summary>
        private int timeOfInitialization = 0; // the time when connection is set up

        private const int FinalInitializationTimeLimitMilliSec = 20000;



        /// <summary>
        /// Called by the communications layer when both streams are ready. Under the lock, it
        /// starts listening only if the session was not cancelled or ended in the meantime.
        /// </summary>
        private void onCommunicationSetupCompleted()
        {
            lock (lockUpdateCommunications)
            {
                if (!communicationEnded)
                {
                    notifyStateChanged(RecognizerState.Listening);
                    recorder.Start();
                    timeOfInitialization = totalTimeSinceStart;
                    serverConnected = true;
                }
            }
        }

        /// <summary>
        /// Chooses the final state. It is Success if any non-empty text arrived, TimedOut if the
        /// server never sent a recognizer event, and Failed if events came back with no text.
        /// </summary>
        private void onCommunicationsCompleted()
        {
            if (anyNonEmptyRecognitionReceived)
            {
                notifyStateChanged(RecognizerState.Success);
            }
            else if (!communicationManager.HasReceivedResults())
            {
                notifyStateChanged(RecognizerState.TimedOut);
            }
            else
            {
                notifyStateChanged(RecognizerState.Failed);
            }
        }

        private void audioListener(byte[] audioData)
        {
            notifyAudioReceived(audioData);
            communicationManager.PostData(audioData);
        }

        /// <summary>
        /// Sends the end-of-data request and reports the final state once; the flag check makes
        /// repeated calls, or a call after Cancel, do nothing.
        /// </summary>
        private void endCommunications()
        {
            lock (lockUpdateCommunications)
            {
                if (!communicationEnded)
                {
                    recorder.Stop();
                    communicationManager.PostFinal();
                    communicationEnded = true;
                    onCommunicationsCompleted();
                }
            }
        }

        /// <summary>
        /// Resets all counters before the first tick; the timer raises Tick on the dispatcher
        /// thread every 500 ms.
        /// </summary>
        private void setUpTimeoutMonitoring()
        {
            totalTimeSinceStart = 0;
            silenceTimeSinceVoice = 0;
            timeOfInitialization = 0;
            timeoutMonitor.Interval = TimeSpan.FromMilliseconds(TimeoutStepMilliSec);
            timeoutMonitor.Start();
        }

        /// <summary>
        /// Each tick adds 500 ms to both counters. Before setup, the strict comparison fails the
        /// attempt on the first tick past the limit, for example at 5500 ms with the 5000 ms limit.
        /// Once connected, the session ends when more than 10000 ms have passed since setup, or
        /// when text was heard and more than 1500 ms have passed since the last text. With the
        /// counter reset between ticks, that happens on the fourth tick, 1500 to 2000 ms later.
        /// </summary>
        private void timeoutHandler(Object state, EventArgs args)
        {
            totalTimeSinceStart = totalTimeSinceStart + TimeoutStepMilliSec;
            silenceTimeSinceVoice = silenceTimeSinceVoice + TimeoutStepMilliSec;
            int timeSinceInitialization = totalTimeSinceStart - timeOfInitialization;

            // Cancel stops the timer, so no further ticks run after a connection failure.
            if (serverConnected == false && totalTimeSinceStart > initializationTimeLimitMilliSec)
            {
                Cancel();
                increaseInitializationTimeOut();
                notifyStateChanged(RecognizerState.ConnectionFailure);
                return;
            }
            if (serverConnected == true)
            {
                if (timeSinceInitialization > TotalTimeLimitMilliSec
                    || (anyNonEmptyRecognitionReceived && silenceTimeSinceVoice > SilenceTimeSinceVoiceLimitMilliSec))
                {
                    endCommunications();
                    timeoutMonitor.Stop();
                }
            }
        }

        // each time failed, the initialiation time limit increes, but no more than the final value
        private void increaseInitializationTimeOut()
        {
            // At the final 20000 ms value no case matches, so the limit stays at 20000 ms.
            switch (initializationTimeLimitMilliSec)
            {
                case InitializationTimeLimitMilliSec:
                    initializationTimeLimitMilliSec = MiddleInitializationTimeLimitMilliSec;
                    break;
                case MiddleInitializationTimeLimitMilliSec:
                    initializationTimeLimitMilliSec = FinalInitializationTimeLimitMilliSec;
                    break;
            }

        }

        private void notifyAudioReceived(byte[] audioData)
        {
            if (AudioReceived != null)
            {
                var args = new AudioReceivedEventArgs()
                {
                    audio = audioData
                };
                AudioReceived(this, args);
            }
        }

        private void notifyStateChanged(RecognizerState recognizerState)
        {
            if (StateChanged != null)
            {
                var args = new StateChangedEventArgs()
                {
                    state = recognizerState
                };
                StateChanged(this, args);
            }
        }

        /// <summary>
        /// Any non-empty text marks the session as having speech and restarts the silence count.
        /// The event is raised even for empty text.
        /// </summary>
        private void notifyVoiceRecognized(string recognitionData, long recognitionStartTime)
        {
            if (!String.IsNullOrEmpty(recognitionData))
            {
                anyNonEmptyRecognitionReceived = true;
                silenceTimeSinceVoice = 0;
            }

            if (VoiceRecognized != null)
            {
                var args = new VoiceRecognizedEventArgs()
                {
                    recognition = recognitionData,
                    startTime = recognitionStartTime
                };
                VoiceRecognized(this, args);
            }
        }

        #endregion // Methods
    }
}
