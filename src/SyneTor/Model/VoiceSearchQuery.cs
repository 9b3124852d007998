/*
 * Builds a search query from streamed partial results, keeping one segment per distinct start
 * time. A result with the same start time as the newest segment replaces its text, a later one
 * starts a new segment, and an earlier one is dropped. GetQuery joins the segments with single
 * spaces; for example, ("new", 0), ("new york", 0), ("pizza", 900) yields "new york pizza".
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SyneTor.Model
{
    public class VoiceSearchQuery
    {
        private List<PartialResult> recognitionTimeSegments;

        public VoiceSearchQuery()
        {
            recognitionTimeSegments = new List<PartialResult>();
        }

        /// <summary>
        /// Only the newest segment is compared, so a late result for an older segment is ignored.
        /// </summary>
        public void UpdateQuery(string partialResult, long startTime)
        {
            partialResult = partialResult.Trim();
            if (recognitionTimeSegments.Count == 0)
            {
                recognitionTimeSegments.Add(new PartialResult(partialResult, startTime));
            }
            else
            {
                var recentSegment = recognitionTimeSegments.ElementAt(recognitionTimeSegments.Count - 1);
                if (recentSegment.StartTime == startTime)
                {
                    recentSegment.ReplaceResult(partialResult);
                }
                else if (recentSegment.StartTime < startTime)
                {
                    recognitionTimeSegments.Add(new PartialResult(partialResult, startTime));
                }
            }
        }

        public string GetQuery()
        {
            var searchText = new StringBuilder();
            foreach (var segment in recognitionTimeSegments)
            {
                searchText.Append(segment.GetResult()).Append(" ");
            }
            return searchText.ToString().Trim();
        }
    }

    /// <summary>
    /// Holds one segment's start time and text, with the text kept as UTF-8 bytes in a storage
    /// object and decoded on each read.
    /// </summary>
    internal class PartialResult
    {
        public long StartTime { get; private set; }
        private Common.DataStorage.SynchronousDataStorage result;
        public PartialResult(string _result, long _startTime)
        {
            result = new Common.DataStorage.SynchronousDataStorage();
            result.Replace(System.Text.Encoding.UTF8.GetBytes(_result));
            StartTime = _startTime;
        }

        public void ReplaceResult(string _replacement)
        {
            result.Replace(System.Text.Encoding.UTF8.GetBytes(_replacement));
        }

        public string GetResult()
        {
            var val = result.ReadAll();
            return System.Text.Encoding.UTF8.GetString(val, 0, val.Length);
        }
    }
}
