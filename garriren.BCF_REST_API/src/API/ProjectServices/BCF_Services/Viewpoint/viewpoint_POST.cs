using garriren.BCF_API.v1.Project_Services.BCF_Services;
using garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint;
using garriren.BCF_API.v1.Public;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace garriren.BCF_REST_API.API.ProjectServices.BCF_Services.Viewpoint
{
    /// <summary>
    /// Creates a new viewpoint for topic.
    /// </summary>
    public class viewpoint_POST
    {
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectInstance">The instance of the project in which the topic is located.</param>
        /// <param name="TopicInstance">The instance of the topic for which to get the comments.</param>
        /// <param name="ViewpointToPost">The instance of the viewpoint to create.</param>
        /// <returns>Returns a viewpoint instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_GET TopicInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_POST ViewpointToPost)
        {
            // Discards the error text, so a null return is the only sign of failure here.
            string ErrorMessageUseless;
            return Get(OAuth2ToUse, ProjectInstance, TopicInstance, ViewpointToPost, out ErrorMessageUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectInstance">The instance of the project in which the topic is located.</param>
        /// <param name="TopicInstance">The instance of the topic for which to get the comments.</param>
        /// <param name="ViewpointToPost">The instance of the viewpoint to create.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns a viewpoint instance converted to .NET objects or null on failure.</returns>
        public static garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_GET TopicInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_POST ViewpointToPost, out string ErrorMessage)
        {
            // The URL is built outside the try, so a null OAuth2ToUse, ProjectInstance or
            // TopicInstance throws to the caller.
            string URLToCall = OAuth2ToUse.ServerURL + "/1.0/projects/" + ProjectInstance.project_id + "/topics/" + TopicInstance.guid + "/viewpoints";

            Perform_POST HTTPPOST;
            // CreateJSON also runs before the try, so a null ViewpointToPost or a serialization
            // failure reaches the caller unhandled.
            HTTPPOST = new Perform_POST(URLToCall, ViewpointToPost.CreateJSON(), OAuth2ToUse);
            
            try
            {
                string HTTPPOSTResponseString = HTTPPOST.ResponseString();
                garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET ViewpointConverted;
                error_GET ErrorMessageConverted;

                try
                {
                    // The reply is read as the created viewpoint. Any exception from
                    // CreateFromJSON, including one caused by an error body, sends the text to the
                    // error parsing below.
                    ViewpointConverted = garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET.CreateFromJSON(HTTPPOSTResponseString);
                    ErrorMessage = null;
                    return ViewpointConverted;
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
                        // Used when the reply is neither a viewpoint nor an API error object. The
                        // raw text is kept so the response can still be inspected.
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
}
