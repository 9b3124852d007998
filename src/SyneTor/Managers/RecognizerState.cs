namespace SyneTor.Managers
{
    /// <summary>
    /// Speech recognizer states
    /// </summary>
    public enum RecognizerState : int
    {

        /// <summary>
        /// Negotiating network connections & security
        /// </summary>
        Initializing,

        /// <summary>
        /// Actively listening and talking to the server
        /// </summary>
        Listening,

        /// <summary>
        /// Unable to negotiate a connection w/ Google's Speech Server Infra/
        /// </summary>
        Failed,

        /// <summary>
        /// Recognition completed
        /// </summary>
        Success,

        /// <summary>
        /// Recognition timed-out - the user wasn't loud enough, etc...
        /// </summary>
        TimedOut,

        /// <summary>
        /// A connection to the server failed -this may be caused by:
        /// The device is not connected to the internet
        /// The Google Speech server may throttles your connection, use a different network
        /// The server may not have your IP in the white list, checkout the S3 Issues page for more info
        /// </summary>
        ConnectionFailure
    }
}
