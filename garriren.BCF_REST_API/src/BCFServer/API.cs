using garriren.BCF_API.v1.Public.Information_Services;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;

namespace garriren.BCF_REST_API.BCFServer
{
    /// <summary>
    /// Persisted as JSON by APISaveLoad: the public properties are written, and the private
    /// ServerVersion is not.
    /// </summary>
    [Serializable]
    public class API : INotifyPropertyChanged
    {
        private OAuth2 _OAuth2Information;
        public OAuth2 OAuth2Information
        {
            get { return _OAuth2Information; }
            set { _OAuth2Information = value; }
        }

        private string _ServerURL;
        public string ServerURL
        {
            get
            {
                return _ServerURL;
            }
            set
            {
                _ServerURL = value.Trim().TrimEnd('/').TrimEnd();
                if (_OAuth2Information != null)
                {
                    _OAuth2Information.ServerURL = _ServerURL;
                }
            }
        }
        private version_GET ServerVersion {get; set;}

        public string AppClientID
        {
            get
            {
                if (OAuth2Information == null) return null;
                return OAuth2Information.ClientIdentifier;
            }
            set
            {
                // The OAuth2 object made here only loads what is stored for the server, so it
                // neither registers nor signs in; Startup goes on from it.
                if (OAuth2Information == null)
                {
                    OAuth2Information = new OAuth2() { ServerURL = ServerURL };
                }
                OAuth2Information.ClientIdentifier = value;
                OnPropertyChanged("AppClientID");
            }
        }
        public string AppClientSecret
        {
            get
            {
                if (OAuth2Information == null) return null;
                return OAuth2Information.ClientSecret;
            }
            set
            {
                if (OAuth2Information == null)
                {
                    OAuth2Information = new OAuth2() { ServerURL = ServerURL };
                }
                OAuth2Information.ClientSecret = value;
                OnPropertyChanged("AppClientSecret");
            }
        }
        /// <summary>
        /// BCFServer API, should be used to connect to a server implementing a BCFAPI.
        /// </summary>
        public API() : this(null, null, null) {}
        /// <summary>
        /// BCFServer API, should be used to connect to a server implementing a BCFAPI, including the server address. As this is an immutable constructor, it will not cause any application traffic.
        /// </summary>
        /// <param name="GivenServerURL">URL of the server running a BCFAPI v 1.0 regarding paths and information conventions.</param>
        public API(string GivenServerURL) : this(GivenServerURL, null, null) { }
        /// <summary>
        /// BCFServer API, should be used to connect to a server implementing a BCFAPI, including the server address and the ClientID + pre-shared-secret for accssing the webservice. As this is an immutable constructor, it will not cause any application traffic.
        /// </summary>
        /// <param name="GivenServerURL">URL of the server running a BCFAPI v 1.0 regarding paths and information conventions.</param>
        /// <param name="GivenClientID">The ClientID for accessing the servers webservice.</param>
        /// <param name="GivenClientSecret">The shared-secret for obtaining an oAuth2 access_key via the BCFAPI protocol. Shared secret must be known to both applications, as no server-client connection is available at the time to exhange pub-keys.</param>
        public API(string GivenServerURL, string GivenClientID, string GivenClientSecret)
        {
            if (GivenServerURL != null) ServerURL = GivenServerURL;
            if (GivenClientID != null) AppClientID = GivenClientID;
            if (GivenClientSecret != null) AppClientSecret = GivenClientSecret;
        }
        /// <summary>
        /// Loads the API object for the given Server from the Application-Settings. Will also load critical information like the oAuth2 information.
        /// </summary>
        public void LoadAPIFromSettings()
        {
            // Without a saved entry under exactly this ServerURL the static overload returns null,
            // and the API keeps what it holds. Only the OAuth2 object is taken over; its change
            // handler stays bound to the loaded copy, which saves under the same URL.
            API SavedAPI = LoadAPIFromSettings(ServerURL);
            if (SavedAPI != null) OAuth2Information = SavedAPI.OAuth2Information;
        }


        public static API LoadAPIFromSettings(string APIServerURL)
        {
            APISaveLoad Tempsvl = new APISaveLoad();
            API TempAPI = Tempsvl.LoadSavedAPI(APIServerURL);

            return TempAPI;
        }
        public static List<API> LoadAPIsFromSettings()
        {
            APISaveLoad Tempsvl = new APISaveLoad();
            List<API> TempAPIs = Tempsvl.LoadSavedAPIs();

            return TempAPIs;
        }

        /// <summary>
        /// Saves the API to the local settings. If another object with the same ServerURL exists, it will be overwritten.
        /// </summary>
        public void Save()
        {
            APISaveLoad Tempsvl = new APISaveLoad();
            Tempsvl.SaveAPI(this);
        }

        /// <summary>
        /// Queries the server for the version of the BCFAPI pre-shared-secret, loads (pre-shared-secret-) ClientID and pre-shared-secret from the Application-Settings.
        /// </summary>
        public void Startup()
        {
            Startup(null);
        }

        /// <summary>
        /// Queries the server for the version of the BCFAPI pre-shared-secret, loads (pre-shared-secret-) ClientID and pre-shared-secret from the Application-Settings.
        /// </summary>
        /// <param name="StateToUse">A session-token to identify the response-message. Make sure this is unique per oAuth2 initalization request</param>
        public void Startup(string StateToUse)
        {
            //Check if OAuth2Information already holds tokens, if yes, do nothing and return
            //One that holds only the client pair given to this API is set up below
            if (OAuth2Information != null && (OAuth2Information.Token != null || OAuth2Information.RefreshToken != null)) return;

            //Check server version - also makes sure the server is running BCFAPI.
            Perform_GET ServerVersionPerformer = new Perform_GET(ServerURL + @"/version");
            ServerVersion = version_GET.CreateFromJSON(ServerVersionPerformer.ResponseString());
            // Only the exact string "1.0" passes; any other value, including "1.0.0", throws.
            switch (ServerVersion.version_id)
            {
                case "1.0":
                    //This is the only supported version by the implementation, continue
                    break;
                default:
                    //Throw an exception here - something went wrong - while the library has not been updated/server does not run a BCFAPI
                    throw new NotImplementedException("The servers BCF REST API version is not supported.");
            }

            if (AppClientID != null && AppClientSecret != null)
            {
                OAuth2Information = new OAuth2(ServerURL, AppClientID, AppClientSecret, StateToUse);
            }
            else
            {
                OAuth2Information = new OAuth2(ServerURL, StateToUse);
            }
            // From here on every OAuth2 property change writes the whole API back to the settings
            // through Save.
            RegisterOAuth2Event();
        }

        internal void RegisterOAuth2Event()
        {
            // Each call adds another handler, so calling it twice on one object saves twice per
            // change.
            OAuth2Information.PropertyChanged += GetChangedEvent;
        }

        private void GetChangedEvent(object s, EventArgs e)
        {
            GetChangedEvent();
        }
        private void GetChangedEvent()
        {
            // Rereads and rewrites the list of all stored servers, not only this one.
            Save();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string PropertyName = null)
        {
            // Local copy so that a handler removed on another thread between the check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(PropertyName));
        }
    }
}
