/*
 * Deletes a topic through an authenticated HTTP DELETE and reports the result only through
 * ErrorMessage. An empty or whitespace response body counts as success and sets ErrorMessage to
 * string.Empty. Any other body is read as a server error object, and request failures are caught
 * and turned into a message.
 */
using System;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using garriren.BCF_REST_API;
using garriren.BCF_API.v1.Public;
using garriren.BCF_API.v1.Project_Services;
using garriren.BCF_API.v1.Project_Services.BCF_Services;
using garriren.BCF_API.v1.Project_Services.BCF_Services.Comment;

namespace garriren.BCF_REST_API.API.ProjectServices.BCF_Services
{
    using project_GET = garriren.BCF_API.v1.Project_Services.project_GET;

    public class topic_DELETE
    {
        /// <summary>
        /// Drops the error message, so the caller gets no sign of success or failure.
        /// </summary>
        public static void Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicToDelete)
        {
            string strErrMsg;
            Get(OAuth2ToUse, ProjectInstance, TopicToDelete, out strErrMsg);
        }

        public static void Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicToDelete, out string ErrorMessage)
        {
            string strURL = OAuth2ToUse.ServerURL;
            // The URL ends with the topic guid, e.g. project "p1" and topic "t1" give
            // "{server}/1.0/projects/p1/topics/t1".
            strURL += "/1.0/projects/" + ProjectInstance.project_id + "/topics/" + TopicToDelete.guid;

            Perform_DELETE DelRequest = new Perform_DELETE(strURL, OAuth2ToUse);
            try
            {
                string strResult = DelRequest.ResponseString();
                // Unlike comment_DELETE, success here means an empty body, not a parsed object.
                if (string.IsNullOrWhiteSpace(strResult))
                {
                    // Success yields an empty string here, not null, so a caller checking for null
                    // alone would read this as an error; string.IsNullOrEmpty covers both.
                    ErrorMessage = string.Empty;
                }
                else
                {
                    try
                    {
                        // A non-empty body is taken to be an error response; its message is handed
                        // to the caller.
                        error_GET error_GETInstance = JsonConvert.DeserializeObject<error_GET>(strResult);
                        ErrorMessage = error_GETInstance.message;
                        return;
                    }
                    catch (Exception Exception)
                    {
                        // A body that is not an error object is passed on raw, along with the
                        // parser's message.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + strResult + "\r\nCaught an exception:\r\n" + Exception.Message;
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from the HTTP call, including one from ResponseString, ends here.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + e.Message;
            }
        }
    }
}
