/*
 * Fetches the comments of one topic as a list, with optional paging, sorting, filtering and
 * ETag-based change detection. Five overloads fill in defaults (0 for pages, null for strings) and
 * pass on to the last one, which builds the query string, runs the GET and parses the body. A null
 * return means one of three things: the data is unchanged (ErrorMessage null), the server sent an
 * error, or the request failed (ErrorMessage set). ServerETag carries the server's tag on success
 * and is set to null on every error path, so callers can save it for the next request.
 */
using System;
using System.Collections.Generic;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using garriren.BCF_REST_API;
using garriren.BCF_API.v1.Public;
using garriren.BCF_API.v1.Project_Services;
using garriren.BCF_API.v1.Project_Services.BCF_Services;
using garriren.BCF_API.v1.Project_Services.BCF_Services.Comment;

namespace garriren.BCF_REST_API.API.ProjectServices.BCF_Services.Comment
{
    using project_GET = garriren.BCF_API.v1.Project_Services.project_GET;

    public class comments_GET
    {
        /// <summary>
        /// Simplest form: no paging, no ETag, and the error message is dropped.
        /// </summary>
        public static List<comment_GET> Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicInstance)
        {
            string strErrMsg;
            string strServerETag;
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, 0, 0, null, null, out strErrMsg, null, out strServerETag);
        }

        /// <summary>
        /// For polling: pass the ETag saved from an earlier call, get the new one back; errors
        /// cannot be told apart from "unchanged", since both return null.
        /// </summary>
        public static List<comment_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicInstance,
            string ClientETag, out string ServerETag)
        {
            string strErrMsg;
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, 0, 0, null, null, out strErrMsg, ClientETag, out ServerETag);
        }

        public static List<comment_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicInstance,
            out string ErrorMessage)
        {
            string strServerETag;
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, 0, 0, null, null, out ErrorMessage, null, out strServerETag);
        }

        /// <summary>
        /// Keeps both the error message and ETag handling, with default paging, sorting and
        /// filtering.
        /// </summary>
        public static List<comment_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicInstance,
            out string ErrorMessage,
            string ClientETag, out string ServerETag)
        {
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, 0, 0, null, null, out ErrorMessage, ClientETag, out ServerETag);
        }

        public static List<comment_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicInstance,
            int StartPage, int PageSize, string SortingParameters, string FilteringParameters,
            out string ErrorMessage)
        {
            string strServerETag;
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, StartPage, PageSize, SortingParameters, FilteringParameters, out ErrorMessage, null, out strServerETag);
        }

        public static List<comment_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicInstance,
            int StartPage, int PageSize, string SortingParameters, string FilteringParameters,
            out string ErrorMessage,
            string ClientETag, out string ServerETag)
        {
            string strURL = OAuth2ToUse.ServerURL;
            strURL += "/1.0/projects/" + ProjectInstance.project_id + "/topics/" + TopicInstance.guid + "/comments";
            // Each query part is added only when set (non-zero int or non-null string), and the
            // first part present gets "?" while later ones get "&". Example: StartPage 0, PageSize
            // 20, sort "date", filter null gives "?page_size=20&sort=date".
            strURL += StartPage == 0 ? "" : "?page=" + StartPage.ToString();
            strURL += PageSize == 0 ? "" : (StartPage == 0 ? "?" : "&") + "page_size=" + PageSize.ToString();
            // The separator test checks every earlier part, so these four lines must stay in this
            // order for the "?" and "&" choice to stay right.
            strURL += SortingParameters == null ? "" : ((StartPage == 0 && PageSize == 0) ? "?" : "&") + "sort=" + SortingParameters;
            strURL += FilteringParameters == null ? "" : ((StartPage == 0 && PageSize == 0 && SortingParameters == null) ? "?" : "&") + "filter=" + FilteringParameters;

            // Sorting and filtering strings are appended exactly as given, so the caller must pass
            // text that is already valid in a query string.
            Perform_GET GetRequest = new Perform_GET(strURL, OAuth2ToUse);
            try
            {
                string strResult;
                if (ClientETag != null)
                {
                    strResult = GetRequest.ResponseString(ClientETag, out ServerETag);
                    // An ETag matching the client's means the comments have not changed; null is
                    // returned with a null ErrorMessage, and ServerETag keeps that same tag.
                    if (ServerETag == ClientETag)
                    {
                        ErrorMessage = null;
                        return null;
                    }
                }
                else
                {
                    // Without a client ETag none is sent, but the server's tag is still captured
                    // in ServerETag.
                    strResult = GetRequest.ResponseString(null, out ServerETag);
                }

                List<comment_GET> ListOf_comments_GET;
                error_GET error_GETInstance;
                try
                {
                    // The body is expected to be a JSON array of comments; any other shape throws
                    // and falls through to the error parsing below.
                    ListOf_comments_GET = JsonConvert.DeserializeObject<List<comment_GET>>(strResult);
                    ErrorMessage = null;
                    return ListOf_comments_GET;
                }
                catch
                {
                    try
                    {
                        error_GETInstance = JsonConvert.DeserializeObject<error_GET>(strResult);
                        ErrorMessage = error_GETInstance.message;
                        // The tag is cleared here so a caller never stores the tag of an error
                        // response as if it described valid data.
                        ServerETag = null; //Unset ServerETag if there was an error
                        return null;
                    }
                    catch (Exception Exception)
                    {
                        // Neither a list nor an error object: raw body and parser message go to
                        // the caller.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + strResult + "\r\nCaught an exception:\r\n" + Exception.Message;
                        ServerETag = null; //Unset ServerETag if there was an error
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the HTTP call lands here, with the tag cleared as well.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + e.Message;
                ServerETag = null; //Unset ServerETag if there was an error
                return null;
            }
        }
    }
}
