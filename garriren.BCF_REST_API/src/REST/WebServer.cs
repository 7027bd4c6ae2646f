/*
 * Wraps HttpListener as a small HTTP server whose answers come from a caller-supplied function.
 * The constructor checks its arguments, adds the prefixes and starts listening. Run queues a
 * background loop that blocks on GetContext and hands each request to the thread pool. Each
 * handler writes the function's message as UTF-8, closes the output and calls Stop if asked, which
 * ends the loop. IsRunning is shared across threads under _Lock.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace garriren.BCF_REST_API.REST
{
    class WebServer
    {
        private readonly HttpListener _Listener = new HttpListener();
        private readonly Func<HttpListenerRequest, ResponseObject> _ResponseMethod;
        private bool _IsRunning;
        /// <summary>
        /// Monitor locks are reentrant, so Stop can read and write IsRunning while it already holds
        /// this lock.
        /// </summary>
        private object _Lock = new object();

        internal bool IsRunning
        {
            get
            {
                // Monitor.Enter sets TempLocker only once the lock is taken, so finally releases
                // it only if it was acquired.
                bool TempLocker = false;
                bool ReturnMe;
                try
                {
                    Monitor.Enter(_Lock, ref TempLocker);
                    ReturnMe = _IsRunning;
                }
                finally
                {
                    if (TempLocker) Monitor.Exit(_Lock);
                }
                return ReturnMe;
            }
            set
            {
                bool TempLocker = false;
                try
                {
                    Monitor.Enter(_Lock, ref TempLocker);
                    _IsRunning = value;
                }
                finally
                {
                    if (TempLocker) Monitor.Exit(_Lock);
                }
            }
        }

        public WebServer(string[] URLs, Func<HttpListenerRequest, ResponseObject> ResponseMethod)
        {
            IsRunning = true;

            if (!HttpListener.IsSupported)
                throw new NotSupportedException("This operating system does not support the HttpListener. OAuth2 initialization can not complete without a local webserver.");

            if (URLs == null || URLs.Length == 0) throw new ArgumentException("Webserver must be instantiated with an URL on which to listen.");

            if (ResponseMethod == null)
                throw new ArgumentException("Webserver must be instntiated with a method to call upon receiving requests.");

            foreach (var prefix in URLs) _Listener.Prefixes.Add(prefix);
            _ResponseMethod = ResponseMethod;
            // Requests to the prefixes queue in the listener from here on, even before Run is
            // called.
            _Listener.Start();

        }

        public void Run()
        {
            // Run returns at once; the accept loop lives on a pool thread.
            ThreadPool.QueueUserWorkItem(o =>
            {
                WaitCallback ListeningWorkItem = null;
                try
                {
                    while (_Listener.IsListening)
                    {
                        // The handler delegate is built once, on the first pass, and reused for
                        // every request.
                        if (ListeningWorkItem == null)
                        {
                            ListeningWorkItem = new WaitCallback(delegate (object CurrentWorkItem)
                            {
                                var ctx = CurrentWorkItem as HttpListenerContext;
                                ResponseObject RespObj = null;
                                try
                                {
                                    // Runs on a thread-pool thread, possibly alongside other requests,
                                    // so the response method must tolerate concurrent calls. If it
                                    // throws, the client gets an empty answer and listening goes on.
                                    RespObj = _ResponseMethod(ctx.Request);
                                    // A null ResponseMessage makes GetBytes throw, which the catch
                                    // below swallows.
                                    string rstr = RespObj.ResponseMessage;
                                    byte[] buf = Encoding.UTF8.GetBytes(rstr);
                                    // The length is set before the first write, since the headers
                                    // go out with it.
                                    ctx.Response.ContentLength64 = buf.Length;
                                    ctx.Response.OutputStream.Write(buf, 0, buf.Length);
                                }

                                catch { } // suppress any exceptions
                                finally
                                {
                                    // always close the stream
                                    ctx.Response.OutputStream.Close();
                                    // The stop check runs after the output is closed, so a
                                    // response asking to stop still reaches the client; if the
                                    // response method threw, RespObj is null and the server keeps
                                    // running.
                                    if (RespObj != null && RespObj.StopServer)
                                    {
                                        Stop();
                                    }
                                }
                                return;
                            });
                        }
                        // GetContext blocks until a request arrives; once Stop closes the listener
                        // it throws, and the outer catch ends this loop.
                        ThreadPool.QueueUserWorkItem(ListeningWorkItem, _Listener.GetContext());
                    }
                }
                catch { } // suppress any exceptions
                return;
            });
        }
        #region object definition for return

        /// <summary>
        /// Returned by the response method: the text sent as the UTF-8 body, and whether to shut
        /// the server down after sending it.
        /// </summary>
        public class ResponseObject
        {
            public string ResponseMessage;
            public bool StopServer;
        }


        #endregion
        public void Stop()
        {
            // Close disposes the listener, so a stopped WebServer cannot be restarted and a new
            // one must be created. Only the first call stops it; a later one returns.
            lock (_Lock)
            {
                if (!IsRunning) return;
                _Listener.Stop();
                _Listener.Close();
                IsRunning = false;
            }
        }
    }
}
