/*
 * Lists the documents of a project, with optional paging, sorting, filtering and ETag-based change
 * detection. Overloads supply defaults of 0 and null and call the last one, which builds the URL,
 * performs the GET and parses a JSON array of documents. A null result with a null ErrorMessage
 * means the server's ETag equals the one the client sent; a null result with a message means an
 * error. ServerETag is returned on success and cleared on every error path.
 */
using System;
using System.Collections.Generic;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using garriren.BCF_REST_API;
using garriren.BCF_API.v1.Public;
using garriren.BCF_API.v1.Project_Services;
using garriren.BCF_API.v1.Project_Services.BCF_Services;
using garriren.BCF_API.v1.Project_Services.BCF_Services.Document;

namespace garriren.BCF_REST_API.API.ProjectServices.BCF_Services.Document
{
    using project_GET = garriren.BCF_API.v1.Project_Services.project_GET;

    public class documents_GET
    {
        /// <summary>
        /// Simplest form: full list, no ETag, error message dropped.
        /// </summary>
        public static List<document_GET> Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance)
        {
            string strErrMsg;
            string strServerETag;
            return Get(OAuth2ToUse, ProjectInstance, 0, 0, null, null, out strErrMsg, null, out strServerETag);
        }

        /// <summary>
        /// ETag-only form; because the message is dropped, "unchanged" and "failed" both look like
        /// a null return here.
        /// </summary>
        public static List<document_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance,
            string ClientETag, out string ServerETag)
        {
            string strErrMsg;
            return Get(OAuth2ToUse, ProjectInstance, 0, 0, null, null, out strErrMsg, ClientETag, out ServerETag);
        }

        public static List<document_GET> Get(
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
        public static List<document_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance,
            out string ErrorMessage,
            string ClientETag, out string ServerETag)
        {
            return Get(OAuth2ToUse, ProjectInstance, 0, 0, null, null, out ErrorMessage, ClientETag, out ServerETag);
        }

        public static List<document_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance,
            int StartPage, int PageSize, string SortingParameters, string FilteringParameters,
            out string ErrorMessage)
        {
            string strServerETag;
            return Get(OAuth2ToUse, ProjectInstance, StartPage, PageSize, SortingParameters, FilteringParameters, out ErrorMessage, null, out strServerETag);
        }

        public static List<document_GET> Get(
            OAuth2 OAuth2ToUse, project_GET ProjectInstance,
            int StartPage, int PageSize, string SortingParameters, string FilteringParameters,
            out string ErrorMessage,
            string ClientETag, out string ServerETag)
        {
            string strURL = OAuth2ToUse.ServerURL;
            strURL += "/1.0/projects/" + ProjectInstance.project_id + "/documents";
            // A value of 0 leaves out page and page_size; the first part added opens the query
            // with "?" and the rest use "&". Example: StartPage 2, PageSize 0, sort null, filter
            // "x" gives "?page=2&filter=x".
            strURL += StartPage == 0 ? "" : "?page=" + StartPage.ToString();
            strURL += PageSize == 0 ? "" : (StartPage == 0 ? "?" : "&") + "page_size=" + PageSize.ToString();
            strURL += SortingParameters == null ? "" : ((StartPage == 0 && PageSize == 0) ? "?" : "&") + "sort=" + SortingParameters;
            // The filter's separator depends on all three earlier parts, so the order of these
            // lines must not change.
            strURL += FilteringParameters == null ? "" : ((StartPage == 0 && PageSize == 0 && SortingParameters == null) ? "?" : "&") + "filter=" + FilteringParameters;

            // Sort and filter text are appended without encoding and must already be valid in a
            // URL.
            Perform_GET GetRequest = new Perform_GET(strURL, OAuth2ToUse);
            try
            {
                string strResult;
                if (ClientETag != null)
                {
                    strResult = GetRequest.ResponseString(ClientETag, out ServerETag);
                    // A matching ETag means the list has not changed since the client's copy, so
                    // no body is parsed and null is returned with no error.
                    if (ServerETag == ClientETag)
                    {
                        ErrorMessage = null;
                        return null;
                    }
                }
                else
                {
                    // No client ETag is sent, but the server's tag is still returned for later
                    // calls.
                    strResult = GetRequest.ResponseString(null, out ServerETag);
                }

                List<document_GET> ListOf_documents_GET;
                error_GET error_GETInstance;
                try
                {
                    // Any body that is not a JSON array of documents throws here and moves on to
                    // error parsing.
                    ListOf_documents_GET = JsonConvert.DeserializeObject<List<document_GET>>(strResult);
                    ErrorMessage = null;
                    return ListOf_documents_GET;
                }
                catch
                {
                    try
                    {
                        error_GETInstance = JsonConvert.DeserializeObject<error_GET>(strResult);
                        ErrorMessage = error_GETInstance.message;
                        // Clearing the tag keeps a failed response from being stored as the
                        // current version.
                        ServerETag = null; //Unset ServerETag if there was an error
                        return null;
                    }
                    catch (Exception Exception)
                    {
                        // Neither shape matched, so the raw body and exception text go to the
                        // caller.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + strResult + "\r\nCaught an exception:\r\n" + Exception.Message;
                        ServerETag = null; //Unset ServerETag if there was an error
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                // A request failure also clears the tag and returns null.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + e.Message;
                ServerETag = null; //Unset ServerETag if there was an error
                return null;
            }
        }
    }
}
