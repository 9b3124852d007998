/*
 * Records microphone audio into an in-memory WAV stream and sends it to a speech recognition
 * endpoint. It then reports the recognized phrases through events. Start subscribes to 100 ms
 * microphone buffers, and each buffer is handled on the UI dispatcher. That handler appends the
 * audio, computes five amplitude bars and watches for the stop condition. When 10 seconds of audio
 * have been captured, or 1.5 seconds of quiet follow loud audio, Stop patches the WAV header and
 * saves the file, and GoogleSpeechRequest posts it. The shared `state` property gates the request
 * and response steps, so calling Cancel at any point suppresses them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using System.Windows.Threading;
using System.IO;
using System.Text;

using SyneTor.Common.DataStorage;
using SyneTor.InfraStructure.Utilities;
using SyneTor.Model;

namespace SyneTor.Managers
{
    /// <summary>
    /// Pairs an XNA Microphone with a DispatcherTimer; the timer keeps XNA events flowing while
    /// recording.
    /// </summary>
    public class VoiceRecognizer
    {
        #region Event Args
        public class StateChangedEventArgs : EventArgs
        {
            public State state;
        }
        public class StateAmplitudeEventArgs : EventArgs
        {
            /// <summary>
            /// Holds five amplitude bars for a normal buffer, or null on the final buffer before
            /// recognition starts.
            /// </summary>
            public short[] buf;
        }
        public class ResolveCompletedEventArgs : EventArgs
        {
            public List<string> hypothesis;
            public ResolveStatus status;
        }
        #endregion

        #region Enums
        /// <summary>
        /// Numeric values match VoiceResponse.Status, which OnResponseReceived casts directly; a
        /// code outside this enum passes through as its plain number.
        /// </summary>
        public enum ResolveStatus
        {
            Success = 0,
            NoSpeech = 4,
            NoMatch = 5
        }

        /// <summary>
        /// Set only through notifyStateChanged; GoogleSpeechRequest and OnResponseReceived read it.
        /// </summary>
        public enum State
        {
            Recording = 0,
            Resolving = 1,
            Completed = 2,
            Cancelled = 3,
            Normal = 4
        }
        #endregion

        #region Locals
        private Microphone microphone;
        private byte[] buffer;
        private MemoryStream audiostream;
        private DispatcherTimer dt;
        private TimeSpan recordTimeSpan;
        private bool recording;
        private bool pausedPlay;
        /// <summary>
        /// Name of the temporary file in isolated storage; saveRecord writes it and
        /// GoogleSpeechRequest reads and then deletes it.
        /// </summary>
        private string fileName = "VoiceRecord.wav";
        private string method = "POST";
        /// <summary>
        /// Used both as the microphone buffer duration and as the time step added per buffer, so
        /// the 10 s and 1.5 s limits count buffers.
        /// </summary>
        private int msec = 100;
        /// <summary>
        /// Five bars, one per fifth of a buffer; the same array is overwritten on every buffer and
        /// passed to BuferCompleted.
        /// </summary>
        private short[] visualBuf = new short[5];

        /// <summary>
        /// Starts at -1 on each Start; with 100 ms steps it reaches 10099 on the 101st buffer,
        /// which is the first value at or above 10000.
        /// </summary>
        private double timeAll;
        /// <summary>
        /// Stays at -1 until a buffer has a bar above 1800, so the silence limit never fires before
        /// any loud audio; after that, 15 quiet buffers in a row reach 1500.
        /// </summary>
        private double timeSilence;
        #endregion

        #region Constructor
        public VoiceRecognizer()
        {
            microphone = Microphone.Default;
            audiostream = new MemoryStream();

            // Timer to simulate the XNA Framework game loop (Microphone is from the XNA Framework).
            dt = new DispatcherTimer();
            // About 30 ticks per second.
            dt.Interval = TimeSpan.FromMilliseconds(33);

            dt.Tick += delegate
            {
                try
                {
                    // Any exception from the update is swallowed so the timer keeps ticking.
                    FrameworkDispatcher.Update();
                }
                catch
                {
                }
            };
        }
        #endregion

        #region Actions

        public void Start()
        {
            // Acts as a toggle: a call while the microphone is not stopped ends the recording
            // instead.
            if (microphone.State == MicrophoneState.Stopped)
            {
                // Raised before the microphone starts, so listeners see Recording ahead of the
                // first BufferReady.
                notifyStateChanged(VoiceRecognizer.State.Recording);

                recording = true;

                // Start recording.
                dt.Start();
                // Pumps XNA once right away rather than waiting for the first 33 ms tick.
                FrameworkDispatcher.Update();

                // Pause media playback
                if (MediaPlayer.State == MediaState.Playing)
                {
                    MediaPlayer.Pause();
                    // Remembered so Stop resumes playback only when this recorder paused it.
                    pausedPlay = true;
                }

                // BufferDuration must be set before GetSampleSizeInBytes, so the byte buffer
                // matches one 100 ms chunk.
                microphone.BufferDuration = TimeSpan.FromMilliseconds(msec);
                // Subscribed on every Start and removed in Stop, which keeps one handler per
                // recording.
                microphone.BufferReady += new EventHandler<EventArgs>(microphone_BufferReady);
                buffer = new byte[microphone.GetSampleSizeInBytes(microphone.BufferDuration)];
                // Drops the previous recording, so the header written next lands at offset 0.
                audiostream.SetLength(0);

                // Writes a 44-byte header with zero sizes; microphone data is appended after it,
                // and UpdateWavHeader later fills in the sizes.
                WriteWavHeader(audiostream, microphone.SampleRate);
                microphone.Start();
                timeAll = -1;
                timeSilence = -1;
            }
            else Stop();
        }

        public void Stop()
        {
            // Does nothing unless recording, so a second Stop, or a Cancel after the stop, has no
            // effect here.
            if (microphone.State == MicrophoneState.Started)
            {
                // Cleared first so callbacks already queued on the dispatcher do not raise events
                // or start another request.
                recording = false;
                // Stop recording.
                recordTimeSpan = TimeSpan.Zero;
                microphone.Stop();
                microphone.BufferReady -= new EventHandler<EventArgs>(microphone_BufferReady);

                // Resume media playback
                if (pausedPlay)
                {
                    MediaPlayer.Resume();
                    pausedPlay = false;
                }

                // Must run before saveRecord so the saved file carries the real sizes.
                UpdateWavHeader(audiostream);

                // Saving raw voice record.
                saveRecord();

                dt.Stop();
            }
        }

        /// <summary>
        /// Abort all records. It cancells voice recognition.
        /// </summary>
        public void Cancel()
        {
            // Stop does not change `state`; setting Cancelled afterwards makes a pending
            // GoogleSpeechRequest or OnResponseReceived skip its work.
            Stop();
            notifyStateChanged(VoiceRecognizer.State.Cancelled);
        }
        #endregion

        #region Save record to isolated storage
        private void saveRecord()
        {
            // Saves the whole stream, header included.
            IsolatedDataStorage.SaveFile(fileName, audiostream.ToArray());
        }

        /// <summary>
        /// Calculate max voice amplitude
        /// </summary>
        /// <param name="args">buffer</param>
        private void onVoice(byte[] args)
        {
            // Splits the 16-bit samples into five equal segments and stores each segment's mean
            // absolute amplitude in visualBuf.
            if (args != null)
            {
                int bufferIndex = 0;

                for (int jj = 0; jj < 5; jj++)
                    visualBuf[jj] = 0;

                double accum = 0;
                for (int jj = 0; jj < args.Length / 2; jj++)
                {
                    // Example: a 3200-byte buffer holds 1600 samples, so each segment is 320.
                    // Samples 0 to 318 are summed, and at sample 319 bar 0 is written. Bar 1 then
                    // covers samples 320 to 638, and so on.
                    if (jj + 1 < (args.Length / 2 / 5) * (bufferIndex + 1))
                    {
                        int temp = BitConverter.ToInt16(args, jj * 2);
                        accum += Math.Abs(temp);
                    }
                    else
                    {   
                        // Evaluates as accum * 10 / Length, which is accum divided by the segment
                        // size in samples. The sample that triggers the write is not added to any
                        // bar.
                        visualBuf[bufferIndex] = (short)(accum / args.Length * 2 * 5);
                        accum = 0;
                        if (bufferIndex < 5)
                            bufferIndex++;
                    }
                }
            }
        }
        #endregion

        #region Google speech
        private void microphone_BufferReady(object sender, EventArgs e)
        {
            // BufferReady can arrive off the UI thread. All stream, field and event work is
            // therefore marshalled to the UI dispatcher.
            System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                microphone.GetData(buffer);

                // Remember playing time
                timeAll += msec;
                // Fills visualBuf, whose largest bar decides silence below.
                onVoice(buffer);

                short maxAmp = 0;
                for (int i = 0; i < visualBuf.Length; i++)
                {
                    if (maxAmp < visualBuf[i])
                        maxAmp = visualBuf[i];
                }

                // A bar above 1800 resets the silence counter to 0; a quieter buffer adds 100 ms
                // only once the counter has been started.
                if (maxAmp > 1800)
                    timeSilence = 0;
                else if (timeSilence != -1)
                    timeSilence += msec;

                // Send a buffer to the stream
                audiostream.Write(buffer, 0, buffer.Length);

                //If total time of speaking more then 10 sec or silence 1,5 sec then stop.
                if (timeAll >= 10000 || timeSilence >= 1500)
                {
                    // Guards against buffers queued before Stop, so the request starts once.
                    if (recording)
                    {
                        // Null tells listeners that amplitude updates have ended.
                        notifyBuferCompleted(null);
                        Stop();
                        GoogleSpeechRequest();
                    }
                }
                else
                {
                    if (recording)
                    {
                        notifyBuferCompleted(visualBuf);
                    }
                }
            });
        }

        /// <summary>
        /// Manage calling google service for resolving voice into text.
        /// </summary>
        private void GoogleSpeechRequest()
        {
            // Skip if recognition was cancelled
            if (state != State.Cancelled)
            {
                // Getting voice data from isolated storage
                byte[] data = IsolatedDataStorage.ReadFromFile(fileName);
                // Removed right after reading, so the file lives only between Stop and this call.
                IsolatedDataStorage.RemoveFile(fileName);

                SyneTorServiceRequestResponse webrequest = new SyneTorServiceRequestResponse();
                webrequest.ResponseReceived += OnResponseReceived;
                // Uses the microphone's current sample rate; the body is the saved file as read.
                string contentType = "audio/l16; rate=" + microphone.SampleRate;
                Dictionary<string, string> queryParams = new Dictionary<string, string>();
                SettingsManager settings = SettingsManager.sharedInstance();
                queryParams.Add("lang", settings.SearchLanguage);
                // The search language is added as the "lang" query parameter.
                string requestUrl = BuildRequestUrl.GetRequestUrl(SyneTor.Managers.SearchManager.sharedInstance().SearchDomain+"speech-api/v1/recognize?xjerr=1&ie=utf8&oe=utf8", queryParams, false);
                webrequest.InitiateHttpWebRequest(requestUrl, contentType, method, data, null);
                // Raised after the request starts; OnResponseReceived later moves the state to
                // Completed unless Cancel ran in between.
                notifyStateChanged(VoiceRecognizer.State.Resolving);
            }
        }

        /// <summary>
        /// Excecuted after the response is received
        /// </summary>
        /// <param name="result">Response</param>
        private void OnResponseReceived(string result)
        {
            // Skip if recognition was cancelled
            if (state != State.Cancelled)
            {
                List<string> list = null;
                // A null or empty response raises no ResolveCompleted, only Completed.
                if (!String.IsNullOrEmpty(result))
                {
                    VoiceResponse response = SyneTorJsonConverter.Deserialize<VoiceResponse>(result);

                    // Hypotheses are read only for status 0; any other status is reported with a
                    // null list.
                    if (response.Status == 0)
                    {
                        var resultList = response.Hypotheses.Select(delegate(VoiceResponse.Hypothesis hypotheses)
                        {
                            return hypotheses.Utterance;
                        });

                        list = resultList.ToList();
                    }

                    resolveStatus = (ResolveStatus)response.Status;
                    notifyResolveCompleted((ResolveStatus)response.Status, list);
                }
                // Raised after ResolveCompleted, so listeners get the phrases before the final
                // state.
                notifyStateChanged(VoiceRecognizer.State.Completed);
            }
        }
        #endregion

        #region Events

        public event EventHandler<StateChangedEventArgs> StateChanged;
        public event EventHandler<StateAmplitudeEventArgs> BuferCompleted;
        public event EventHandler<ResolveCompletedEventArgs> ResolveCompleted;
        private void notifyStateChanged(State value)
        {
            // Stored before the event fires, so handlers that read `state` see the new value.
            state = value;

            if (StateChanged != null)
            {
                StateChangedEventArgs args = new StateChangedEventArgs() { state = this.state };
                StateChanged(this, args);
            }
        }

        private void notifyBuferCompleted(short[] ampl)
        {
            if (BuferCompleted != null)
            {
                StateAmplitudeEventArgs args = new StateAmplitudeEventArgs();
                args.buf = ampl;
                BuferCompleted(this, args);
            }
        }

        private void notifyResolveCompleted(ResolveStatus status, List<string> results)
        {
            if (ResolveCompleted != null)
            {
                ResolveCompletedEventArgs args = new ResolveCompletedEventArgs();
                args.hypothesis = results;
                args.status = status;
                ResolveCompleted(this, args);
            }
        }

        public State state { get; private set; }
        /// <summary>
        /// Set only when a response body arrives; otherwise it keeps its earlier value.
        /// </summary>
        public ResolveStatus resolveStatus { get; private set; }
        #endregion

        #region WAV writing utils
        // http://www.piclist.com/techref/io/serial/midi/wave.htm
        // and http://devmaster.net/forums/topic/4848-simple-directsound-vs-wasapi-recording-capture-with-wav-saving-tutorial/

        /// <summary>
        /// Write header for WAV format file. 
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="sampleRate"></param>
        private void WriteWavHeader(Stream stream, int sampleRate)
        {
            // Each four-letter tag below encodes to exactly 4 bytes.
            UTF8Encoding encoding = new System.Text.UTF8Encoding();
            // ChunkID, always "RIFF"
            stream.Write(encoding.GetBytes("RIFF"), 0, 4);

            // ChunkSize
            stream.Write(BitConverter.GetBytes(0), 0, 4);

            // Format
            stream.Write(encoding.GetBytes("WAVE"), 0, 4);

            // Subchunk1ID  - always "fmt ", with sPace
            stream.Write(encoding.GetBytes("fmt "), 0, 4);

            // Subchunk1Size, 16 for PCM
            stream.Write(BitConverter.GetBytes(16), 0, 4);

            // AudioFormat - PCM = 1 
            stream.Write(BitConverter.GetBytes((short)1), 0, 2);

            // NumChannels - Mono = 1 
            stream.Write(BitConverter.GetBytes((short)1), 0, 2);

            // SampleRate
            stream.Write(BitConverter.GetBytes(sampleRate), 0, 4);

            // ByteRate
            stream.Write(BitConverter.GetBytes(sampleRate * 2), 0, 4);

            // BlockAlign
            stream.Write(BitConverter.GetBytes((short)2), 0, 2);

            // BitsPerSample
            stream.Write(BitConverter.GetBytes((short)16), 0, 2);

            // Subchunk2ID
            stream.Write(encoding.GetBytes("data"), 0, 4);

            // Subchunk2Size
            stream.Write(BitConverter.GetBytes(0), 0, 4);
        }

        /// <summary>
        /// Fix header for and WAV format file. 4 and 8 bytes for sizes need 
        /// to be updated after all the data has been written to the file.
        /// </summary>
        /// <param name="stream"></param>
        public void UpdateWavHeader(Stream stream)
        {
            // Sizes sit at fixed offsets, so the stream must support seeking.
            if (!stream.CanSeek) throw new Exception("Can't seek stream to update wav header");

            // Saved and restored so later writes continue at the same place.
            var oldPos = stream.Position;

            // ChunkSize  8 4   36 + SubChunk2Size // This is the size of the
            // 4            entire file in bytes minus 8 bytes for the two
            // fields not included in this count:
            // ChunkID and ChunkSize.
            stream.Seek(4, SeekOrigin.Begin);
            // Example: a 44-byte header plus one 3200-byte buffer gives a length of 3244, so 3236
            // is written at offset 4.
            stream.Write(BitConverter.GetBytes(((int)stream.Length - 8)), 0, 4);

            // Subchunk2Size  40 4    Data size (chunkSize - 36) // 
            // This is the number of bytes in the upcnkSize data.
            stream.Seek(40, SeekOrigin.Begin);
            // For the same 3244-byte stream, 3200 is written at offset 40.
            stream.Write(BitConverter.GetBytes(((int)stream.Length - 44)), 0, 4);

            stream.Seek(oldPos, SeekOrigin.Begin);
        }
        #endregion

    }
}
