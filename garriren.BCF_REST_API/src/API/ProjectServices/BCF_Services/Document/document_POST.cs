/*
 * Uploads one file as a project document by posting a raw stream and returns the document record
 * the server creates. The body is sent as application/octet-stream with a Content-Disposition
 * header carrying the file name. The single parsed document is wrapped in a new list, so a
 * successful call always returns a list of exactly one item. On failure the result is null and
 * ErrorMessage explains why.
 */
using System;
using System.Collections.Generic;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using garriren.BCF_REST_API;
using garriren.BCF_API.v1.Public;
using garriren.BCF_API.v1.Project_Services;
using System.IO;
using garriren.BCF_API.v1.Project_Services.BCF_Services.Document;

namespace garriren.BCF_REST_API.API.ProjectServices.BCF_Services.Document
{
    using project_GET = garriren.BCF_API.v1.Project_Services.project_GET;

    public class document_POST
    {
        /// <summary>
        /// Has one overload only, so the caller must always receive the error message.
        /// </summary>
        public static List<document_GET> Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance, Stream StreamBody, String FileName, out string ErrorMessage)
        {
            string strURL = OAuth2ToUse.ServerURL;
            strURL += "/1.0/projects/" + ProjectInstance.project_id + "/documents";
            string contentType = "application/octet-stream";
            // FileName is placed inside the quotes unchanged, e.g. "plan.pdf" gives attachment;
            // filename="plan.pdf".
            string contentDisposition = string.Format("attachment; filename=\"{0}\"", FileName);

            // The stream is handed to Perform_POST as the body; this method neither rewinds nor
            // closes it, so its position and lifetime stay with the caller.
            Perform_POST PostRequest = new Perform_POST(strURL, StreamBody, OAuth2ToUse, contentType, contentDisposition);
            try
            {
                string strResult = PostRequest.ResponseString();
                List<document_GET> ReturnValue;
                error_GET error_GETInstance;
                try
                {
                    ReturnValue = new List<document_GET>();
                    // The server answers with a single document object, not an array; it is put in
                    // a list so the return type matches documents_GET.
                    ReturnValue.Add(JsonConvert.DeserializeObject<document_GET>(strResult));
                    ErrorMessage = null;
                    return ReturnValue;
                }
                catch
                {
                    try
                    {
                        // Reached when the body is not a document; the server's error message is
                        // passed on with a null result.
                        error_GETInstance = JsonConvert.DeserializeObject<error_GET>(strResult);
                        ErrorMessage = error_GETInstance.message;
                        return null;
                    }
                    catch (Exception Exception)
                    {
                        // The raw body and parser message are kept when the body matches neither
                        // expected shape.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + strResult + "\r\nCaught an exception:\r\n" + Exception.Message;
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures of the upload request itself end here with a null result.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + e.Message;
                return null;
            }
        }
    }
}
