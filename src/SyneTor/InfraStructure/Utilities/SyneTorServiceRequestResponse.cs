/*
 * Sends one HTTP request off the UI thread and returns the response body as a string through
 * ResponseReceived. InitiateHttpWebRequest starts a BackgroundWorker that runs SendRequest.
 * SendRequest sets the method, headers and content type, then either writes a body through
 * ReadCallback or goes straight to GetResponseStreamCallback. Failures are reported as an empty
 * string instead of an exception. The result is posted to the UI dispatcher, so handlers can touch
 * UI elements directly.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.ComponentModel;

namespace SyneTor.InfraStructure.Utilities
{
    public class SyneTorServiceRequestResponse
    {
       /// <summary>
       /// Receives the body text, or an empty string when the request failed, so an empty body and
       /// a failure look the same.
       /// </summary>
       public delegate void ResponseReceivedEventHandler(String strResponse);
        /// Your async event callback
        public event ResponseReceivedEventHandler ResponseReceived;

        /// <summary>
        /// Holds the body to be written: SendRequest sets it just before the request stream is
        /// opened, and the stream callback reads it.
        /// </summary>
        byte[] byteRequestData;

        /// <summary>
        /// Sends a GET with no body or content type and returns at once; the result arrives later
        /// through ResponseReceived.
        /// </summary>
        public void InitiateHttpWebRequest(String HttpUrl, List<Header> headers = null)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (o, args) =>
            {
              SendRequest(HttpUrl, null, "GET", null, headers);
            };

            worker.RunWorkerAsync();

        }

        /// <summary>
        /// With non-empty Data the body is sent before the response is requested; with null or
        /// empty Data no body is sent, whatever MethodType says.
        /// </summary>
        public void InitiateHttpWebRequest(String HttpUrl, String ContentType, String MethodType, byte[] Data, List<Header> headers = null)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (o, args) =>
            {
                SendRequest(HttpUrl, ContentType, MethodType, Data, headers);
            };

            worker.RunWorkerAsync();
        }

        private void SendRequest(String HttpUrl, String ContentType, String MethodType, byte[] Data, List<Header> headers)
        {

            HttpWebRequest webRequest;

            try
            {
                // WebRequest.Create throws for a malformed or unsupported URL, which lands in the
                // catch below.
                webRequest = (HttpWebRequest)WebRequest.Create(HttpUrl);
                webRequest.Method = MethodType;

                if (headers != null)
                {
                    foreach (var item in headers)
                    {
                        // The indexer overwrites, so if two entries share a key, the later value
                        // is the one sent.
                        webRequest.Headers[item.HeaderKey] = item.HeaderValue;
                    }
                }

                // When ContentType is null or empty, the request keeps its default content type.
                if (!String.IsNullOrEmpty(ContentType))
                {
                  webRequest.ContentType = ContentType;
                }

                if (Data != null && Data.Length > 0)
                {
                    byteRequestData = Data;
                    // ReadCallback writes byteRequestData and only then asks for the response, so
                    // the body is complete before the reply is awaited.
                    webRequest.BeginGetRequestStream(new AsyncCallback(ReadCallback), webRequest);
                }
                else
                {
                    webRequest.BeginGetResponse(new AsyncCallback(GetResponseStreamCallback), webRequest);
                }

            }
            catch (Exception)
            {
              // A failure here happens before any callback is queued, so it is reported directly,
              // posted to the UI thread like every other result.
              Deployment.Current.Dispatcher.BeginInvoke(() =>
              {
                  OnResponseReceived(String.Empty);
              });
            }
        }

        /// <summary>
        /// Failures while getting or writing the request stream are reported as an empty response
        /// on the UI thread.
        /// </summary>
        void ReadCallback(IAsyncResult asynchronousResult)

        {
            HttpWebRequest webRequest = (HttpWebRequest)asynchronousResult.AsyncState;

            try
            {
                using (Stream streamResponse = webRequest.EndGetRequestStream(asynchronousResult))

                {

                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        memoryStream.Write(byteRequestData, 0, byteRequestData.Length);
                        memoryStream.Position = 0;
                        byte[] byteBuffer = new byte[(int)memoryStream.Length];
                        memoryStream.Read(byteBuffer, 0, byteBuffer.Length);
                        streamResponse.Write(byteBuffer, 0, byteBuffer.Length);
                    }

                }
                // Reached only after the body has been written and the using block has disposed
                // its stream.
                webRequest.BeginGetResponse(new AsyncCallback(GetResponseStreamCallback), webRequest);
            }
            catch (Exception)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    OnResponseReceived(String.Empty);
                });
            }

        }

        /// <summary>
        /// Used in case of POST request
        /// </summary>
        /// <param name="asynchronousResult"></param>
        private void GetRequestStreamCallback(IAsyncResult asynchronousResult)
        {
            HttpWebRequest webRequest = (HttpWebRequest)asynchronousResult.AsyncState;
            Stream streamResponse = null;
            //Write data to the stream
            try
            {
                streamResponse = webRequest.EndGetRequestStream(asynchronousResult);
                                                   
                //Write Data
                streamResponse.Write(byteRequestData, 0, byteRequestData.Length);

                //Close stream
                streamResponse.Close();
                // Cleared so that the catch block does not close the stream a second time if a
                // later step fails.
                streamResponse = null;

                webRequest.BeginGetResponse(new AsyncCallback(GetResponseStreamCallback), webRequest);
            }
            catch (Exception)
            {
                if(streamResponse != null)
                    streamResponse.Close();

                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    OnResponseReceived(String.Empty);
                });
            }
        }

        private void GetResponseStreamCallback(IAsyncResult asynchronousResult)
        {
                string responseString = String.Empty;
                    HttpWebRequest webRequest = (HttpWebRequest)asynchronousResult.AsyncState;

                    HttpWebResponse response = null;
                    try{

                        // An HTTP error status makes EndGetResponse throw WebException, so error
                        // pages are reported as an empty string, not as their body.
                        response = (HttpWebResponse)webRequest.EndGetResponse(asynchronousResult);

                        using (StreamReader readStream = new StreamReader(response.GetResponseStream()))
                        {
                            responseString = readStream.ReadToEnd();
                            readStream.Close();
                        }
                    }
                    catch (WebException)
                    {
                      // Handled
                    }
                    catch (FormatException)
                    {
                      // Handled
                    }                   
                    finally
                    {
                        // The finally block releases the response and posts responseString
                        // whatever happened; it holds the full body or stays empty.
                        if(response != null)
                            response.Close();    

                        Deployment.Current.Dispatcher.BeginInvoke(() =>
                        {
                            OnResponseReceived(responseString);
                        });
                    }
        }

        /// <summary>
        /// Handles the response complete of the HTTP request
        /// If the HTTP request throws any errors then returns an empty string
        /// </summary>
        /// <param name="result"></param>
        protected void OnResponseReceived(String result)
        {
            // With no subscriber, the result is dropped.
            if (ResponseReceived != null)
            {
                ResponseReceived(result);
            }
        }

    }
}
