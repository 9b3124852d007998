using Microsoft.Xna.Framework.Audio;

namespace SyneTor.InfraStructure.Utilities
{
    /// <summary>
    /// simple adapter for Microphones starting and ending a recording session
    /// </summary>
    public interface IRecorder
    {
        /// <summary>
        /// The microphone the current session records from.
        /// </summary>
        Microphone CurrentMicrophone { get; }

        /// <summary>
        /// Start and Stop bracket one recording session.
        /// </summary>
        void Start();
        void Stop();
    }
}
