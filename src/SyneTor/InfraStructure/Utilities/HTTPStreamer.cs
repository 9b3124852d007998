/*
 * Sends an HTTP request over a raw StreamSocket, streams its body as chunked transfer encoding,
 * and decodes the server's chunked reply. initConnection connects, starts the ReadData loop,
 * writes the request line and the caller's headers, then sets tcpConnected and calls complete.
 * PostSecret, PostMoreData and PostLastChunk each write and commit one chunk, but only while
 * tcpConnected is set, and _postLock keeps any two of them from overlapping. ReadData skips the
 * response headers, passes each decoded chunk to processChunk, and passes null when the reply
 * ends, the socket closes or reading throws. closeConnection fires the closed callback once and
 * releases the writer, reader and socket.
 */
using System;
using System.Threading;
using System.Windows;
using Windows.Foundation;
using Windows.Networking;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace SyneTor.InfraStructure.Utilities
{
    internal class HTTPStreamer
    {
        public const String REQUEST_TYPE_GET = "GET";
        public const String REQUEST_TYPE_POST = "POST";
        /// <summary>
        /// POST is the default, and it stays in force when initConnection passes an unsupported
        /// type.
        /// </summary>
        private String _requestType = REQUEST_TYPE_POST;
        private Uri _url;
        private DataReader _reader;
        private DataWriter _writer;
        private Action _closed;
        private StreamSocket _tcpSocket;
        /// <summary>
        /// Set only after the request headers are committed, and cleared by closeConnection. Every
        /// post method checks it, so a chunk posted before complete runs, or after a close, writes
        /// nothing.
        /// </summary>
        private bool tcpConnected;
        // One chunk at a time: a store must finish before the next chunk is written.
        private readonly SemaphoreSlim _postLock = new SemaphoreSlim(1);

        public String RequestType
        {
            get { return _requestType; }
            private set
            {
                // The match is case-sensitive, so "get" is ignored and the previous type stays.
                if (REQUEST_TYPE_GET.Equals(value) || REQUEST_TYPE_POST.Equals(value)) { _requestType = value; }
            }
        }

        public Uri Url
        {
            get { return _url; }
        }

        public DataReader Reader
        {
            get { return _reader; }
        }


        public DataWriter Writer
        {
            get { return _writer; }
        }

        /// <summary>
        /// Opens a socket connection to the given url and sends the request header.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="complete"></param>
        /// <param name="processChunk"></param>
        public async void initConnection(Uri url, String requestType, String headers, Action complete, Action<byte[]> processChunk, Action closed)
        {
            // Reusing the instance first tears down the old connection, which also fires that
            // connection's closed callback.
            if (tcpConnected)
            {
                closeConnection();
            }
            _url = url;
            RequestType = requestType;

            try
            {
                // The throw happens inside the try, so it ends in closeConnection. Because _closed
                // has not been stored yet, the new closed callback does not run.
                if (_url == null) throw new ArgumentNullException("url", "Url is null");
                _closed = closed;

                _tcpSocket = new StreamSocket();

                var remoteHost = new HostName(_url.Host);
                // "https" selects a TLS-protected socket; any other scheme connects in plain text.
                bool secure = _url.Scheme.ToLower().Equals("https");
                // The url's port, which is the scheme's default unless the url names one.
                String remotePort = _url.Port.ToString();

                await _tcpSocket.ConnectAsync(remoteHost, remotePort, secure ? SocketProtectionLevel.Ssl : SocketProtectionLevel.PlainSocket);
                _writer = new DataWriter(_tcpSocket.OutputStream);
                _reader = new DataReader(_tcpSocket.InputStream);

                // ReadData is async void and is not awaited. It starts before the request is
                // written, so it is already waiting when the reply arrives, and it keeps running
                // in the background.
                if (processChunk != null) ReadData(_reader, processChunk);

                _writer.WriteString(_requestType + " " + _url.ToString() + " HTTP/1.1\r\n");
                _writer.WriteString("Host: " + _url.Host + "\r\n");
                // The headers are written as given, so each line must already end in \r\n. The
                // next line's \r\n then closes the header block.
                if (!String.IsNullOrEmpty(headers)) _writer.WriteString(headers);
                _writer.WriteString("\r\n");

                await _writer.StoreAsync(); // Commit the headers
                tcpConnected = true;
                if (complete != null) complete();
               
            }
            catch (Exception e)
            {
                // On any failure complete is never called. The caller learns of it only through
                // the closed callback, if that was stored.
                closeConnection();
            }

            
        }

        /// <summary>
        /// Parses server chunked response:
        /// ( {CHUNK_LENGTH_HEX}\r\n{CHUNK_PAYLOAD}\r\n )* \r\n
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="processChunk"></param>
        private async void ReadData(DataReader reader, Action<byte[]> processChunk)
        {
            try
            {
                reader.UnicodeEncoding = UnicodeEncoding.Utf8;
                reader.ByteOrder = ByteOrder.LittleEndian;
                string responseHeaderLines = "";
                string responseBodyLines = "";
                // True while the response header block is still being consumed.
                var headerRead = true;

                while (true)
                {
                    // Zero bytes means the server closed the connection before the last chunk.
                    if (await reader.LoadAsync(1) == 0)
                    {
                        if (processChunk != null)
                        {
                            processChunk(null);
                        }
                        return;
                    }
                    // Consumes everything currently buffered, one character at a time for header
                    // and size lines.
                    while (reader.UnconsumedBufferLength > 0)
                    {
                        if (headerRead)
                        {
                            responseHeaderLines += reader.ReadString(1);
                            // The blank line, a \r\n\r\n sequence, ends the headers, and
                            // everything after it is parsed as chunks.
                            if (responseHeaderLines.EndsWith("\r\n\r\n"))
                            {
                                headerRead = false;
                                responseBodyLines = "";
                                continue;
                            }
                            continue;
                        }
                        responseBodyLines += reader.ReadString(1);

                        // Collects a chunk-size line until its terminating \r\n.
                        if (!responseBodyLines.EndsWith("\r\n")) continue;

                        int chunkLength;
                        // The size line is parsed as hex: for example, "1a\r\n" gives 26. A line
                        // that is not plain hex, such as one with a ";" extension, closes the
                        // connection without passing null to processChunk.
                        if (!int.TryParse(responseBodyLines.Substring(0, responseBodyLines.Length - 2),
                            System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out chunkLength))
                        {
                            closeConnection();
                            return;
                        }

                        // A zero-size chunk ends the body. The loop stops here, and any trailing
                        // \r\n is left unread.
                        if (chunkLength == 0)
                        {
                            if (processChunk != null)
                            {
                                processChunk(null);
                            }
                            return;
                        }

                        // The payload and its \r\n must both be buffered. For example, a 26-byte
                        // chunk with 10 bytes buffered loads 18 more.
                        if (reader.UnconsumedBufferLength < chunkLength + 2)
                            await reader.LoadAsync((uint)(chunkLength + 2 - reader.UnconsumedBufferLength));

                        var data = new byte[chunkLength];

                        reader.ReadBytes(data);
                        if (processChunk != null)
                        {
                            processChunk(data);
                        }

                        // Drops the chunk's trailing \r\n and resets the size line for the next
                        // chunk.
                        reader.ReadString(2); //reads \r\n
                        responseBodyLines = "";
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception in the loop still signals the end of the stream with null.
                if (processChunk != null)
                {
                    processChunk(null);
                }
            }
        }

        /// <summary>
        /// Sends out placeholder for writing chunked data.
        /// </summary>
        public static System.Random random = new Random();
        /// <summary>
        /// Writes one 10-byte chunk: a 2-byte zero and an 8-byte constant. The format of 10 with
        /// "X" gives "A", lowercased to the size line "a".
        /// </summary>
        public async void PostSecret()
        {
            // Waits until no other post is writing, so chunks never interleave. The method is
            // async void, so callers cannot await it.
            await _postLock.WaitAsync();
            try
            {
                if (tcpConnected)
                {
                    _writer.WriteString(string.Format("{0:X}\r\n", 10).ToLower()); // Always ten extra bytes
                    _writer.WriteUInt16(0); // unused
                    _writer.WriteUInt64(14215650891214095871UL); // hardcoded marker
                    _writer.WriteString("\r\n");

                    await _writer.StoreAsync(); // Commit the chunk
                }
            }
            catch (Exception e)
            {
                closeConnection();
            }
            finally
            {
                _postLock.Release();
            }
        }

        /// <summary>
        /// Sends subsequent chunked data.
        /// </summary>
        /// <param name="data"></param>
        public async void PostMoreData(byte[] data)
        {
            await _postLock.WaitAsync();
            try
            {
                if (tcpConnected)
                {
                    // Each chunk is framed as hex size, \r\n, a 4-byte length prefix, the data,
                    // then \r\n. For example, 9600 bytes of data give a size of 9604, written as
                    // "2584".
                    random.NextDouble();
                    // wrap the data in a chunked transport layer
                    _writer.WriteString(string.Format("{0:X}\r\n", data.Length+4).ToLower());
                    _writer.WriteUInt32((uint)data.Length); // length of actual data in each transport chunk
                    _writer.WriteBytes(data);
                    _writer.WriteString("\r\n");

                    await _writer.StoreAsync(); // Commit the chunk
                }
            }
            catch (Exception e)
            {
                // Null data throws a NullReferenceException inside the try, which also ends here
                // and closes the connection.
                closeConnection();
            }
            finally
            {
                _postLock.Release();
            }
        }

        /// <summary>
        /// Sends last chunk of chunked data.
        /// </summary>
        public async void PostLastChunk()
        {
            await _postLock.WaitAsync();
            try
            {
                if (tcpConnected)
                {
                    // "0\r\n" followed by an empty line ends the chunked body with no trailers.
                    _writer.WriteString("0"); // Terminating chunk
                    _writer.WriteString("\r\n\r\n");
                    await _writer.StoreAsync(); // Commit the chunk
                }
            }
            catch(Exception e)
            {
                closeConnection();
            }
            finally
            {
                _postLock.Release();
            }
        }
        
        /// <summary>
        /// Can be called more than once: resources already released are skipped, and tcpConnected
        /// is cleared each time.
        /// </summary>
        public void closeConnection()
        {
            // _closed is cleared before the callback runs, so it fires at most once per
            // connection, even if it calls closeConnection itself. It runs before any resource is
            // released.
            if (_closed != null)
            {
                Action closed = _closed;
                _closed = null;
                closed();
            }
            if (_writer != null)
            {
                try
                {
                    // The stream is detached first, so disposing the writer does not close the
                    // socket's stream; disposing the socket closes it. Each step is in its own
                    // try, so a failure does not skip the remaining releases.
                    _writer.DetachStream();
                }
                catch (Exception e) { }
                try
                {
                    _writer.Dispose();
                }
                catch (Exception e) { }
                _writer = null;
            }
            if (_reader != null)
            {
                try
                {
                    _reader.DetachStream();
                }
                catch (Exception e) { }
                try
                {
                    _reader.Dispose();
                }
                catch (Exception e) { }
                _reader = null;
            }
            if (_tcpSocket != null)
            {
                try
                {
                    _tcpSocket.Dispose();
                }
                catch (Exception e) { }
                _tcpSocket = null;
            }
            // Cleared last; from here on every post method skips its write.
            tcpConnected = false;
        }
    }
}
