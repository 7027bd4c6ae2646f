/*
 * Deletes one comment of a topic through an authenticated HTTP DELETE and reports the outcome only
 * through an error message string. The URL is built from the server address, project id, topic
 * guid and comment guid. The response body is read first as a comment and then as an error object.
 * A failure of the request itself becomes a message rather than an exception.
 */
using System;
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

    public class comment_DELETE
    {
        /// <summary>
        /// Passes everything to the full overload and discards the error message, so a caller of
        /// this form cannot tell whether the delete worked.
        /// </summary>
        public static void Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicInstance, comment_GET CommentToDelete)
        {
            string strErrMsg;
            Get(OAuth2ToUse, ProjectInstance, TopicInstance, CommentToDelete, out strErrMsg);
        }

        public static void Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicInstance, comment_GET CommentToDelete, out string ErrorMessage)
        {
            string strURL = OAuth2ToUse.ServerURL;
            // The pieces are joined as they stand, e.g. ServerURL "{server}", project "p1", topic
            // "t1" and comment "c1" give "{server}/1.0/projects/p1/topics/t1/comments/c1".
            strURL += "/1.0/projects/" + ProjectInstance.project_id + "/topics/" + TopicInstance.guid + "/comments/" + CommentToDelete.guid;

            // The request is built before the try, so an exception thrown while constructing it
            // reaches the caller instead of becoming an ErrorMessage.
            Perform_DELETE DelRequest = new Perform_DELETE(strURL, OAuth2ToUse);
            try
            {
                string strResult = DelRequest.ResponseString();
                try
                {
                    // A body that parses as a comment counts as success; the parsed object is not
                    // kept, and only the null ErrorMessage tells the caller it worked.
                    comment_GET comment_GETInstance = comment_GET.CreateFromJSON(strResult);
                    ErrorMessage = null;
                    return;
                }
                catch
                {
                    try
                    {
                        // The bare catch above takes any parse failure of the comment, and the
                        // body is then read as a server error object whose message is passed on.
                        error_GET error_GETInstance = JsonConvert.DeserializeObject<error_GET>(strResult);
                        ErrorMessage = error_GETInstance.message;
                        return;
                    }
                    catch (Exception Exception)
                    {
                        // When the body is neither a comment nor an error object, the raw body and
                        // the parser's message are both put in ErrorMessage so the caller can see
                        // what came back.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + strResult + "\r\nCaught an exception:\r\n" + Exception.Message;
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from ResponseString, such as a network failure, ends here with its
                // message prefixed.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + e.Message;
            }
        }
    }
}
