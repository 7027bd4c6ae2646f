using garriren.BCF_API.v1.Public;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace garriren.BCF_REST_API.API.ProjectServices
{
    /// <summary>
    /// Creates extensions to projects. You can find out which possibilities are available by obtaining the value with the identifying name 'projects' from the Discovery Service under 'extensions'. Using projects as extensible defines the standard namespace for modifications to this parameter in this endpoint and in the GET and POST section of this endpoint.
    /// </summary>
    public static class extensions_PUT
    {
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectToUse">The project to update the extensions for.</param>
        /// <param name="ExtensionToPut">The extension to update the given project with.</param>
        /// <returns>Returns a project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.extensions_GET Put(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectToUse, garriren.BCF_API.v1.Project_Services.extensions_PUT ExtensionToPut)
        {
            // Discards the error text, so a null return is the only sign of failure here.
            string ErrorMessageUseless;
            return Put(OAuth2ToUse, ProjectToUse, ExtensionToPut, out ErrorMessageUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectToUse">The project to update the extensions for.</param>
        /// <param name="ExtensionToPut">The extension to update the given project with.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns a project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.extensions_GET Put(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectToUse, garriren.BCF_API.v1.Project_Services.extensions_PUT ExtensionToPut, out string ErrorMessage)
        {
            // The URL is built before the try, so a null OAuth2ToUse or ProjectToUse throws to the
            // caller.
            string URLToCall = OAuth2ToUse.ServerURL + "/1.0/projects/" + ProjectToUse.project_id + "/extensions";

            Perform_PUT HTTPPUT;
            // CreateJSON runs outside the try, so a null ExtensionToPut or a serialization failure
            // is not turned into an ErrorMessage.
            HTTPPUT = new Perform_PUT(URLToCall, ExtensionToPut.CreateJSON(), OAuth2ToUse);

            try
            {
                string HTTPPUTResponseString = HTTPPUT.ResponseString();
                garriren.BCF_API.v1.Project_Services.extensions_GET ExtensionConvertedToText;
                error_GET ErrorMessageConverted;

                try
                {
                    // The reply to the PUT is read as the project's extension list. If that
                    // throws, the text is tried as an API error object.
                    ExtensionConvertedToText = garriren.BCF_API.v1.Project_Services.extensions_GET.CreateFromJSON(HTTPPUTResponseString);
                    ErrorMessage = null;
                    return ExtensionConvertedToText;
                }
                catch
                {
                    try
                    {
                        ErrorMessageConverted = JsonConvert.DeserializeObject<error_GET>(HTTPPUTResponseString);
                        ErrorMessage = ErrorMessageConverted.message;
                        return null;
                    }
                    catch (Exception ex)
                    {
                        // Used when the reply is neither an extension list nor an API error
                        // object. The raw text is included in the message.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + HTTPPUTResponseString + "\r\nCaught an exception:\r\n" + ex.Message;
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures of the request itself, including reading the response.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + ex.Message;
                return null;
            }
        }
    }

    /// <summary>
    /// Returns a list of extensions modifying projects with their respective values for the given project.
    /// </summary>
    public static class extensions_GET
    {
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectToUse">The project to get extension information for.</param>
        /// <returns>Returns a project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.extensions_GET Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectToUse)
        {
            string ErrorMessageUseless;
            string ServerETagUseless;
            // No ClientETag is sent, so this overload always fetches in full and a null result
            // always means failure.
            return Get(OAuth2ToUse, ProjectToUse, out ErrorMessageUseless, null, out ServerETagUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectToUse">The project to get extension information for.</param>
        /// <param name="ClientETag">The ETag of the value stored on the client - the server returns the eTag of it's own value. If the value is the same as on the client then the server will not return a result. If no data is returned but eTend in NOT null then the ETag was equal. If both are null the there were errors!\r\nIf working offline then just pass the clients ETag as the server ETag.</param>
        /// <param name="ServerETag">The ETag of the server - can be compared with the clients to determine if the server's information has changed since the last fetch.</param>
        /// <returns>Returns a project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.extensions_GET Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectToUse, string ClientETag, out string ServerETag)
        {
            string ErrorMessageUseless;
            // A null result here means either "unchanged" (ServerETag equals ClientETag) or
            // failure (ServerETag is null).
            return Get(OAuth2ToUse, ProjectToUse, out ErrorMessageUseless, ClientETag, out ServerETag);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectToUse">The project to get extension information for.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns a project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.extensions_GET Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectToUse, out string ErrorMessage)
        {
            string ServerETagUseless;
            // No ETag is sent, so a null result always comes with a non-null ErrorMessage.
            return Get(OAuth2ToUse, ProjectToUse, out ErrorMessage, null, out ServerETagUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectToUse">The project to get extension information for.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <param name="ClientETag">The ETag of the value stored on the client - the server returns the eTag of it's own value. If the value is the same as on the client then the server will not return a result. If no data is returned but eTend in NOT null then the ETag was equal. If both are null the there were errors!\r\nIf working offline then just pass the clients ETag as the server ETag.</param>
        /// <param name="ServerETag">The ETag of the server - can be compared with the clients to determine if the server's information has changed since the last fetch.</param>
        /// <returns>Returns a project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.extensions_GET Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectToUse, out string ErrorMessage, string ClientETag, out string ServerETag)
        {
            // The URL is built outside the try, so a null OAuth2ToUse or ProjectToUse throws to
            // the caller.
            string URLToCall = OAuth2ToUse.ServerURL + "/1.0/projects/" + ProjectToUse.project_id + "/extensions";

            Perform_GET HTTPGET;
            HTTPGET = new Perform_GET(URLToCall, OAuth2ToUse);

            try
            {
                string HTTPGETResponseString;
                // The ETag is sent only when the caller has one, so only this branch can end as
                // "unchanged".
                if (ClientETag != null)
                {
                    HTTPGETResponseString = HTTPGET.ResponseString(ClientETag, out ServerETag);

                    // Equal tags return null with a null ErrorMessage and a ServerETag equal to
                    // ClientETag. Callers must check ServerETag before treating null as a failure.
                    if (ServerETag == ClientETag)
                    {
                        ErrorMessage = null;
                        return null;
                    }
                }
                else
                {
                    HTTPGETResponseString = HTTPGET.ResponseString(null, out ServerETag);
                }

                garriren.BCF_API.v1.Project_Services.extensions_GET ProjectToUseConvertedFromText;
                error_GET ErrorMessageConverted;

                try
                {
                    // Any exception from CreateFromJSON moves the text to the error parsing below.
                    ProjectToUseConvertedFromText = garriren.BCF_API.v1.Project_Services.extensions_GET.CreateFromJSON(HTTPGETResponseString);
                    ErrorMessage = null;
                    return ProjectToUseConvertedFromText;
                }
                catch
                {
                    try
                    {
                        ErrorMessageConverted = JsonConvert.DeserializeObject<error_GET>(HTTPGETResponseString);
                        ErrorMessage = ErrorMessageConverted.message;
                        // ServerETag is cleared on every failure path, so a null result with a
                        // null ServerETag always means failure.
                        ServerETag = null;
                        return null;
                    }
                    catch (Exception ex)
                    {
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + HTTPGETResponseString + "\r\nCaught an exception:\r\n" + ex.Message;
                        ServerETag = null;
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures of the request itself. ServerETag is cleared to keep the same
                // failure rule.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + ex.Message;
                ServerETag = null;
                return null;
            }
        }
    }

    /// <summary>
    /// Returns information about the project with the given ID.
    /// </summary>
    public static class project_GET
    {
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectGUID">The project's GUID for which to get the project information.</param>
        /// <returns>Returns a project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.project_GET Get(REST.OAuth2 OAuth2ToUse, string ProjectGUID)
        {
            string ErrorMessageUseless;
            string ServerETagUseless;
            // No ETag is sent, so the project is always fetched in full and null means failure.
            return Get(OAuth2ToUse, ProjectGUID, out ErrorMessageUseless, null, out ServerETagUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectGUID">The project's GUID for which to get the project information.</param>
        /// <param name="ClientETag">The ETag of the value stored on the client - the server returns the eTag of it's own value. If the value is the same as on the client then the server will not return a result. If no data is returned but eTend in NOT null then the ETag was equal. If both are null the there were errors!\r\nIf working offline then just pass the clients ETag as the server ETag.</param>
        /// <param name="ServerETag">The ETag of the server - can be compared with the clients to determine if the server's information has changed since the last fetch.</param>
        /// <returns>Returns a project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.project_GET Get(REST.OAuth2 OAuth2ToUse, string ProjectGUID, string ClientETag, out string ServerETag)
        {
            string ErrorMessageUseless;
            // A null result here means either "unchanged" (ServerETag equals ClientETag) or
            // failure (ServerETag is null).
            return Get(OAuth2ToUse, ProjectGUID, out ErrorMessageUseless, ClientETag, out ServerETag);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectGUID">The project's GUID for which to get the project information.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns a project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.project_GET Get(REST.OAuth2 OAuth2ToUse, string ProjectGUID, out string ErrorMessage)
        {
            string ServerETagUseless;
            // No ETag is sent, so a null result always comes with a non-null ErrorMessage.
            return Get(OAuth2ToUse, ProjectGUID, out ErrorMessage, null, out ServerETagUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectGUID">The project's GUID for which to get the project information.</param>
        /// <param name="ClientETag">The ETag of the value stored on the client - the server returns the eTag of it's own value. If the value is the same as on the client then the server will not return a result. If no data is returned but eTend in NOT null then the ETag was equal. If both are null the there were errors!\r\nIf working offline then just pass the clients ETag as the server ETag.</param>
        /// <param name="ServerETag">The ETag of the server - can be compared with the clients to determine if the server's information has changed since the last fetch.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns a project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.project_GET Get(REST.OAuth2 OAuth2ToUse, string ProjectGUID, out string ErrorMessage, string ClientETag, out string ServerETag)
        {
            // ProjectGUID is appended verbatim. A null value gives a URL ending in
            // "/1.0/projects/", which is the project list path.
            string URLToCall = OAuth2ToUse.ServerURL + "/1.0/projects/" + ProjectGUID;

            Perform_GET HTTPGET;
            HTTPGET = new Perform_GET(URLToCall, OAuth2ToUse);

            try
            {
                string HTTPGETResponseString;
                if (ClientETag != null)
                {
                    HTTPGETResponseString = HTTPGET.ResponseString(ClientETag, out ServerETag);

                    // This is the only branch that can return "unchanged". The tag compared is the
                    // one the server sent back.
                    if (ServerETag == ClientETag)
                    {
                        // The client copy is current: null is returned with no error and with
                        // ServerETag still set.
                        ErrorMessage = null;
                        return null;
                    }
                }
                else
                {
                    HTTPGETResponseString = HTTPGET.ResponseString(null, out ServerETag);
                }

                garriren.BCF_API.v1.Project_Services.project_GET ProjectToUseConvertedFromText;
                error_GET ErrorMessageConverted;

                try
                {
                    // The reply is read as a single project. Any exception sends the text to the
                    // error parsing below.
                    ProjectToUseConvertedFromText = garriren.BCF_API.v1.Project_Services.project_GET.CreateFromJSON(HTTPGETResponseString);
                    ErrorMessage = null;
                    return ProjectToUseConvertedFromText;
                }
                catch
                {
                    try
                    {
                        ErrorMessageConverted = JsonConvert.DeserializeObject<error_GET>(HTTPGETResponseString);
                        ErrorMessage = ErrorMessageConverted.message;
                        // ServerETag is cleared so that a null result with a null ServerETag
                        // always means failure.
                        ServerETag = null;
                        return null;
                    }
                    catch (Exception ex)
                    {
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + HTTPGETResponseString + "\r\nCaught an exception:\r\n" + ex.Message;
                        ServerETag = null;
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures of the request itself. ServerETag is cleared to keep the failure
                // rule.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + ex.Message;
                ServerETag = null;
                return null;
            }
        }
    }

    /// <summary>
    /// Changes a project on th server and returns the new project. This can only be done if the project has been created with extensions by the given user.
    /// The fields not mentioned in the put parameters can not be set by the given user and are ignored if set. They are anyway updatable within the same endpoint. Only fields with modifications are sent back.
    /// Like for all other changes in this API, the bcf_client_id and bcf_event_at values are ignored and recorded with the modifying.
    /// To delete the optional "source" field and its value it is sufficient to assign it a null value or an empty string.
    /// </summary>
    public static class project_PUT
    {
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="APIToUse">The BCF API Server to use.</param>
        /// <param name="ProjectGUID">The project's GUID for which to get the project information.</param>
        /// <param name="ProjectToChange">The objec of the project to change on the server.</param>
        /// <returns>Returns the changed project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.project_GET Get(BCFServer.API APIToUse, string ProjectGUID, garriren.BCF_API.v1.Project_Services.project_PUT ProjectToChange)
        {
            // Discards the error text, so a null return is the only sign of failure here.
            string ErrorMessageUseless;
            return Get(APIToUse, ProjectGUID, ProjectToChange, out ErrorMessageUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="APIToUse">The BCF API Server to use.</param>
        /// <param name="ProjectGUID">The project's GUID for which to get the project information.</param>
        /// <param name="ProjectToChange">The objec of the project to change on the server.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns the changed project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.project_GET Get(BCFServer.API APIToUse, string ProjectGUID, garriren.BCF_API.v1.Project_Services.project_PUT ProjectToChange, out string ErrorMessage)
        {
            // The server URL and credentials come from the BCFServer.API object, not from a
            // REST.OAuth2. A null APIToUse throws here, outside the try.
            string URLToCall = APIToUse.ServerURL + "/1.0/projects/" + ProjectGUID;

            Perform_PUT HTTPPUT;
            // CreateJSON runs before the try, so a null ProjectToChange or a serialization failure
            // reaches the caller unhandled.
            HTTPPUT = new Perform_PUT(URLToCall, ProjectToChange.CreateJSON(), APIToUse.OAuth2Information);

            try
            {
                string HTTPPUTResponseString = HTTPPUT.ResponseString();
                garriren.BCF_API.v1.Project_Services.project_GET ProjectConvertedFromText;
                error_GET ErrorMessageConverted;

                try
                {
                    // The reply is read as the changed project. If that throws, the text is tried
                    // as an API error object.
                    ProjectConvertedFromText = garriren.BCF_API.v1.Project_Services.project_GET.CreateFromJSON(HTTPPUTResponseString);
                    ErrorMessage = null;
                    return ProjectConvertedFromText;
                }
                catch
                {
                    try
                    {
                        ErrorMessageConverted = JsonConvert.DeserializeObject<error_GET>(HTTPPUTResponseString);
                        ErrorMessage = ErrorMessageConverted.message;
                        return null;
                    }
                    catch (Exception ex)
                    {
                        // Used when the reply is neither a project nor an API error object. The
                        // raw text is included in the message.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + HTTPPUTResponseString + "\r\nCaught an exception:\r\n" + ex.Message;
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures of the request itself, including reading the response.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + ex.Message;
                return null;
            }
        }
    }

    /// <summary>
    /// Returns the newly created project. The curret user is granted admin access for the new project.
    /// </summary>
    public class project_POST
    {
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="APIToUse">The BCF API Server to use.</param>
        /// <param name="ProjectToPost">The object of the project to create on the server.</param>
        /// <returns>Returns the new project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.project_GET Get(BCFServer.API APIToUse, garriren.BCF_API.v1.Project_Services.project_POST ProjectToPost)
        {
            // Discards the error text, so a null return is the only sign of failure here.
            string ErrorMessageUseless;
            return Get(APIToUse, ProjectToPost, out ErrorMessageUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="APIToUse">The BCF API Server to use.</param>
        /// <param name="ProjectToPost">The object of the project to create on the server.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns the new project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.project_GET Get(BCFServer.API APIToUse, garriren.BCF_API.v1.Project_Services.project_POST ProjectToPost, out string ErrorMessage)
        {
            // Posts to the collection URL. The returned object is built from the server's reply,
            // not from ProjectToPost.
            string URLToCall = APIToUse.ServerURL + "/1.0/projects"; 

            Perform_POST HTTPPOST;
            // CreateJSON runs before the try, so a null ProjectToPost or a serialization failure
            // reaches the caller unhandled.
            HTTPPOST = new Perform_POST(URLToCall, ProjectToPost.CreateJSON(), APIToUse.OAuth2Information);

            try
            {
                string HTTPPOSTResponseString = HTTPPOST.ResponseString();
                garriren.BCF_API.v1.Project_Services.project_GET ProjectConvertedFromText;
                error_GET ErrorMessageConverted;

                try
                {
                    // The reply is read as the created project. If that throws, the text is tried
                    // as an API error object.
                    ProjectConvertedFromText = garriren.BCF_API.v1.Project_Services.project_GET.CreateFromJSON(HTTPPOSTResponseString);
                    ErrorMessage = null;
                    return ProjectConvertedFromText;
                }
                catch
                {
                    try
                    {
                        ErrorMessageConverted = JsonConvert.DeserializeObject<error_GET>(HTTPPOSTResponseString);
                        ErrorMessage = ErrorMessageConverted.message;
                        return null;
                    }
                    catch (Exception ex)
                    {
                        // Used when the reply is neither a project nor an API error object. The
                        // raw text is included in the message.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + HTTPPOSTResponseString + "\r\nCaught an exception:\r\n" + ex.Message;
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + ex.Message;
                return null;
            }
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectInstance">The object of the project to create on the server.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns the new project instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.project_GET Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_POST ProjectInstance, out string ErrorMessage)
        {
            // Same request as the overload above, but the server URL and credentials come from
            // OAuth2ToUse.
            string URLToCall = OAuth2ToUse.ServerURL + "/1.0/projects";

            Perform_POST HTTPPOST;
            // Built outside the try, so a null ProjectInstance throws to the caller.
            HTTPPOST = new Perform_POST(URLToCall, ProjectInstance.CreateJSON(), OAuth2ToUse);

            try
            {
                string HTTPPOSTResponseString = HTTPPOST.ResponseString();
                garriren.BCF_API.v1.Project_Services.project_GET ProjectConvertedFromText;
                error_GET ErrorMessageConverted;

                try
                {
                    // The reply is read as the created project. Any exception sends the text to
                    // the error parsing below.
                    ProjectConvertedFromText = garriren.BCF_API.v1.Project_Services.project_GET.CreateFromJSON(HTTPPOSTResponseString);
                    ErrorMessage = null;
                    return ProjectConvertedFromText;
                }
                catch
                {
                    try
                    {
                        ErrorMessageConverted = JsonConvert.DeserializeObject<error_GET>(HTTPPOSTResponseString);
                        ErrorMessage = ErrorMessageConverted.message;
                        return null;
                    }
                    catch (Exception ex)
                    {
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + HTTPPOSTResponseString + "\r\nCaught an exception:\r\n" + ex.Message;
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + ex.Message;
                return null;
            }
        }
    }

    /// <summary>
    /// Returns a list of all existing projects of the server.
    /// </summary>
    public class projects_GET
    {
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// No filtering or Sorting parameters are available for this method.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <returns>Returns a list of project instances converted to .NET objects or null on failure.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.project_GET> Get(REST.OAuth2 OAuth2ToUse)
        {
            // Zero page values and null sort and filter give the plain "/1.0/projects" URL with no
            // query string.
            string ErrorMessageUseless;
            string ServerETagUseless;
            return Get(OAuth2ToUse, 0, 0, null, null, out ErrorMessageUseless, null, out ServerETagUseless);
        }

        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// No filtering or Sorting parameters are available for this method.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ClientETag">The ETag of the value stored on the client - the server returns the eTag of it's own value. If the value is the same as on the client then the server will not return a result. If no data is returned but eTend in NOT null then the ETag was equal. If both are null the there were errors!\r\nIf working offline then just pass the clients ETag as the server ETag.</param>
        /// <param name="ServerETag">The ETag of the server - can be compared with the clients to determine if the server's information has changed since the last fetch.</param>
        /// <returns>Returns a list of project instances converted to .NET objects or null on failure.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.project_GET> Get(REST.OAuth2 OAuth2ToUse, string ClientETag, out string ServerETag)
        {
            string ErrorMessageUseless;
            // A null result here means either "unchanged" (ServerETag equals ClientETag) or
            // failure (ServerETag is null).
            return Get(OAuth2ToUse, 0, 0, null, null, out ErrorMessageUseless, ClientETag, out ServerETag);
        }

        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// No filtering or Sorting parameters are available for this method.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns a list of project instances converted to .NET objects or null on failure.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.project_GET> Get(REST.OAuth2 OAuth2ToUse, out string ErrorMessage)
        {
            string ServerETagUseless;
            // No ETag is sent, so a null result always comes with a non-null ErrorMessage.
            return Get(OAuth2ToUse, 0, 0, null, null, out ErrorMessage, null, out ServerETagUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// No filtering or Sorting parameters are available for this method.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <param name="ClientETag">The ETag of the value stored on the client - the server returns the eTag of it's own value. If the value is the same as on the client then the server will not return a result. If no data is returned but eTend in NOT null then the ETag was equal. If both are null the there were errors!\r\nIf working offline then just pass the clients ETag as the server ETag.</param>
        /// <param name="ServerETag">The ETag of the server - can be compared with the clients to determine if the server's information has changed since the last fetch.</param>
        /// <returns>Returns a list of project instances converted to .NET objects or null on failure.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.project_GET> Get(REST.OAuth2 OAuth2ToUse, out string ErrorMessage, string ClientETag, out string ServerETag)
        {
            return Get(OAuth2ToUse, 0, 0, null, null, out ErrorMessage, ClientETag, out ServerETag);
        }

        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Can be used with sorting and filtering. It remains a matter of discussion how the other functions should be implemented, I have not yet implemented them serverside YET!
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="StartPage">The page to start from - the number of the page to return or 0 for no pagination.</param>
        /// <param name="PageSize">The size of the pages - number of records to return in each page or 0 for no pagination.</param>
        /// <param name="SortingParameters">Sorting parameters formatted as described below.</param>
        /// <param name="FilteringParameters">Filtering parameters formatted as described below.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns a list of project instances converted to .NET objects or null on failure.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.project_GET> Get(REST.OAuth2 OAuth2ToUse, int StartPage, int PageSize, string SortingParameters, string FilteringParameters, out string ErrorMessage)
        {
            string ServerETagUseless;
            // No ETag is sent, so the list is always a full fetch of the requested page.
            return Get(OAuth2ToUse, StartPage, PageSize, SortingParameters, FilteringParameters, out ErrorMessage, null, out ServerETagUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Can be used with sorting and filtering. It remains a matter of discussion how the other functions should be implemented, I have not yet implemented them serverside YET!
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="StartPage">The page to start from - the number of the page to return or 0 for no pagination.</param>
        /// <param name="PageSize">The size of the pages - number of records to return in each page or 0 for no pagination.</param>
        /// <param name="SortingParameters">Sorting parameters formatted as described below.</param>
        /// <param name="FilteringParameters">Filtering parameters formatted as described below.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <param name="ClientETag">The ETag of the value stored on the client - the server returns the eTag of it's own value. If the value is the same as on the client then the server will not return a result. If no data is returned but eTend in NOT null then the ETag was equal. If both are null the there were errors!\r\nIf working offline then just pass the clients ETag as the server ETag.</param>
        /// <param name="ServerETag">The ETag of the server - can be compared with the clients to determine if the server's information has changed since the last fetch.</param>
        /// <returns>Returns a list of project instances converted to .NET objects or null on failure.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.project_GET> Get(REST.OAuth2 OAuth2ToUse, int StartPage, int PageSize, string SortingParameters, string FilteringParameters, out string ErrorMessage, string ClientETag, out string ServerETag)
        {
            string URLToCall = OAuth2ToUse.ServerURL + "/1.0/projects";
            // Any nonzero StartPage is sent, negative values included; 0 leaves it out.
            URLToCall += Convert.ToBoolean(StartPage) ? "?page=" + StartPage.ToString() : "";
            // Uses "&" only when page was already added. For example, StartPage 3 and PageSize 25
            // give "/1.0/projects?page=3&page_size=25".
            URLToCall += Convert.ToBoolean(PageSize) ? (Convert.ToBoolean(StartPage) ? "&" : "?") + "page_size=" + PageSize.ToString() : "";
            // Sort text is appended verbatim without URL encoding. An empty string is not null, so
            // it still adds "sort=".
            URLToCall += SortingParameters != null ? (Convert.ToBoolean(StartPage) || Convert.ToBoolean(PageSize) ? "&" : "?") + "sort=" + SortingParameters : "";
            // The filter alone gives "?filter=...". After any earlier parameter it is joined with
            // "&".
            URLToCall += FilteringParameters != null ? (Convert.ToBoolean(StartPage) || Convert.ToBoolean(PageSize) || SortingParameters != null ? "&" : "?") + "filter=" + FilteringParameters : "";

            Perform_GET HTTPGET;
            HTTPGET = new Perform_GET(URLToCall, OAuth2ToUse);

            try
            {
                string HTTPGETResponseString;
                // The ETag is sent only when the caller has one, so only this branch can end as
                // "unchanged".
                if (ClientETag != null)
                {
                    HTTPGETResponseString = HTTPGET.ResponseString(ClientETag, out ServerETag);

                    // Equal tags return null with a null ErrorMessage and a ServerETag equal to
                    // ClientETag. Callers must check ServerETag before treating null as a failure.
                    if (ServerETag == ClientETag)
                    {
                        ErrorMessage = null;
                        return null;
                    }
                }
                else
                {
                    HTTPGETResponseString = HTTPGET.ResponseString(null, out ServerETag);
                }

                List<garriren.BCF_API.v1.Project_Services.project_GET> AllConvertedProjectsFromText;
                error_GET ErrorMessageConverted;

                try
                {
                    // A server error body is a JSON object, not an array, so deserializing it as a
                    // list throws and control moves to the error parsing below.
                    AllConvertedProjectsFromText = JsonConvert.DeserializeObject<List<garriren.BCF_API.v1.Project_Services.project_GET>>(HTTPGETResponseString);
                    ErrorMessage = null;
                    return AllConvertedProjectsFromText;
                }
                catch
                {
                    try
                    {
                        ErrorMessageConverted = JsonConvert.DeserializeObject<error_GET>(HTTPGETResponseString);
                        ErrorMessage = ErrorMessageConverted.message;
                        // ServerETag is cleared on every failure path, so a null result with a
                        // null ServerETag always means failure.
                        ServerETag = null;
                        return null;
                    }
                    catch (Exception ex)
                    {
                        // Used when the reply is neither a project list nor an API error object.
                        // The raw text is kept for diagnosis.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + HTTPGETResponseString + "\r\nCaught an exception:\r\n" + ex.Message;
                        ServerETag = null;
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures of the request itself. ServerETag is cleared to keep the failure
                // rule.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + ex.Message;
                ServerETag = null;
                return null;
            }
        }
    }
}
