using System.IO;

namespace SyneTor.Common.DataStorage
{
    /// <summary>
    /// An in-memory data storage that is convenient to use. This storage can append bytes and read 
    /// all bytes in FIFO manner.
    /// </summary>
    public class SynchronousDataStorage
    {
        /// <summary>
        /// Holds every byte ever appended since the last Clear; read bytes are not trimmed, so the
        /// stream only grows until Clear or Replace.
        /// </summary>
        MemoryStream datastream;

        /// <summary>
        /// Offset of the first byte not yet returned by ReadUnread or ReadAll; always between 0 and
        /// the stream length.
        /// </summary>
        long unreadDataStartPosition;

        readonly object lockData = new object();

        /// <summary>
        /// constructor.
        /// </summary>
        public SynchronousDataStorage()
        {
            datastream = new MemoryStream();
            unreadDataStartPosition = 0;
        }

        /// <summary>
        /// Clear all data in current storage.
        /// </summary>
        public void Clear()
        {
            
            lock (lockData)
            {
                datastream.SetLength(0);
                unreadDataStartPosition = 0;
            }
        }

        /// <summary>
        /// Discards all stored bytes, then stores data as the only unread content. The lock is
        /// re-entrant, so the nested locks in Clear and Append do not deadlock.
        /// </summary>
        public void Replace(byte[] data)
        {
            lock (lockData)
            {
                Clear();
                Append(data);
            }
        }

        /// <summary>
        /// Append data into storage. THE PRIMARY METHOD OF DATA STORAGE.
        /// </summary>
        /// <param name="data"></param>
        public void Append(byte[] data)
        {
            lock (lockData)
            {
                // set write position to end of stream
                datastream.Position = datastream.Length;

                // Throws if data is null; an empty array appends nothing and leaves HasUnread
                // unchanged.
                datastream.Write(data, 0, data.Length);

                // move pointer back to where beginning of unread data is
                datastream.Position = unreadDataStartPosition;
            }
            
        }

        /// <summary>
        /// Returns all pending data as byte array and mark that as read. 
        /// </summary>
        /// <returns></returns>
        public byte[] ReadUnread()
        {

            byte[] dataArray;

            long unReadLength;
            lock (lockData)
            {
                // Example: 100 bytes stored with 40 already read gives 60 bytes, read from
                // position 40, after which the mark moves to 100.
                unReadLength = datastream.Length - unreadDataStartPosition;
                dataArray = new byte[unReadLength];
                // The cast to int limits one read to int.MaxValue bytes.
                datastream.Read(dataArray, 0, (int)unReadLength);
                unreadDataStartPosition = datastream.Position;

            }

            return dataArray;
            
        }

        /// <summary>
        /// Returns whether storage has data yet to read.
        /// </summary>
        /// <returns></returns>
        public bool HasUnread()
        {
            bool hasUnread;

            lock (lockData)
            {
                hasUnread =  unreadDataStartPosition < (datastream.Length);
            }

            return hasUnread;
            
        }

        /// <summary>
        /// Returns all data available in storage, with marking that as read.
        /// </summary>
        /// <returns></returns>
        public byte[] ReadAll()
        {
            byte[] byteArray;

            lock (lockData)
            {
                // PeekAll returns the whole stream, including bytes already returned by
                // ReadUnread, not just the unread part.
                byteArray = PeekAll();
                datastream.Position = datastream.Length;
                unreadDataStartPosition = datastream.Position;
            }

            return byteArray;
           
        }

        /// <summary>
        /// Returns all data available in storage, without marking that as read.
        /// </summary>
        /// <returns></returns>
        public byte[] PeekAll()
        {

            byte[] arr;
            lock (lockData)
            {

                arr = datastream.ToArray();
            }
            return arr;
        }
    }
}
