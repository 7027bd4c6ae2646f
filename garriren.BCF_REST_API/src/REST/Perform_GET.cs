using System;
using System.IO;
using System.Net;

namespace garriren.BCF_REST_API.REST
{
    /// <summary>
    /// Sends a GET request, authenticated with an OAuth2 bearer token when one is given, using the
    /// same caching and single-retry rules as Perform_DELETE. A client ETag is sent as
    /// If-None-Match; a "not modified" answer gives that ETag back as the server's.
    /// </summary>
    public class Perform_GET
    {
        #region Properties

        public string URL { get; set; }
        public OAuth2 OAuth2Info { get; set; }
        private string _ResponseString { get; set; }
        private MemoryStream _ResponseStream { get; set; }
        private string _ResponseContentDisposition { get; set; }
        private string _ClientETag { get; set; }
        private string _ServerETag { get; set; }

        #endregion

        #region Instantiation

        public Perform_GET(string GivenURL)
            : this(GivenURL, null)
        {
        }

        public Perform_GET(string GivenURL, OAuth2 GivenOAuth2Info)
        {
            URL = GivenURL;
            OAuth2Info = GivenOAuth2Info;
        }

        #endregion

        public string ResponseString()
        {
            string ServerETagUseless;
            return ResponseString(null, out ServerETagUseless);
        }

        /// <summary>
        /// The request runs only once; later calls return the cached string and ETag, whatever
        /// ClientETag they pass.
        /// </summary>
        public string ResponseString(string ClientETag, out string ServerETag)
        {
            if (_ResponseString == null)
            {
                _ClientETag = ClientETag;
                PerformStringRequest();
            }
            ServerETag = _ServerETag;
            return _ResponseString;
        }

        public MemoryStream ResponseStream(out string ResponseContentDisposition)
        {
            if (_ResponseStream == null)
            {
                PerformRequest();
            }
            ResponseContentDisposition = _ResponseContentDisposition;
            return _ResponseStream;
        }

        #region Carrying out the request

        private void PerformStringRequest()
        {
            if (_ResponseStream == null)
            {
                PerformRequest();
            }

            // The stream stays open and is rewound, so ResponseStream can still return it.
            using (StreamReader Reader = new StreamReader(_ResponseStream, System.Text.Encoding.UTF8, true, 1024, true))
            {
                _ResponseString = Reader.ReadToEnd();
            }
            _ResponseStream.Position = 0;
        }

        private void PerformRequest()
        {
            try
            {
                // Carries out the request with existing credentials
                AttemptRegularRequest(false);
            }
            catch (Exception CaughtException)
            {
                // This basically analyses an error message from the BCF and
                // stores it in the triggering object
                GetErrorInformation(CaughtException);
            }
        }

        private void AttemptRegularRequest(bool SecondTry)
        {
            // Create HTTPWebRequest
            HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(URL);
            Request.Method = "GET";

            // Add authentication
            if (OAuth2Info != null)
            {
                Request.Headers["Authorization"] = "Bearer " + OAuth2Info.Token;
            }
            if (_ClientETag != null)
            {
                Request.Headers["If-None-Match"] = _ClientETag;
            }

            // Attempt the request
            try
            {
                HttpWebResponse ResponseToUse = (HttpWebResponse)Request.GetResponse();

                // Create Response Stream
                using (Stream ResponseReader = ResponseToUse.GetResponseStream())
                {
                    _ResponseStream = new MemoryStream();
                    ResponseReader.CopyTo(_ResponseStream);
                    _ResponseStream.Position = 0; // So consumers of this stream are able to read from the beginning!
                }

                _ServerETag = ResponseToUse.Headers["ETag"];
                _ResponseContentDisposition = ResponseToUse.Headers["Content-Disposition"];
            }
            catch (WebException CaughtException)
            {
                HttpWebResponse HttpErrorInformation = CaughtException.Response as HttpWebResponse;

                // The client's copy is current: no body, and the client's ETag is the server's.
                if (HttpErrorInformation != null && HttpErrorInformation.StatusCode == HttpStatusCode.NotModified)
                {
                    _ResponseStream = new MemoryStream();
                    _ServerETag = _ClientETag;
                }
                // On an unauthorized response, refresh the tokens once and retry the request.
                else if (OAuth2Info != null && HttpErrorInformation != null && HttpErrorInformation.StatusCode == HttpStatusCode.Unauthorized && SecondTry == false)
                {
                    OAuth2Info.RefreshTokens();
                    AttemptRegularRequest(true);
                }
                else
                {
                    throw CaughtException; // Let the code carry out its error handling
                }
            }
        }

        #endregion

        #region Exception handling and error message analysis

        private void GetErrorInformation(Exception CaughtException)
        {
            MemoryStream ErrorInformationStream;
            // A JSON error body becomes the response stream. Anything else is rethrown to the
            // caller.
            if (CaughtException is WebException && RequestUtilities.ExtractJSONErrorFromWebException((WebException)CaughtException, out ErrorInformationStream))
            {
                _ResponseStream = ErrorInformationStream;
                _ResponseStream.Position = 0;
            }
            else
            {
                throw CaughtException;
            }
        }

        #endregion
    }
}
