using System;
using System.IO;
using System.Net;

namespace garriren.BCF_REST_API.REST
{
    /// <summary>
    /// Sends a POST request with a body taken from a string or stream, authenticated with an
    /// OAuth2 bearer token or a basic credential pair, using the same caching and single-retry
    /// rules as Perform_DELETE.
    /// </summary>
    public class Perform_POST
    {
        #region Private properties

        private string[] _HTTPBasicCredentials;

        #endregion

        #region Properties

        public string URL { get; set; }
        public OAuth2 OAuth2Info { get; set; }
        public string[] HTTPBasicCredentials
        {
            get
            {
                return _HTTPBasicCredentials;
            }
            set
            {
                if (value != null && value.Length != 2)
                {
                    throw new ArgumentException("HTTP Basic Authentication Credentials must be an array of length 2.");
                }
                _HTTPBasicCredentials = value;
            }
        }
        private string _ResponseString { get; set; }
        private MemoryStream _ResponseStream { get; set; }
        private string _POSTBodyString { get; set; }
        private Stream _POSTBodyStream { get; set; }
        private string _ContentType { get; set; }
        private string _ContentDisposition { get; set; }

        #endregion

        #region Instantiation

        public Perform_POST(string GivenURL, object GivenPOSTBody)
            : this(GivenURL, GivenPOSTBody, null, null, null)
        {
        }

        public Perform_POST(string GivenURL, object GivenPOSTBody, object GivenAuthenticationInformation)
            : this(GivenURL, GivenPOSTBody, GivenAuthenticationInformation, null, null)
        {
        }

        public Perform_POST(string GivenURL, object GivenPOSTBody, object GivenAuthenticationInformation, string ContentTypeHeader, string ContentDispositionHeader)
        {
            URL = GivenURL;

            if (GivenPOSTBody is string)
            {
                _POSTBodyString = (string)GivenPOSTBody;
            }
            else if (GivenPOSTBody is Stream)
            {
                _POSTBodyStream = (Stream)GivenPOSTBody;
            }
            else
            {
                throw new ArgumentException("GivenPOSTBody must be string or Stream.");
            }

            if (GivenAuthenticationInformation is OAuth2)
            {
                OAuth2Info = (OAuth2)GivenAuthenticationInformation;
            }
            else if (GivenAuthenticationInformation is string[])
            {
                HTTPBasicCredentials = (string[])GivenAuthenticationInformation;
            }
            else if (GivenAuthenticationInformation != null)
            {
                throw new ArgumentException("GivenAuthenticationInformation must be OAuth2 or string[].");
            }

            _ContentType = ContentTypeHeader;
            _ContentDisposition = ContentDispositionHeader;
        }

        #endregion

        public string ResponseString()
        {
            // The request runs only once. Later calls return the cached string.
            if (_ResponseString == null)
            {
                PerformRequest();

                using (StreamReader Reader = new StreamReader(_ResponseStream))
                {
                    _ResponseString = Reader.ReadToEnd();
                }
            }
            return _ResponseString;
        }

        #region Carrying out the request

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
            try
            {
                // Create HTTPWebRequest
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(URL);
                Request.Method = "POST";

                #region Authorization
                if (OAuth2Info != null)
                {
                    Request.Headers["Authorization"] = "Bearer " + OAuth2Info.Token;
                }
                else if (HTTPBasicCredentials != null)
                {
                    // Encode the credentials in Base64 for HTTP Basic Authentication
                    string CredentialsString = HTTPBasicCredentials[0] + ":" + HTTPBasicCredentials[1];
                    Request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(CredentialsString));
                }
                #endregion

                #region Headers
                // Headers are set before GetRequestStream is called, because HttpWebRequest
                // rejects header changes once the request stream has been obtained.
                if (_ContentType != null)
                {
                    Request.ContentType = _ContentType;
                }
                if (_ContentDisposition != null)
                {
                    Request.Headers["Content-Disposition"] = _ContentDisposition;
                }
                #endregion

                #region Body
                using (Stream RequestStream = Request.GetRequestStream())
                {
                    if (_POSTBodyStream != null)
                    {
                        // A retry sends the stream again from its start.
                        if (_POSTBodyStream.CanSeek)
                        {
                            _POSTBodyStream.Position = 0;
                        }
                        _POSTBodyStream.CopyTo(RequestStream);
                    }
                    else
                    {
                        using (StreamWriter dataStream = new StreamWriter(RequestStream))
                        {
                            dataStream.Write(_POSTBodyString);
                        }
                    }
                }
                #endregion

                #region Response
                HttpWebResponse ResponseToUse = (HttpWebResponse)Request.GetResponse();

                using (Stream ResponseReader = ResponseToUse.GetResponseStream())
                {
                    _ResponseStream = new MemoryStream();
                    ResponseReader.CopyTo(_ResponseStream);
                    _ResponseStream.Position = 0; // So consumers of this stream are able to read from the beginning!
                }
                #endregion
            }
            catch (WebException CaughtException)
            {
                HttpWebResponse HttpErrorInformation = CaughtException.Response as HttpWebResponse;

                // On an unauthorized response, refresh the tokens once and retry the request.
                if (OAuth2Info != null && HttpErrorInformation != null && HttpErrorInformation.StatusCode == HttpStatusCode.Unauthorized && SecondTry == false)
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
