/*
 * Creates a comment on a topic by posting its JSON to the topic's comments URL and returns the
 * comment the server sends back. The caller's comment_POST model supplies the body through
 * CreateJSON. The response is parsed as a comment first and then as an error object. Every failure
 * path returns null and puts text in ErrorMessage, so success means a non-null result together
 * with a null message.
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

    public class comment_POST
    {
        /// <summary>
        /// Same call with the error message thrown away; a null return is then the only sign of
        /// failure.
        /// </summary>
        public static comment_GET Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.Comment.comment_POST CommentToPost)
        {
            string strErrMsg;
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, CommentToPost, out strErrMsg);
        }

        public static comment_GET Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance, topic_GET TopicInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.Comment.comment_POST CommentToPost, out string ErrorMessage)
        {
            string strURL = OAuth2ToUse.ServerURL;
            // The URL ends at "/comments" with no comment guid, because the server assigns one to
            // the new comment.
            strURL += "/1.0/projects/" + ProjectInstance.project_id + "/topics/" + TopicInstance.guid + "/comments";

            // CreateJSON runs here, before the try, so an exception while serializing the comment
            // or building the request is not turned into an ErrorMessage.
            Perform_POST PostRequest = new Perform_POST(strURL,
                CommentToPost.CreateJSON(),
                OAuth2ToUse);
            try
            {
                string strResult = PostRequest.ResponseString();
                comment_GET comment_GETInstance;
                error_GET error_GETInstance;
                try
                {
                    // On success the parsed comment is returned as the server stored it, which can
                    // differ from the posted model, for example in its guid.
                    comment_GETInstance = comment_GET.CreateFromJSON(strResult);
                    ErrorMessage = null;
                    return comment_GETInstance;
                }
                catch
                {
                    try
                    {
                        // Reached when the body is not a comment; the server's error message
                        // becomes ErrorMessage and no comment is returned.
                        error_GETInstance = JsonConvert.DeserializeObject<error_GET>(strResult);
                        ErrorMessage = error_GETInstance.message;
                        return null;
                    }
                    catch (Exception Exception)
                    {
                        // Neither shape matched, so the raw body and the parser's exception text
                        // are kept together for diagnosis.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + strResult + "\r\nCaught an exception:\r\n" + Exception.Message;
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures of the HTTP exchange itself end here, also with a null result.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + e.Message;
                return null;
            }
        }
    }
}
