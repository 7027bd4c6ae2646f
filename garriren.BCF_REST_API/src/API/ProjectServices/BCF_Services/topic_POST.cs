/*
 * Creates a topic in a project by posting the JSON of a topic_POST model and returns the topic the
 * server creates. The body comes from CreateJSON on the caller's model. The reply is parsed as a
 * topic first, then as an error object. Success returns the topic with a null ErrorMessage; every
 * failure returns null with a message.
 */
using System;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using garriren.BCF_REST_API;
using garriren.BCF_API.v1.Public;
using garriren.BCF_API.v1.Project_Services;
using garriren.BCF_API.v1.Project_Services.BCF_Services;

namespace garriren.BCF_REST_API.API.ProjectServices.BCF_Services
{
    using project_GET = garriren.BCF_API.v1.Project_Services.project_GET;

    public class topic_POST
    {
        /// <summary>
        /// Same call without the error message; only a null return shows failure.
        /// </summary>
        public static topic_GET Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_POST TopicToPost)
        {
            string strErrMsg;
            return Get(OAuth2ToUse, ProjectInstance, TopicToPost, out strErrMsg);
        }

        public static topic_GET Get(OAuth2 OAuth2ToUse, project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_POST TopicToPost, out string ErrorMessage)
        {
            string strURL = OAuth2ToUse.ServerURL;
            // Posting to the topics collection lets the server create the topic and choose its
            // identity.
            strURL += "/1.0/projects/" + ProjectInstance.project_id + "/topics";

            // Serialization and request construction happen before the try, so exceptions there
            // reach the caller directly.
            Perform_POST PostRequest = new Perform_POST(strURL,
                TopicToPost.CreateJSON(),
                OAuth2ToUse);
            try
            {
                string strResult = PostRequest.ResponseString();
                topic_GET topic_GETInstance;
                error_GET error_GETInstance;
                try
                {
                    // The returned topic is parsed from the server's reply, so values set by the
                    // server, such as its guid, are taken from there.
                    topic_GETInstance = topic_GET.CreateFromJSON(strResult);
                    ErrorMessage = null;
                    return topic_GETInstance;
                }
                catch
                {
                    try
                    {
                        // Reached when the reply is not a topic; the server's error message is
                        // passed on.
                        error_GETInstance = JsonConvert.DeserializeObject<error_GET>(strResult);
                        ErrorMessage = error_GETInstance.message;
                        return null;
                    }
                    catch (Exception Exception)
                    {
                        // Neither a topic nor an error object: raw body and parser message are
                        // returned together.
                        ErrorMessage = "Response was not an BCF REST API error message:\r\n" + strResult + "\r\nCaught an exception:\r\n" + Exception.Message;
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures of the HTTP exchange end here with a null result.
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + e.Message;
                return null;
            }
        }
    }
}
