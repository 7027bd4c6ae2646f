using garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint;
using garriren.BCF_API.v1.Public;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace garriren.BCF_REST_API.API.ProjectServices.BCF_Services.Viewpoint
{
    /// <summary>
    /// Gets the viewpoints (perspective, axometric, orthogonal & snapshots) for the specified topic. 
    /// </summary>
    public class viewpoints_GET
    {
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Only the topic along with a all it's within the specific project.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectInstance">The project in which the topic is located.</param>
        /// <param name="TopicInstance">The topic's GUID for which to get the viewpoints.</param>
        /// <returns>Returns a list of viewpoints converted to .NET objects.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET> Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_GET TopicInstance)
        {
            // Zero page values and null sort and filter leave the query string empty. A null
            // ClientETag always performs a full fetch and never reports "unchanged".
            string ErrorMessageUseless;
            string ServerETagUseless;
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, 0, 0, null, null, out ErrorMessageUseless, null, out ServerETagUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Only the topic along with a all it's within the specific project.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectInstance">The project in which the topic is located.</param>
        /// <param name="TopicInstance">The topic's GUID for which to get the viewpoints.</param>
        /// <param name="ClientETag">The ETag of the value stored on the client - the server returns the eTag of it's own value. If the value is the same as on the client then the server will not return a result. If no data is returned but eTend in NOT null then the ETag was equal. If both are null the there were errors!\r\nIf working offline then just pass the clients ETag as the server ETag.</param>
        /// <param name="ServerETag">The ETag of the server - can be compared with the clients to determine if the server's information has changed since the last fetch.</param>
        /// <returns>Returns a list of viewpoints converted to .NET objects.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET> Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_GET TopicInstance, string ClientETag, out string ServerETag)
        {
            // Same defaults as above, but with the ETag check, so a null result here can also mean
            // the client copy is current.
            string ErrorMessageUseless;
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, 0, 0, null, null, out ErrorMessageUseless, ClientETag, out ServerETag);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Only the topic along with a all it's within the specific project.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectInstance">The project in which the topic is located.</param>
        /// <param name="TopicInstance">The topic's GUID for which to get the viewpoints.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns a list of viewpoints converted to .NET objects.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET> Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_GET TopicInstance, out string ErrorMessage)
        {
            // No ETag is sent, so a null result always comes with a non-null ErrorMessage.
            string ServerETagUseless;
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, 0, 0, null, null, out ErrorMessage, null, out ServerETagUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Only the topic along with a all it's within the specific project.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectInstance">The project in which the topic is located.</param>
        /// <param name="TopicInstance">The topic's GUID for which to get the viewpoints.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <param name="ClientETag">The ETag of the value stored on the client - the server returns the eTag of it's own value. If the value is the same as on the client then the server will not return a result. If no data is returned but eTend in NOT null then the ETag was equal. If both are null the there were errors!\r\nIf working offline then just pass the clients ETag as the server ETag.</param>
        /// <param name="ServerETag">The ETag of the server - can be compared with the clients to determine if the server's information has changed since the last fetch.</param>
        /// <returns>Returns a list of viewpoints converted to .NET objects.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET> Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_GET TopicInstance, out string ErrorMessage, string ClientETag, out string ServerETag)
        {
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, 0, 0, null, null, out ErrorMessage, ClientETag, out ServerETag);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Not all functions for sorting and filtering are yet implemented on the server serverside YET!
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectInstance">The project in which the topic is located.</param>
        /// <param name="TopicInstance">The topic's GUID for which to get the viewpoints.</param>
        /// <param name="StartPage">The page to start from - the number of the page to return or 0 for no pagination.</param>
        /// <param name="PageSize">The size of the pages - number of records to return in each page or 0 for no pagination.</param>
        /// <param name="SortingParameters">Sorting parameters formatted as described below.</param>
        /// <param name="FilteringParameters">Filtering parameters formatted as described below.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns a list of viewpoints converted to .NET objects.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET> Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_GET TopicInstance, int StartPage, int PageSize, string SortingParameters, string FilteringParameters, out string ErrorMessage)
        {
            // No ETag is sent, so the returned list is always a full fetch of the requested page.
            string ServerETagUseless;
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, StartPage, PageSize, SortingParameters, FilteringParameters, out ErrorMessage, null, out ServerETagUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Not all functions for sorting and filtering are yet implemented on the server serverside YET!
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectInstance">The project in which the topic is located.</param>
        /// <param name="TopicInstance">The topic's GUID for which to get the viewpoints.</param>
        /// <param name="StartPage">The page to start from - the number of the page to return or 0 for no pagination.</param>
        /// <param name="PageSize">The size of the pages - number of records to return in each page or 0 for no pagination.</param>
        /// <param name="SortingParameters">Sorting parameters formatted as described below.</param>
        /// <param name="FilteringParameters">Filtering parameters formatted as described below.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <param name="ClientETag">The ETag of the value stored on the client - the server returns the eTag of it's own value. If the value is the same as on the client then the server will not return a result. If no data is returned but eTend in NOT null then the ETag was equal. If both are null the there were errors!\r\nIf working offline then just pass the clients ETag as the server ETag.</param>
        /// <param name="ServerETag">The ETag of the server - can be compared with the clients to determine if the server's information has changed since the last fetch.</param>
        /// <returns>Returns a list of viewpoints converted to .NET objects.</returns>
        public static List<garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET> Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_GET TopicInstance, int StartPage, int PageSize, string SortingParameters, string FilteringParameters, out string ErrorMessage, string ClientETag, out string ServerETag)
        {
            // The identifiers are inserted as given. A null project_id or guid leaves an empty
            // path segment, such as "/projects//topics/".
            string URLToCall = OAuth2ToUse.ServerURL + "/1.0/projects/" + ProjectInstance.project_id + "/topics/" + TopicInstance.guid + "/viewpoints";
            // Convert.ToBoolean on an int is true for any nonzero value, so 0 omits the parameter
            // and a negative number is still sent.
            URLToCall += Convert.ToBoolean(StartPage) ? "?page=" + StartPage.ToString() : "";
            // Each parameter starts with "?" if it is the first one present and "&" otherwise. For
            // example, StartPage 0, PageSize 20 and sort "title" give
            // "/viewpoints?page_size=20&sort=title".
            URLToCall += Convert.ToBoolean(PageSize) ? (Convert.ToBoolean(StartPage) ? "&" : "?") + "page_size=" + PageSize.ToString() : "";
            // Sort and filter text are appended verbatim with no URL encoding. An empty string is
            // not null, so it still adds "sort=" or "filter=".
            URLToCall += SortingParameters != null ? (Convert.ToBoolean(StartPage) || Convert.ToBoolean(PageSize) ? "&" : "?") + "sort=" + SortingParameters : "";
            URLToCall += FilteringParameters != null ? (Convert.ToBoolean(StartPage) || Convert.ToBoolean(PageSize) || SortingParameters != null ? "&" : "?") + "filter=" + FilteringParameters : "";

            Perform_GET HTTPGET;
            string HTTPResponse;
            HTTPGET = new Perform_GET(URLToCall, OAuth2ToUse);

            try
            {
                // The request can be answered as unchanged only when the caller supplies a
                // ClientETag.
                if (ClientETag != null)
                {
                    HTTPResponse = HTTPGET.ResponseString(ClientETag, out ServerETag);

                    // Equal tags mean the client copy is current. The method returns null with a
                    // null ErrorMessage and a ServerETag equal to ClientETag, which is how callers
                    // tell this apart from a failure.
                    if (ServerETag == ClientETag)
                    {
                        ErrorMessage = null;
                        return null;
                    }
                }
                else
                {
                    HTTPResponse = HTTPGET.ResponseString(null, out ServerETag);
                }

                List<garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET> AllConvertedViewpoints;
                error_GET ErrorMessageConverted;

                try
                {
                    // A server error body is a JSON object, not an array, so deserializing it as a
                    // list throws and control moves to the error parsing below.
                    AllConvertedViewpoints = JsonConvert.DeserializeObject<List<garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET>>(HTTPResponse);
                    ErrorMessage = null;
                    return AllConvertedViewpoints;
                }
                catch
                {
                    try
                    {
                        ErrorMessageConverted = JsonConvert.DeserializeObject<error_GET>(HTTPResponse);
                        ErrorMessage = ErrorMessageConverted.message;
                        // ServerETag is cleared on every failure, so a null result with a non-null
                        // ServerETag can only mean "unchanged".
                        ServerETag = null;
                        return null;
                    }
                    catch (Exception ex)
                    {
                        // Used when the reply is neither a viewpoint list nor an API error object.
                        // The raw text is kept in the message for diagnosis.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + HTTPResponse + "\r\nCaught an exception:\r\n" + ex.Message;
                        ServerETag = null;
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures of the request itself, including reading the response.
                // ServerETag is cleared here too, so the failure rule above still holds.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + ex.Message;
                ServerETag = null;
                return null;
            }
        }
    }
}
