/*
 * Lists the topics of a project, with optional paging, sorting, filtering and ETag-based change
 * detection. Each overload fills in 0 or null and calls the last one, which builds the query
 * string, sends the GET and parses a JSON array of topics. Null comes back when the server's ETag
 * equals the client's (no error message), or on any error (message set). ServerETag holds the
 * server's tag on success and is cleared whenever an error occurs.
 */
using System;
using System.Collections.Generic;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using garriren.BCF_REST_API;
using garriren.BCF_API.v1.Public;
using garriren.BCF_API.v1.Project_Services;
using garriren.BCF_API.v1.Project_Services.BCF_Services;

namespace garriren.BCF_REST_API.API.ProjectServices.BCF_Services
{
    using project_GET = garriren.BCF_API.v1.Project_Services.project_GET;

    public class topics_GET
    {
        /// <summary>
        /// Plain form: all topics, no ETag, error message ignored.
        /// </summary>
        public static List<topic_GET> Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance)
        {
            string strErrMsg;
            string strServerETag;
            return Get(OAuth2ToUse, ProjectInstance, 0, 0, null, null, out strErrMsg, null, out strServerETag);
        }

        /// <summary>
        /// ETag form for polling; with the message dropped, a null return may mean either
        /// "unchanged" or "failed".
        /// </summary>
        public static List<topic_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance,
            string ClientETag, out string ServerETag)
        {
            string strErrMsg;
            return Get(OAuth2ToUse, ProjectInstance, 0, 0, null, null, out strErrMsg, ClientETag, out ServerETag);
        }

        public static List<topic_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance,
            out string ErrorMessage)
        {
            string strServerETag;
            return Get(OAuth2ToUse, ProjectInstance, 0, 0, null, null, out ErrorMessage, null, out strServerETag);
        }

        /// <summary>
        /// Keeps both the error message and ETag handling, with default paging, sorting and
        /// filtering.
        /// </summary>
        public static List<topic_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance,
            out string ErrorMessage,
            string ClientETag, out string ServerETag)
        {
            return Get(OAuth2ToUse, ProjectInstance, 0, 0, null, null, out ErrorMessage, ClientETag, out ServerETag);
        }

        public static List<topic_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance,
            int StartPage, int PageSize, string SortingParameters, string FilteringParameters,
            out string ErrorMessage)
        {
            string strServerETag;
            return Get(OAuth2ToUse, ProjectInstance, StartPage, PageSize, SortingParameters, FilteringParameters, out ErrorMessage, null, out strServerETag);
        }

        public static List<topic_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance,
            int StartPage, int PageSize, string SortingParameters, string FilteringParameters,
            out string ErrorMessage,
            string ClientETag, out string ServerETag)
        {
            string strURL = OAuth2ToUse.ServerURL;
            strURL += "/1.0/projects/" + ProjectInstance.project_id + "/topics";
            // Only non-zero ints and non-null strings are added; e.g. StartPage 1, PageSize 50,
            // sort null, filter null gives "?page=1&page_size=50".
            strURL += StartPage == 0 ? "" : "?page=" + StartPage.ToString();
            strURL += PageSize == 0 ? "" : (StartPage == 0 ? "?" : "&") + "page_size=" + PageSize.ToString();
            strURL += SortingParameters == null ? "" : ((StartPage == 0 && PageSize == 0) ? "?" : "&") + "sort=" + SortingParameters;
            // The "?" or "&" choice for each part depends on all parts before it, so these lines
            // must keep their order.
            strURL += FilteringParameters == null ? "" : ((StartPage == 0 && PageSize == 0 && SortingParameters == null) ? "?" : "&") + "filter=" + FilteringParameters;

            // Sort and filter strings are appended raw and must already be safe for a query
            // string.
            Perform_GET GetRequest = new Perform_GET(strURL, OAuth2ToUse);
            try
            {
                string strResult;
                if (ClientETag != null)
                {
                    strResult = GetRequest.ResponseString(ClientETag, out ServerETag);
                    // Equal tags mean the topic list is unchanged; the method returns null without
                    // parsing and without an error.
                    if (ServerETag == ClientETag)
                    {
                        ErrorMessage = null;
                        return null;
                    }
                }
                else
                {
                    // No tag is sent, but the server's tag is still reported back.
                    strResult = GetRequest.ResponseString(null, out ServerETag);
                }

                List<topic_GET> ListOf_topics_GET;
                error_GET error_GETInstance;
                try
                {
                    // A body that is not an array of topics throws and moves on to error parsing.
                    ListOf_topics_GET = JsonConvert.DeserializeObject<List<topic_GET>>(strResult);
                    ErrorMessage = null;
                    return ListOf_topics_GET;
                }
                catch
                {
                    try
                    {
                        error_GETInstance = JsonConvert.DeserializeObject<error_GET>(strResult);
                        ErrorMessage = error_GETInstance.message;
                        // The tag is cleared so an error reply is never stored as the latest
                        // version of the list.
                        ServerETag = null; //Unset ServerETag if there was an error
                        return null;
                    }
                    catch (Exception Exception)
                    {
                        // Raw body and parser message are reported when no known shape fits.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + strResult + "\r\nCaught an exception:\r\n" + Exception.Message;
                        ServerETag = null; //Unset ServerETag if there was an error
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the HTTP request ends here, with the tag cleared.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + e.Message;
                ServerETag = null; //Unset ServerETag if there was an error
                return null;
            }
        }
    }
}
