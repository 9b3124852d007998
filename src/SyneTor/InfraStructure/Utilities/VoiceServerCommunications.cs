/*
 * Streams speech recognition over two HTTP connections that share one random pair value. The
 * upstream carries serialized protobuf requests in chunks, and the downstream delivers
 * length-prefixed protobuf responses. SetUpConnection opens both streams, and each open callback
 * calls maybeStart, which goes on only once both are up; it then posts the secret and the header
 * request and reports that setup is complete. Callers then feed audio through PostData and finish
 * with PostFinal, all of which pass through SendS3Request and are dropped while the pair is not
 * fully connected. Each response either closes both streams or passes its joined partial text to
 * the result callback.
 */
using System;
using System.IO;

namespace SyneTor.InfraStructure.Utilities
{
    public class VoiceServerCommunications
    {
        #region Constants
        /// <summary>
        /// Extension field numbers passed to ProtoBuf.Extensible to attach typed payloads to
        /// requests and to read the recognizer event from responses.
        /// </summary>
        private const int RecognizerEventExtensionTag = 1253625;
        private const int AudioInfoExtensionTag = 293100;
        private const int AudioDataExtensionTag = 293101;
        private const int RecognizerInfoExtensionTag = 294500;
        #endregion // Constants

        #region Attributes
        public VoiceServerCommunications() : base()
        {
        }

        /// <summary>
        /// The two per-stream flags are set by each stream's open callback, and httpFullyConnected
        /// is set only once both are. closeHTTPConnection clears all three, and SendS3Request
        /// checks only httpFullyConnected.
        /// </summary>
        private bool upConnected;
        private bool downConnected;
        private bool httpFullyConnected;
        private readonly Random random = new Random();
        private HTTPStreamer upStream;
        private HTTPStreamer downStream;
        /// <summary>
        /// Set true when any response carries a recognizer event, even one with no text, and reset
        /// when a new pair finishes connecting. The manager reads it to tell a silent server from
        /// one that sent only empty results.
        /// </summary>
        private bool hasReceivedAnyResults;
        private Action<string, long> resultReceived;
        private Action setupCompleted;

        /// <summary>
        /// The lock is static, so closing is serialized across every instance, not just this one.
        /// </summary>
        private static object lockCloseHTTP = new object();
        #endregion // Attributes

        #region Methods

        /// <summary>
        /// Stores the callbacks and creates both streamers anew on every call. Setup is
        /// asynchronous: this returns before either connection is open, and setupCompleted fires
        /// later from maybeStart. Any exception thrown while starting the connections is caught and
        /// dropped.
        /// </summary>
        public void SetUpConnection(Action<string, long> _resultReceived, Action _setupCompleted)
        {
            this.resultReceived = _resultReceived;
            this.setupCompleted = _setupCompleted;
            upStream = new HTTPStreamer();
            downStream = new HTTPStreamer();

            // Scales a random double across the full unsigned 64-bit range and formats it as
            // lowercase hex with no padding; for example, 0.5 gives 8000000000000000. The same
            // value goes into both URLs.
            var pairValueStr = String.Format("{0:X}", (UInt64)(random.NextDouble() * UInt64.MaxValue)).ToLower(); // convert to hex

            try
            {
                // initialize upstream
                upStream.initConnection(
                    new Uri(BuildRequestUrl.ToServerBase("https://www.google.com/m/voice-search/up?pair=" + pairValueStr.Trim())),
                    "POST",
                    "Transfer-Encoding: chunked\r\n",
                    () =>
                    {
                        // Either stream may open first; only the maybeStart call that finds both
                        // flags set does any work.
                        upConnected = true;
                        maybeStart();
                    },
                    null,
                    () => closeHTTPConnection());
                // initialize downstream

                downStream.initConnection(
                    new Uri(BuildRequestUrl.ToServerBase("https://www.google.com/m/voice-search/down?pair=" + pairValueStr.Trim())),
                    "POST",
                    "Content-Length: 0\r\n",
                    () =>
                    {
                        downConnected = true;
                        maybeStart();
                    },
                    payload =>
                    {
                        if (payload == null)
                            return;

                        // Strips the 4-byte length prefix and parses the rest as a response; a
                        // 20-byte payload yields a 16-byte message.
                        byte[] contentPayload = new byte[payload.Length - 4]; //first 4 bytes is the length value
                        Array.Copy(payload, 4, contentPayload, 0, payload.Length - 4);

                        interpretS3Response(contentPayload);
                    },
                    () => closeHTTPConnection());
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Runs from both open callbacks and does nothing until both streams report connected. The
        /// flag is set before posting because SendS3Request drops data while it is false.
        /// PostSecret runs before PostHeader, so the header request follows the secret on the
        /// upstream.
        /// </summary>
        private void maybeStart()
        {
            try
            {
                if (upConnected && downConnected)
                {
                    httpFullyConnected = true;
                    upStream.PostSecret();
                    PostHeader();
                    // Resetting here rather than in SetUpConnection means results count only from
                    // the moment the pair is ready.
                    hasReceivedAnyResults = false;
                    if (setupCompleted != null)
                    {
                        setupCompleted();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void Cancel()
        {
            closeHTTPConnection();
        }


        /// <summary>
        /// Closes both streams, each inside its own try so that a failure on one still lets the
        /// other close, then clears the connection flags so later sends are dropped. It runs from
        /// Cancel, from either stream's close callback and on a final response status, so it can
        /// run more than once per session.
        /// </summary>
        private void closeHTTPConnection()
        {
            lock (lockCloseHTTP)
            {
                if (upStream != null)
                {
                    try
                    {
                        upStream.closeConnection();
                    }
                    catch (Exception)
                    {
                    }
                }

                if (downStream != null)
                {
                    try
                    {
                        downStream.closeConnection();
                    }
                    catch (Exception)
                    {
                    }
                }
                httpFullyConnected = false;
                downConnected = false;
                upConnected = false;
            }
        }

        public bool HasReceivedResults()
        {
            return hasReceivedAnyResults;
        }

        private void interpretS3Response(byte[] protoData)
        {
            try
            {
                var response = deserializeReponse(protoData);

                // Either final status closes both streams. Only IN_PROGRESS replies carry recognition
                // data. Any other status is ignored.
                if (response.status == speech.s3.S3Response.S3Status.DONE_SUCCESS
                    || response.status == speech.s3.S3Response.S3Status.DONE_ERROR)
                {
                    closeHTTPConnection();
                }
                else if (response.status == speech.s3.S3Response.S3Status.IN_PROGRESS)
                {
                    getRecognitionResult(response);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the recognizer event extension and joins the texts of its partial-result parts
        /// with no separator; parts "new" and " york" give "new york". The start time stays -1
        /// unless a partial result is present. The callback fires only for non-empty text, but
        /// hasReceivedAnyResults is set for any event, so an event without text still counts as a
        /// response.
        /// </summary>
        private void getRecognitionResult(speech.s3.S3Response response)
        {
            var recognitionResult = "";
            var recognitionStartTime = (long)(-1);

            var msg = ProtoBuf.Extensible.GetValue<speech.s3.RecognizerEvent>(response, RecognizerEventExtensionTag);
            if (msg != null)
            {
                hasReceivedAnyResults = true;
                if (msg.recognition_event != null)
                {
                    var recEvent = msg.recognition_event;
                    if (recEvent.partial_result != null)
                    {
                        var partialResults = recEvent.partial_result;
                        foreach (var p in partialResults.part)
                        {
                            recognitionResult = recognitionResult + p.text;
                        }
                        recognitionStartTime = partialResults.start_time_usec;
                    }
                }
            }
            if (!String.IsNullOrEmpty(recognitionResult))
            {
                if (resultReceived != null)
                    resultReceived(recognitionResult, recognitionStartTime);
            }

        }

        /// <summary>
        /// Sends the first, non-final request of a session. It carries the service name, a spoken
        /// and user locale taken from the current search-language setting, and a single-channel
        /// linear audio description. It also carries client identifiers and recognizer options
        /// asking for partial results and a single best hypothesis.
        /// </summary>
        public void PostHeader()
        {
            //Start off a request
            var request = new speech.s3.S3Request();
            request.service = "recognizer";
            request.end_of_data = false;
            request.debugging_enabled = false;

            //User info
            request.user_info = new speech.s3.S3UserInfo();
            var locale = new speech.s3.Locale();
            locale.format = 2;
            locale.locale = Managers.SettingsManager.sharedInstance().SearchLanguage;
            request.user_info.spoken_language = locale;
            request.user_info.user_locale = locale;

            //Sound hound audio info
            var audioInfo = new speech.s3.S3AudioInfo();
            var mic = Microsoft.Xna.Framework.Audio.Microphone.Default;
            audioInfo.encoding = greco.RecognizerSessionParams.AudioType.LINEAR16;
            audioInfo.channel_count = 1;
            // The rate is read from the default microphone when the header is built, and audio
            // posted later is described by this value.
            audioInfo.sample_rate_hz = mic.SampleRate;
            ProtoBuf.Extensible.AppendValue<speech.s3.S3AudioInfo>(request, AudioInfoExtensionTag, audioInfo);

            //Client information
            request.client_info = new speech.s3.S3ClientInfo();
            request.client_info.application_id = "service-api";
            request.client_info.platform_id = "Windows Phone";

            //Recognizer Info
            var recInfo = new speech.s3.S3RecognizerInfo();
            recInfo.max_nbest = 1;
            recInfo.enable_combined_nbest = false;
            recInfo.confidence_threshold = 0.0f;
            recInfo.enable_partial_results = true;
            recInfo.dictation_mode = false;
            recInfo.profanity_filter = 2;
            recInfo.enable_alternates = false;
            recInfo.enable_semantic_results = false;
            recInfo.alternate_params = new speech.common.AlternateParams();
            recInfo.alternate_params.unit = (int)speech.common.AlternateParams.AlternateUnit.WORD;
            ProtoBuf.Extensible.AppendValue<speech.s3.S3RecognizerInfo>(request, RecognizerInfoExtensionTag, recInfo);

            bool lastRequest = false;
            SendS3Request(request, lastRequest);
        }

        /// <summary>
        /// Wraps one chunk of audio in the audio-data extension; a null chunk sends nothing at all.
        /// </summary>
        public void PostData(byte[] audio)
        {
            ////User Audio Data
            var request = new speech.s3.S3Request();
            request.end_of_data = false;
            if (audio != null)
            {
                var audioData = new speech.s3.S3AudioData();
                audioData.audio = audio;
                ProtoBuf.Extensible.AppendValue<speech.s3.S3AudioData>(request, AudioDataExtensionTag, audioData);

                bool lastRequest = false;
                SendS3Request(request, lastRequest);
            }
        }

        /// <summary>
        /// Marks the end of data and, by passing that flag as lastRequest, also sends the last
        /// chunk so the chunked upstream body is terminated.
        /// </summary>
        public void PostFinal()
        {
            //Signal to the server that we are done sending audio data
            var request = new speech.s3.S3Request();
            request.end_of_data = true;

            SendS3Request(request, request.end_of_data);
        }

        /// <summary>
        /// Serializes the request even when not connected, but writes it only while
        /// httpFullyConnected; otherwise the request is dropped without error. Send exceptions are
        /// caught and ignored.
        /// </summary>
        private void SendS3Request(speech.s3.S3Request request, bool lastRequest)
        {
            var requestData = serializeRequest(request);
            if (httpFullyConnected)
            {
                try
                {
                    upStream.PostMoreData(requestData);
                    if (lastRequest)
                    {
                        upStream.PostLastChunk();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Uses protobuf-net to encode the request as a standalone message with no length prefix.
        /// </summary>
        private byte[] serializeRequest(speech.s3.S3Request request)
        {
            byte[] requestData;
            using (var memoryStream = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(memoryStream, request);
                requestData = memoryStream.ToArray();
            }
            return requestData;
        }

        private speech.s3.S3Response deserializeReponse(byte[] reponseData)
        {
            speech.s3.S3Response response;
            using (var memoryStream = new MemoryStream(reponseData))
            {
                response = ProtoBuf.Serializer.Deserialize<speech.s3.S3Response>(memoryStream);
            }
            return response;
        }

        #endregion // Methods
    }
}
