/*
 * Manages OAuth2 credentials for a BCF server and sends authenticated DELETE requests and requests
 * that carry a body. OAuth2 learns the server's endpoints from "/auth" and keeps client pairs and
 * tokens in application settings as JSON, keyed by server URL. It registers a client when none is
 * known and gets tokens through a browser grant, which a local listener on port 8080 receives. The
 * setters of the five stored values save the whole configuration before raising PropertyChanged.
 * Perform_DELETE and Perform_PATCH run their request on the first read of the response and attach
 * a bearer token or Basic credentials. With an OAuth2 instance they call RefreshTokens and retry
 * once on a 401, and an extracted JSON error body stands in for a normal response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Threading;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Web;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using garriren.BCF_REST_API.Properties;
using garriren.BCF_API.v1.Public.Authentication;
using System.ComponentModel.DataAnnotations;

namespace garriren.BCF_REST_API.REST
{
    /// <summary>
    /// Holds one client's OAuth2 state for one BCF server. JsonConvert writes only the five
    /// JsonProperty fields, because the public properties are JsonIgnore. Deserializing uses the
    /// parameterless constructor and fills those fields directly, so it triggers no loading, saving
    /// or network request.
    /// </summary>
    [Serializable]
    public class OAuth2 : INotifyPropertyChanged
    {

        #region Private properties

        /// <summary>
        /// Base URL of the server. "/auth" is appended to it, and stored entries are matched
        /// against it with trailing slashes trimmed.
        /// </summary>
        [JsonProperty]
        private string _ServerURL;

        /// <summary>
        /// Together with the trimmed URL, it decides which stored entry a save replaces.
        /// </summary>
        [JsonProperty]
        private string _ClientIdentifier;

        [JsonProperty]
        private string _ClientSecret;

        /// <summary>
        /// Bearer access token read by Perform_DELETE and Perform_PATCH at request time.
        /// RetrieveTokens and RefreshTokens replace it.
        /// </summary>
        [JsonProperty]
        private string _Token;

        /// <summary>
        /// Used by RefreshTokens. When it is empty, a refresh falls back to the full browser grant.
        /// </summary>
        [JsonProperty]
        private string _RefreshToken;

        /// <summary>
        /// Parsed "/auth" response, fetched lazily. It isn't persisted, so each new instance
        /// requests it again.
        /// </summary>
        private auth_GET _AuthenticationInformation;
        /// <summary>
        /// Listener that receives the browser redirect carrying the authorization code.
        /// </summary>
        private WebServer _LocalWebListener;
        /// <summary>
        /// State sent with the grant request. IsCodeGrantURL requires the redirect URL to contain
        /// it.
        /// </summary>
        private string _StateToUse;
        /// <summary>
        /// Set by the listener callback and polled by GetAuthorizationCode. It is accessed only
        /// through the locked property.
        /// </summary>
        private string _AuthorizationCode;
        private Object _Lock = new Object();

        #endregion

        #region Properties

        /// <summary>
        /// Setting this or any other stored value saves through OnPropertyChanged, but the save
        /// only happens once every stored value is non-null.
        /// </summary>
        [JsonIgnore]
        public string ClientIdentifier
        {
            get { return _ClientIdentifier; }
            set
            {
                _ClientIdentifier = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Passed together with the client identifier as the two-element credential array on token
        /// requests.
        /// </summary>
        [JsonIgnore]
        public string ClientSecret
        {
            get { return _ClientSecret; }
            set
            {
                _ClientSecret = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The private setter means that outside loading, only SetTokensFromObject changes the
        /// token.
        /// </summary>
        [JsonIgnore]
        public string Token
        {
            get { return _Token; }
            private set
            {
                _Token = value;
                OnPropertyChanged();
            }
        }

        [JsonIgnore]
        public string RefreshToken
        {
            get { return _RefreshToken; }
            private set
            {
                _RefreshToken = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Setting it first loads any stored entry for the URL into the backing fields, then saves.
        /// </summary>
        [JsonIgnore]
        public string ServerURL
        {
            get { return _ServerURL; }
            set
            {
                _ServerURL = value;
                // Loading comes first so a stored entry for the new URL replaces the current pair
                // and tokens before the save. If nothing matches, the current values are kept and
                // saved under the new URL.
                LoadFromLocalSettings();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A null value triggers the "/auth" request on every read until one succeeds, because a
        /// failed request leaves the field null.
        /// </summary>
        private auth_GET AuthenticationInformation
        {
            get
            {
                if (_AuthenticationInformation == null)
                {
                    GetAuthenticationInformation();
                }
                return _AuthenticationInformation;
            }
            set
            {
                _AuthenticationInformation = value;
            }
        }

        /// <summary>
        /// Locked because the listener callback writes this value while GetAuthorizationCode polls
        /// it.
        /// </summary>
        private string AuthorizationCode
        {
            get
            {
                lock (_Lock)
                {
                    return _AuthorizationCode;
                }
            }
            set
            {
                lock (_Lock)
                {
                    _AuthorizationCode = value;
                }
            }
        }

        #endregion

        #region Instantiation

        /// <summary>
        /// Used by JsonConvert when reading stored entries. It sets no URL and makes no request.
        /// </summary>
        public OAuth2()
        {
            
        }

        /// <summary>
        /// The shorter constructors pass null for the missing values and never fetch tokens up
        /// front.
        /// </summary>
        public OAuth2(string BaseServerURL)
            : this(BaseServerURL, null, null, null, false)
        {
        }

        public OAuth2(string BaseServerURL, string GivenClientIdentifier, string GivenClientSecret)
            : this(BaseServerURL, GivenClientIdentifier, GivenClientSecret, null, false)
        {
        }

        public OAuth2(string BaseServerURL, string GivenClientIdentifier, string GivenClientSecret, string StateToUse)
            : this(BaseServerURL, GivenClientIdentifier, GivenClientSecret, StateToUse, false)
        {
        }

        public OAuth2(string BaseServerURL, string StateToUse)
            : this(BaseServerURL, null, null, StateToUse, false)
        {
        }

        /// <summary>
        /// Setting ServerURL first loads any stored pair and tokens for that server before the
        /// given pair is considered. With FetchTokenOnInstantiation the browser grant runs here and
        /// can block for up to 120 seconds.
        /// </summary>
        public OAuth2(string GivenBaseServerURL, string GivenClientIdentifier, string GivenClientSecret, string GivenStateToUse, bool FetchTokenOnInstantiation)
        {
            ServerURL = GivenBaseServerURL;

            _StateToUse = GivenStateToUse;

            // A given client pair replaces the stored one. Registration runs only when no pair
            // was given or stored. Reading AuthenticationInformation here triggers the "/auth"
            // request on first use.
            if (GivenClientIdentifier != null && GivenClientSecret != null)
            {
                // Each assignment saves immediately if loaded tokens are also present, writing the
                // given pair under this URL.
                ClientIdentifier = GivenClientIdentifier;
                ClientSecret = GivenClientSecret;
            }
            if (ClientIdentifier == null || ClientSecret == null)
            {
                if (AuthenticationInformation.oauth2_dynamic_client_reg_url != null)
                {
                    // The registered pair is stored through the property setters.
                    RegisterDynamically();
                }
                else
                {
                    // Reached when no client pair is known and the server advertises no
                    // registration URL.
                    throw new NotSupportedException("BCF Server does not support dynamic client registration or client registration is not possible. Instantiate this OAuth2 object with a client identifier and secret.");
                }
            }

            if (FetchTokenOnInstantiation)
            {
                RetrieveTokens();
            }
        }

        #endregion

        #region Server instantiation

        /// <summary>
        /// Fetches and parses "/auth". Any failure is swallowed and leaves the value null, so the
        /// lazy getter retries on its next read.
        /// </summary>
        private void GetAuthenticationInformation()
        {
            try
            {
                Perform_GET authenticationHTTPGETRequest = new Perform_GET(ServerURL + "/auth");

                string Response = authenticationHTTPGETRequest.ResponseString();

                AuthenticationInformation = auth_GET.CreateFromJSON(Response);
            }
            catch (Exception)
            {
            }
        }





        #region Local credential storage

        /// <summary>
        /// Saves the current configuration to local settings
        /// </summary>
        private void SaveToLocalSettings()
        {
            // Saving is skipped until all values are present. The check short-circuits, so
            // AuthenticationInformation, and with it a possible "/auth" request, is read only once
            // the other five values are set.
            if (ServerURL != null && ClientIdentifier !=null && ClientSecret != null && Token != null && RefreshToken != null && AuthenticationInformation != null)
            {
                string CurrentString = JsonConvert.SerializeObject(this, Formatting.Indented);
                // The setting holds a JSON array of strings, and each string is itself a
                // serialized OAuth2 entry.
                string OurStoredConfigs = Settings.Default.SavedOAuth2;

                List<string> ConfigsList;
                if (string.IsNullOrEmpty(OurStoredConfigs))
                {
                    ConfigsList = new List<string>();
                }
                else
                {
                    ConfigsList = (List<string>)JsonConvert.DeserializeObject(OurStoredConfigs, typeof(List<string>));
                }

                // Find out if we need to update an existing config.
                int IndexToUpdate = -1;
                for (int i = 0; i < ConfigsList.Count; i++)
                {
                    OAuth2 StoredConfigInstance = (OAuth2)JsonConvert.DeserializeObject(ConfigsList[i], typeof(OAuth2));

                    string TrimmedServerURL = StoredConfigInstance.ServerURL.TrimEnd('/');

                    if (TrimmedServerURL == ServerURL.TrimEnd('/') && StoredConfigInstance.ClientIdentifier == this.ClientIdentifier)
                    {
                        IndexToUpdate = i;
                        break;
                    }
                }

                // Write saved or new configuration.
                if (IndexToUpdate != -1)
                {
                    // Replacing in place keeps the entry's position in the list, which matters
                    // because loading takes the last match.
                    ConfigsList[IndexToUpdate] = CurrentString;
                }
                else
                {
                    // A new entry goes last, so LoadFromLocalSettings prefers it over earlier
                    // entries for the same URL.
                    ConfigsList.Add(CurrentString);
                }

                // The whole list is serialized again and written back on every save.
                string SavedConfigsString = JsonConvert.SerializeObject(ConfigsList, Formatting.Indented);
                Settings.Default.SavedOAuth2 = SavedConfigsString; // Save the configurations list
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Loads saved tokens from locals settings
        /// </summary>
        private void LoadFromLocalSettings()
        {
            // Carry local settings over from a previous version after an upgrade
            if (Settings.Default.UpgradeRequired) // happens on upgrade only
            {
                // Copies values over from the settings of the previous application version, then
                // clears the flag so this happens only once.
                Settings.Default.Upgrade();
                Settings.Default.UpgradeRequired = false;
                Settings.Default.Save();
            }

            string OurStoredConfigs = Settings.Default.SavedOAuth2;

            // When nothing is stored, the current fields are left unchanged.
            if (!string.IsNullOrEmpty(OurStoredConfigs))
            {
                // Each list item is parsed again below as its own OAuth2 object.
                List<string> SavedConfigsList = (List<string>) JsonConvert.DeserializeObject(OurStoredConfigs, typeof(List<string>));

                // Try to find a saved configuration with matching server url, the latest first
                for (int i = SavedConfigsList.Count - 1; i >= 0; i--)
                {
                    OAuth2 StoredConfigInstance = (OAuth2)JsonConvert.DeserializeObject(SavedConfigsList[i], typeof(OAuth2));

                    string TrimmedServerURL = StoredConfigInstance.ServerURL.TrimEnd('/');

                    // Loading matches on server URL alone and takes the last entry stored,
                    // whatever its client identifier.
                    if (TrimmedServerURL == ServerURL.TrimEnd('/'))
                    {
                        // Writes the backing fields directly, so loading triggers no save and no
                        // PropertyChanged event.
                        _ClientIdentifier = StoredConfigInstance.ClientIdentifier;
                        _ClientSecret = StoredConfigInstance.ClientSecret;
                        _Token = StoredConfigInstance.Token;
                        _RefreshToken = StoredConfigInstance.RefreshToken;
                        return;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Registers this application with the BCF server and stores the returned credential pair.
        /// </summary>
        public void RegisterDynamically()
        {
            // Create the dynamic client registration JSON
            dynRegClient_POST client_registration = new dynRegClient_POST();
            client_registration.client_name = "garriren BCF REST API Client";
            client_registration.client_description = "This client uses the BCF REST API provided by garriren - Sample Labs, version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + ".";
            client_registration.client_url = "http://www.vendor.example";
            // This redirect URL must match the prefix the local listener opens in
            // GetAuthorizationCode.
            client_registration.redirect_url = "http://localhost:8080/RetrieveCode/";

            // Carry out POST request
            Perform_POST OAuthRegistrationRequest = new Perform_POST(AuthenticationInformation.oauth2_dynamic_client_reg_url, client_registration.CreateJSON()); 
            // Posts the JSON client description to the advertised registration URL and parses the
            // client pair the server returns.
            dynRegClient_GET RegisteredClient = dynRegClient_GET.CreateFromJSON(OAuthRegistrationRequest.ResponseString()); 

            // Store the credentials
            ClientIdentifier = RegisteredClient.client_id;
            // Each assignment saves only if tokens are already known. With no tokens yet, nothing
            // is stored.
            ClientSecret = RegisteredClient.client_secret;
        }

        #endregion

        #region Retrieving the actual tokens

        /// <summary>
        /// Provides the Token and RefreshToken properties with valid authentication credentials for a BCF API request.
        /// </summary>
        public void RetrieveTokens()
        {
            // A fresh GUID gives each grant its own state value.
            RetrieveTokens(Guid.NewGuid().ToString());
        }

        /// <summary>
        /// Provides the Token and RefreshToken properties with valid authentication credentials for a BCF API request.
        /// </summary>
        public void RetrieveTokens(string StateToUse)
        {
            // Whitespace-only values count as missing and trigger registration.
            if (string.IsNullOrWhiteSpace(ClientIdentifier) || string.IsNullOrWhiteSpace(ClientSecret))
            {
                RegisterDynamically();
            }

            // Blocks until the browser redirect delivers a code, or throws after the timeout.
            GetAuthorizationCode(StateToUse);

            // Example: code "abc" gives the form body "grant_type=authorization_code&code=abc".
            // The client pair travels separately as the credential array.
            string RequestBody = "grant_type=authorization_code&code=" + AuthorizationCode;

            Perform_POST TokenRetrievalRequest = new Perform_POST(AuthenticationInformation.oauth2_token_url, RequestBody, 
                new string[2] { ClientIdentifier, ClientSecret });

            // Parses the token response and stores both tokens.
            SetTokensFromObject(token_GET.CreateFromJSON(TokenRetrievalRequest.ResponseString()));
        }

        /// <summary>
        /// Opens the authorization URL through the system shell and starts a listener on the
        /// registered redirect prefix. It then polls every 50 ms until the listener stops or 120
        /// seconds pass.
        /// </summary>
        private void GetAuthorizationCode(string StateToUse)
        {
            // Cleared first so that a code from an earlier grant can't pass the null check at the
            // end.
            AuthorizationCode = null;

            string URL = AuthenticationInformation.oauth2_auth_url;
            URL += "?response_type=code&client_id=" + ClientIdentifier;

            // A null state gets a new GUID. The value is kept so IsCodeGrantURL can check it.
            _StateToUse = StateToUse != null ? StateToUse : Guid.NewGuid().ToString();

            URL += "&state=" + _StateToUse;

            Process.Start(URL); // Launches a browser to grant access to the denoted resources

            _LocalWebListener = new WebServer(new string[] { "http://localhost:8080/RetrieveCode/" }, GetServerResponse); // Start a listener to parse the server response
            _LocalWebListener.Run();
            
            // Wait until we have the code
            DateTime StartTime = DateTime.Now;
            // Both branches of GetServerResponse return StopServer = true. The loop ends when
            // IsRunning turns false or the 120 seconds run out.
            while ((DateTime.Now - StartTime).TotalSeconds < 120 && _LocalWebListener.IsRunning)
            {
                System.Threading.Thread.Sleep(50); // Wait for it...
            }
            _LocalWebListener.Stop(); // Frees the prefix after a timeout too
            // Null here means no request arrived in time, or the request that arrived carried no
            // code.
            if (AuthorizationCode == null)
            {
                throw new UnauthorizedAccessException("The user did not provide a grant for this application.");
            }
        }

        /// <summary>
        /// Listener callback. It stores the code from a grant redirect and returns an HTML page
        /// telling the user the outcome.
        /// </summary>
        private WebServer.ResponseObject GetServerResponse(System.Net.HttpListenerRequest request)
        {
            // IsCodeGrantURL throws when the expected state is absent, so a redirect with a
            // different state stores no code.
            if (IsCodeGrantURL(request.RawUrl))
            {
                string code = GetCodeFromUrl(request.RawUrl);
                AuthorizationCode = code;

                StringBuilder returnBuilder = new StringBuilder();
                returnBuilder.Append("<HTML><BODY>");
                returnBuilder.Append("<a href=\"http://vendor.example\"><img src=\"http://vendor.example/wp-content/uploads/2014/10/logo.png\" width=\"177\" height=\"75\" alt=\"garriren\"></a>");
                returnBuilder.Append("<p><b>");
                returnBuilder.Append("Thank you, you have successfully granted this BCF client access on your server!");
                returnBuilder.Append("</b><p>");
                // The code is HTML-encoded before it is echoed into the page.
                returnBuilder.Append("The server has issued the following code: <b>" + HttpUtility.HtmlEncode(code) + "</b><br>");
                returnBuilder.Append("Do you want to know more about BCF and our app? <a href=\"http://vendor.example\">Visit our site!</a><p>");
                returnBuilder.Append("You may close this browser window.<br>");
                // Local date and time, in the current culture's short formats.
                returnBuilder.Append("This code was issued at " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
                returnBuilder.Append("</BODY></HTML>");

                return new WebServer.ResponseObject() { ResponseMessage = returnBuilder.ToString(), StopServer = true };
            }
            else
            {
                // Reached for any request to the prefix that has no code parameter. It also asks
                // the listener to stop, so the wait ends with no code.
                StringBuilder returnBuilder = new StringBuilder();
                returnBuilder.Append("<HTML><BODY>");
                returnBuilder.Append("<a href=\"http://vendor.example\"><img src=\"http://vendor.example/wp-content/uploads/2014/10/logo.png\" width=\"177\" height=\"75\" alt=\"garriren\"></a>");
                returnBuilder.Append("<p><b>");
                returnBuilder.Append("Oops, looks like you didn't grant access to your client.");
                returnBuilder.Append("</b><p>");
                returnBuilder.Append("If you did grant access, there may be a problem on the BCF server.<br>");
                returnBuilder.Append("Do you want to know more about BCF and our app? <a href=\"http://vendor.example\">Visit our site!</a><p>");
                returnBuilder.Append("You may close this browser window.<br>");
                returnBuilder.Append("</BODY></HTML>");
                return new WebServer.ResponseObject() { ResponseMessage = returnBuilder.ToString(), StopServer = true };
            }
        }

        /// <summary>
        /// Returns true only when the decoded URL contains the expected state and has a "code"
        /// parameter after "?" or "&amp;".
        /// </summary>
        private bool IsCodeGrantURL(string URL)
        {
            // Decoding first lets an escaped state still be found by the plain substring test.
            string decodedURL = HttpUtility.UrlDecode(URL);

            // Check for agreement to the state we sent at the beginning
            if (! decodedURL.Contains(_StateToUse))
            {
                throw new System.Security.SecurityException("The state is different than the one sent with the request.");
            }

            // Regex.Split keeps captured groups in its result, so the matched "?code=..." pieces
            // appear as their own items, and the loop finds them by testing each item again.
            string RegularExpression = "((\\?|&)code=[^&]*)";
            // Example: "/RetrieveCode/?code=abc&state=s1" splits into "/RetrieveCode/",
            // "?code=abc", "?" and "&state=s1", and only "?code=abc" matches.
            string[] SplitItems = Regex.Split(decodedURL, RegularExpression);

            foreach (string item in SplitItems)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(item, RegularExpression))
                {
                    return true;
                }
            }
            // A redirect without a code parameter, such as one reporting an error, returns false.
            return false;
        }

        private string GetCodeFromUrl(string URL)
        {
            // Stays empty when no code parameter is found.
            string code = "";
            string decodedURL = HttpUtility.UrlDecode(URL);

            string RegularExpression = "((\\?|&)code=[^&]*)";
            string[] SplitItems = Regex.Split(decodedURL, RegularExpression);

            foreach (string item in SplitItems)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(item, RegularExpression))
                {
                    // Worked example: for "?code=abc&state=xyz" the matched piece is "?code=abc";
                    // dropping the six-character "?code=" prefix leaves "abc". A code that is the
                    // last parameter is matched the same way.
                    code = item.Substring(6);
                    break;
                }
            }
            
            return code;
        }

        /// <summary>
        /// A null parse result throws. RefreshTokens catches this and falls back to a full grant.
        /// </summary>
        private void SetTokensFromObject(token_GET TokenInstance)
        {
            if (TokenInstance == null)
            {
                throw new ArgumentNullException("Token");
            }

            // Each setter saves separately, so the first save pairs the new access token with the
            // old refresh token until the next line runs.
            Token = TokenInstance.access_token;
            RefreshToken = TokenInstance.refresh_token;
        }

        #endregion

        /// <summary>
        /// Replaces the existing information with new one by carrying out a token request with the refresh token.
        /// If this fails, a manual authentication request is attempted.
        /// </summary>
        public void RefreshTokens()
        {
            // Without a refresh token, the interactive browser grant runs instead.
            if (string.IsNullOrEmpty(RefreshToken))
            {
                RetrieveTokens();
                return;
            }
            
            // Prepare the request body
            string RequestBody = "grant_type=refresh_token&refresh_token=" + RefreshToken;

            // Execute the request
            Perform_POST TokenRetrievalRequest = new Perform_POST(AuthenticationInformation.oauth2_token_url, RequestBody, 
                new string[2]{ClientIdentifier,ClientSecret});
            // The request and the reading of its response sit outside the try below. Only parsing
            // and storing the tokens fall back to RetrieveTokens.
            string ResponseString = TokenRetrievalRequest.ResponseString();

            try // Can fail if the grant has somehow been invalidated in the meantime
            {
                SetTokensFromObject(token_GET.CreateFromJSON(ResponseString));
            }
            catch (Exception) // Go for the complete process in this case
            {
                // Opens the browser again and can block for up to 120 seconds.
                RetrieveTokens();
            }
        }

        #region INotifyPropertyChanged implementation
 
        public event PropertyChangedEventHandler PropertyChanged;
 
        /// <summary>
        /// Saves before notifying, so handlers see the configuration already stored whenever all
        /// values are present.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string PropertyName = null)
        {
            // Saves our new configuration on a property update
            SaveToLocalSettings();

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        #endregion

    }

    /// <summary>
    /// Sends one DELETE to URL and keeps its outcome. Authentication is either an OAuth2 instance
    /// for a bearer token or a two-element array for Basic credentials, and OAuth2Info wins when
    /// both are set.
    /// </summary>
    public class Perform_DELETE
    {
        #region Private properties

        private string[] _HTTPBasicCredentials;

        #endregion

        #region Properties

        public string URL { get; set; }
        public OAuth2 OAuth2Info { get; set; }
        public string[] HTTPBasicCredentials { 
            get
            {
                return _HTTPBasicCredentials;
            }
            set
            {
                // Null clears the credentials, and any length other than two throws.
                if (value != null && value.Length != 2)
                {
                    throw new ArgumentException("HTTP Basic Authentication Credentials must be an array of length 2.");
                }
                _HTTPBasicCredentials = value;
            }
        }
        private string _ResponseString { get; set; }
        private MemoryStream _ResponseStream { get; set; }

        #endregion

        #region Instantiation

        public Perform_DELETE(string GivenURL)
            : this(GivenURL, null)
        {
            
        }

        /// <summary>
        /// Null authentication sends the request without an Authorization header. Any type other
        /// than OAuth2 or string[] throws.
        /// </summary>
        public Perform_DELETE(string GivenURL, object GivenAuthenticationInformation)
        {
            URL = GivenURL;
            if (GivenAuthenticationInformation != null)
            {
                if (GivenAuthenticationInformation is OAuth2)
                {
                    OAuth2Info = (OAuth2) GivenAuthenticationInformation;
                }
                else if (GivenAuthenticationInformation is string[])
                {
                    HTTPBasicCredentials = (string[])GivenAuthenticationInformation;
                }
                else
                {
                    throw new ArgumentException("GivenAuthenticationInformation must be OAuth2 or string[].");
                }
            }
        }

        #endregion

        /// <summary>
        /// Runs the request on the first call. Later calls return the kept text.
        /// </summary>
        public string ResponseString()
        {
            if (_ResponseString == null)
            {
                PerformStringRequest();
            }
            return _ResponseString;
        }

        private string _ResponseContentDisposition { get; set; }
        /// <summary>
        /// Runs the request when no stream is kept. The out value stays null unless a successful
        /// response carried Content-Disposition.
        /// </summary>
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

        /// <summary>
        /// Reads the whole stream as UTF-8, honoring a byte-order mark if one is present.
        /// </summary>
        private void PerformStringRequest()
        {
            PerformRequest();

            if (_ResponseStream != null)
            {
                // The stream stays open and is rewound, so ResponseStream can still return it.
                using (StreamReader Reader = new StreamReader(_ResponseStream, Encoding.UTF8, true, 1024, true))
                {
                    _ResponseString = Reader.ReadToEnd();
                }
                _ResponseStream.Position = 0;
            }
            else
            {
                // Empty rather than null, so the null check in ResponseString doesn't run the
                // request again.
                _ResponseString = string.Empty;
            }
        }

        /// <summary>
        /// Turns a failure into a response stream when an error body can be extracted; otherwise
        /// the exception propagates to the caller.
        /// </summary>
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

        /// <summary>
        /// SecondTry limits the token refresh to a single retry. The nested call passes true, so a
        /// second 401 is rethrown.
        /// </summary>
        private void AttemptRegularRequest(bool SecondTry)
        {
            // Create HTTPWebRequest
            HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(URL);
            Request.Method = "DELETE";

            // Add authentication
            if (OAuth2Info != null)
            {
                // Reads Token at call time, so the retry picks up the token RefreshTokens just
                // stored.
                Request.Headers["Authorization"] = "Bearer " + OAuth2Info.Token;
            }
            else if (HTTPBasicCredentials != null)
            {
                // Encode the credentials in Base64 for HTTP Basic Authentication
                string CredentialsString = HTTPBasicCredentials[0] + ":" + HTTPBasicCredentials[1];
                // Example: "user" and "pass" join to "user:pass", which encodes to "dXNlcjpwYXNz".
                var EncodedCredentialsString = System.Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(CredentialsString));

                Request.Headers["Authorization"] = "Basic " + EncodedCredentialsString;
            }

            // Attempt the request
            try
            {
                HttpWebResponse ResponseToUse = (HttpWebResponse)Request.GetResponse();

                // Create Response Stream
                using (Stream ResponseReader = ResponseToUse.GetResponseStream())
                {
                    // The body is buffered in memory so it stays readable after the network stream
                    // is disposed.
                    _ResponseStream = new MemoryStream();
                    ResponseReader.CopyTo(_ResponseStream);
                    _ResponseStream.Position = 0; // So consumers of this stream are able to read from the beginning!
                }
                
                // Store Content-Disposition
                if (ResponseToUse.Headers["Content-Disposition"] != null)
                {
                    _ResponseContentDisposition = ResponseToUse.Headers["Content-Disposition"];
                }
            }
            catch (WebException CaughtException)
            {
                // On an unauthorized response, refresh the tokens once and retry the request.
                if (OAuth2Info != null && CaughtException.Response != null && CaughtException.Response is HttpWebResponse && SecondTry == false)
                {
                    HttpWebResponse HttpErrorInformation = (HttpWebResponse)CaughtException.Response;

                    // Only a 401 triggers a refresh. Other status codes are rethrown for
                    // PerformRequest to handle.
                    if (HttpErrorInformation.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // RefreshTokens may itself run the full browser grant if the refresh
                        // fails.
                        OAuth2Info.RefreshTokens();
                        AttemptRegularRequest(true);
                    }
                    else
                    {
                        throw CaughtException; // Let the code carry out its error handling
                    }
                }
                else
                {
                    throw CaughtException; // Let the code carry out its error handling
                }
            }
        }

        #endregion

        #region Exception handling and error message analysis

        /// <summary>
        /// A WebException whose JSON error body RequestUtilities can extract becomes the response
        /// stream, so callers read the server's error like a normal body. Anything else is
        /// rethrown.
        /// </summary>
        private void GetErrorInformation(Exception CaughtException)
        {
            if (CaughtException is WebException)
            {
                MemoryStream ErrorInformationStream = new MemoryStream();
                if (RequestUtilities.ExtractJSONErrorFromWebException((WebException)CaughtException, out ErrorInformationStream))
                {
                    _ResponseStream = ErrorInformationStream;
                    _ResponseStream.Position = 0;
                }
                else
                {
                    throw CaughtException;
                }
            }
            else
            {
                throw CaughtException; // Some other kind of error, let the consumer handle it :)
            }
        }

        #endregion

    }

    /// <summary>
    /// Sends one request with a body, using the method in _HTTPMethod, and keeps its outcome the
    /// same way Perform_DELETE does. The body is a string, a byte array or a stream, and optional
    /// Content-Type and Content-Disposition headers go with it.
    /// </summary>
    public class Perform_PATCH
    {
        #region Private properties

        private string[] _HTTPBasicCredentials;
        // Perform_POST sends the same request with its own method.
        protected string _HTTPMethod = "PUT";

        #endregion

        #region Properties

        public string URL { get; set; }
        public OAuth2 OAuth2Info { get; set; }
        public string[] HTTPBasicCredentials { 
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
        private string _ResponseContentDisposition { get; set; }
        private MemoryStream _ResponseStream { get; set; }
        private string _PATCHBodyString { get; set; }
        private byte[] _PATCHBodyBytes { get; set; }
        private System.IO.Stream _PATCHBodyStream { get; set; }
        /// <summary>
        /// Stream position recorded on the first attempt, so the retry can send the same bytes.
        /// </summary>
        private long _PATCHBodyStreamStart { get; set; }
        private string _ContentType { get; set; }
        private string _ContentDisposition { get; set; }

        #endregion

        #region Instantiation

        /// <summary>
        /// The shorter constructors pass null for the missing authentication and headers.
        /// </summary>
        public Perform_PATCH(string GivenURL, object GivenPATCHBody)
            : this(GivenURL, GivenPATCHBody, null, null, null)
        {
        }

        public Perform_PATCH(string GivenURL, object GivenPATCHBody, object GivenAuthenticationInformation)
            : this(GivenURL, GivenPATCHBody, GivenAuthenticationInformation, null, null)
        {
        }

        public Perform_PATCH(string GivenURL, object GivenPATCHBody, string ContentTypeHeader, string ContentDispositionHeader)
            : this(GivenURL, GivenPATCHBody, null, ContentTypeHeader, ContentDispositionHeader)
        {
        }

        public Perform_PATCH(string GivenURL, object GivenPATCHBody, object GivenAuthenticationInformation, string ContentTypeHeader, string ContentDispositionHeader)
        {
            URL = GivenURL;

            // A null body matches none of the three types and throws.
            if (GivenPATCHBody is string)
            {
                _PATCHBodyString = (string)GivenPATCHBody;
            }
            else if (GivenPATCHBody is byte[])
            {
                _PATCHBodyBytes = (byte[])GivenPATCHBody;
            }
            else if (GivenPATCHBody is System.IO.Stream)
            {
                _PATCHBodyStream = (System.IO.Stream)GivenPATCHBody;
            }
            else
            {
                throw new ArgumentException("GivenPATCHBody must be string, byte[] or Stream.");
            }

            if (GivenAuthenticationInformation != null)
            {
                if (GivenAuthenticationInformation is OAuth2)
                {
                    OAuth2Info = (OAuth2)GivenAuthenticationInformation;
                }
                else if (GivenAuthenticationInformation is string[])
                {
                    HTTPBasicCredentials = (string[])GivenAuthenticationInformation;
                }
                else
                {
                    throw new ArgumentException("GivenAuthenticationInformation must be OAuth2 or string[].");
                }
            }

            // Save content headers
            if (ContentTypeHeader != null)
            {
                _ContentType = ContentTypeHeader;
            }
            if (ContentDispositionHeader != null)
            {
                _ContentDisposition = ContentDispositionHeader;
            }
        }

        #endregion

        public string ResponseString()
        {
            if (_ResponseString == null)
            {
                PerformStringRequest();
            }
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
            PerformRequest();

            if (_ResponseStream != null)
            {
                using (StreamReader Reader = new StreamReader(_ResponseStream, Encoding.UTF8, true, 1024, true))
                {
                    _ResponseString = Reader.ReadToEnd();
                }
                _ResponseStream.Position = 0;
            }
            else
            {
                _ResponseString = string.Empty;
            }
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

        /// <summary>
        /// Here request creation and body writing sit inside the try, so WebExceptions raised while
        /// sending the body also reach the catch below.
        /// </summary>
        private void AttemptRegularRequest(bool SecondTry)
        {
            try
            {
                // Create HTTPWebRequest
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(URL);
                Request.Method = _HTTPMethod;

                #region Authorization
                if (OAuth2Info != null)
                {
                    Request.Headers["Authorization"] = "Bearer " + OAuth2Info.Token;
                }
                else if (HTTPBasicCredentials != null)
                {
                    // Encode the credentials in Base64 for HTTP Basic Authentication
                    string CredentialsString = HTTPBasicCredentials[0] + ":" + HTTPBasicCredentials[1];
                    var EncodedCredentialsString = System.Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(CredentialsString));

                    Request.Headers["Authorization"] = "Basic " + EncodedCredentialsString;
                }
                #endregion

                #region Headers
                if (_ContentType != null)
                {
                    // Set through the ContentType property because HttpWebRequest rejects
                    // Content-Type in its Headers collection.
                    Request.ContentType = _ContentType;
                }
                if (_ContentDisposition != null)
                {
                    Request.Headers["Content-Disposition"] = _ContentDisposition;
                }
                #endregion

                #region Body
                // A stream body takes precedence, then the string, then the bytes. The stream is
                // copied from its current position, and the retry copies it again from there.
                if (_PATCHBodyStream != null)
                {
                    if (SecondTry) _PATCHBodyStream.Position = _PATCHBodyStreamStart;
                    else if (_PATCHBodyStream.CanSeek) _PATCHBodyStreamStart = _PATCHBodyStream.Position;
                    // Disposing the request stream completes the body before GetResponse is
                    // called.
                    using (Stream RequestStream = Request.GetRequestStream())
                    {
                        _PATCHBodyStream.CopyTo(RequestStream);
                    }
                }
                else
                {
                    if (_PATCHBodyString != null)
                    {
                        // Write the body to the request stream
                        using (StreamWriter dataStream = new StreamWriter(Request.GetRequestStream()))
                        {
                            // The StreamWriter encodes the string as UTF-8, and disposing it also
                            // closes the request stream.
                            dataStream.Write(_PATCHBodyString);
                            dataStream.Flush();
                        }
                    }
                    else
                    {
                        using (BinaryWriter dataStream = new BinaryWriter(Request.GetRequestStream()))
                        {
                            // Writes the raw bytes without a length prefix.
                            dataStream.Write(_PATCHBodyBytes);
                        }
                    }
                }
                #endregion

                #region Response
                    // Get Response
                    HttpWebResponse ResponseToUse = (HttpWebResponse)Request.GetResponse();

                    // Create Response Stream
                    using (Stream ResponseReader = ResponseToUse.GetResponseStream())
                    {
                        _ResponseStream = new MemoryStream();
                        ResponseReader.CopyTo(_ResponseStream);
                        _ResponseStream.Position = 0; // So consumers of this stream are able to read from the beginning!
                    }

                    // Store Content Disposition
                    if (ResponseToUse.Headers["Content-Disposition"] != null)
                    {
                        _ResponseContentDisposition = ResponseToUse.Headers["Content-Disposition"];
                    }
                #endregion

            }
            catch (WebException CaughtException)
            {
                // On an unauthorized response, refresh the tokens once and retry the request.
                if (OAuth2Info != null && CaughtException.Response != null && CaughtException.Response is HttpWebResponse && SecondTry == false)
                {
                    HttpWebResponse HttpErrorInformation = (HttpWebResponse)CaughtException.Response;

                    if (HttpErrorInformation.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // Refreshes through the shared OAuth2 instance, then resends the whole
                        // body once.
                        OAuth2Info.RefreshTokens();
                        AttemptRegularRequest(true);
                    }
                    else
                    {
                        throw CaughtException; // Let the code carry out its error handling
                    }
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
            if (CaughtException is WebException)
            {
                MemoryStream ErrorInformationStream = new MemoryStream();
                if (RequestUtilities.ExtractJSONErrorFromWebException((WebException)CaughtException, out ErrorInformationStream))
                {
                    _ResponseStream = ErrorInformationStream;
                    _ResponseStream.Position = 0;
                }
                else
                {
                    throw CaughtException;
                }
            }
            else
            {
                throw CaughtException; // Some other kind of error, let the consumer handle it :)
            }
        }

        #endregion
    }
}
