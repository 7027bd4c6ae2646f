/*
 * Keeps API objects in one application setting holding Base64 of a UTF-8 JSON list of
 * LocalySavedAPI records, each pairing a server URL with that API serialized and Base64-encoded on
 * its own. Every load and save first rereads the whole list from settings. Loaded APIs get their
 * OAuth2 change event hooked so later changes save themselves. Saving replaces records with the
 * same URL or appends one, then writes the whole list back.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace garriren.BCF_REST_API.BCFServer
{
    class APISaveLoad
    {
        List<API> StoredAPIs;
        List<LocalySavedAPI> EncodedStoredAPIs;

        /// <summary>
        /// Always leaves EncodedStoredAPIs as a fresh, non-null list; an empty setting or a JSON
        /// null gives an empty one.
        /// </summary>
        private void LoadAPIsFromSettings()
        {
            //Get all cached API Information
            string SavedAPIs = Properties.Settings.Default.SavedAPIs;

            EncodedStoredAPIs = new List<LocalySavedAPI>();

            if(string.IsNullOrEmpty(SavedAPIs))
            {
                return;
            }

            // Invalid Base64 or JSON in the setting throws from here.
            string DecodedAPIs = Encoding.UTF8.GetString(Convert.FromBase64String(SavedAPIs));
            List<LocalySavedAPI> TempAPIs = JsonConvert.DeserializeObject<List<LocalySavedAPI>>(DecodedAPIs);
            if (TempAPIs != null)
            {
                for (int ii = 0; ii < TempAPIs.Count; ii++)
                {
                    // Records with neither URL nor payload are dropped; stepping ii back rechecks
                    // the element that shifted into the freed slot, e.g. removing index 1 of three
                    // moves old index 2 to 1.
                    if (TempAPIs[ii].APIServerURL == null && TempAPIs[ii].APIEncoded == null)
                    {
                        TempAPIs.RemoveAt(ii);
                        ii--;
                    }
                }
                EncodedStoredAPIs = TempAPIs;
            }
        }

        private void CreateAPIInstances()
        {
            StoredAPIs = new List<API>();
            foreach (LocalySavedAPI APIInformation in EncodedStoredAPIs)
            {
                StoredAPIs.Add(APIInformation.Decode());
                StoredAPIs[StoredAPIs.Count - 1].RegisterOAuth2Event();
            }
        }
                    
        internal List<API> LoadSavedAPIs()
        {
            LoadAPIsFromSettings();
            CreateAPIInstances();

            return StoredAPIs;
        }
        /// <summary>
        /// Returns the first record whose URL equals ServerURL exactly, case included, or null.
        /// </summary>
        internal API LoadSavedAPI(string ServerURL)
        {
            LoadAPIsFromSettings();

            if (EncodedStoredAPIs == null || EncodedStoredAPIs.Count == 0) return null;
            foreach(LocalySavedAPI APIInformation in EncodedStoredAPIs)
            {
                if (APIInformation.APIServerURL == ServerURL)
                {
                    API DecodedAndInitializedAPI = APIInformation.Decode();
                    DecodedAndInitializedAPI.RegisterOAuth2Event();
                    return DecodedAndInitializedAPI;
                }
            }
            return null;
        }

        internal void SaveAPI(API APItoSave)
        {
            LoadAPIsFromSettings();

            if (EncodedStoredAPIs != null && EncodedStoredAPIs.Count > 0)
            {
                bool AlreadyPresent = false;
                for(int ii = 0; ii < EncodedStoredAPIs.Count; ii++)
                {
                    // Every record with the same URL is overwritten, not just the first.
                    if (EncodedStoredAPIs[ii].APIServerURL == APItoSave.ServerURL)
                    {
                        AlreadyPresent = true;
                        EncodedStoredAPIs[ii] = new LocalySavedAPI(APItoSave);
                    }
                }
                if (AlreadyPresent == false)
                {
                    EncodedStoredAPIs.Add(new LocalySavedAPI(APItoSave));
                }

            }
            else
            {
                EncodedStoredAPIs.Add(new LocalySavedAPI(APItoSave));
            }

            string EncodedStoredAPIsString = JsonConvert.SerializeObject(EncodedStoredAPIs);
            // The whole list is rewritten on each save, and Settings.Save persists it for later
            // runs.
            Properties.Settings.Default.SavedAPIs = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(EncodedStoredAPIsString));
            Properties.Settings.Default.Save();
        }
    }

    /// <summary>
    /// The plain URL sits beside the encoded API so lookups compare URLs without decoding every
    /// API.
    /// </summary>
    internal class LocalySavedAPI
    {
        /// <summary>
        /// JsonProperty makes Json.NET read and write these internal fields, which it would
        /// otherwise skip.
        /// </summary>
        [JsonProperty("APIServerURL")]
        internal string APIServerURL;
        [JsonProperty("APIEncoded")]
        internal string APIEncoded;

        internal API Decode()
        {
            // Hooking the OAuth2 change event below makes a later OAuth2 property change save the
            // API under its URL.
            string APIEncodedString = Encoding.UTF8.GetString(Convert.FromBase64String(APIEncoded));
            API DecodedAPI = (API)JsonConvert.DeserializeObject(APIEncodedString, typeof(API));
            DecodedAPI.RegisterOAuth2Event();
            return DecodedAPI;
        }

        internal LocalySavedAPI(API APItoSave)
        {
            APIServerURL = APItoSave.ServerURL;

            string APIEncodedString = JsonConvert.SerializeObject(APItoSave);
            APIEncoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(APIEncodedString));
        }

        private LocalySavedAPI()
        {

        }
    }
}
