using garriren.BCF_API.v1.Project_Services;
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
    /// Sets the snapshot for a viewpoint. If the server already has a snapshot then it is removed before adding the new snapshot.
    /// Returns Server Error JSON formatted as described for other endpoints, only on error (so nothing is returned on success).
    /// </summary>
    public class snapshot_PUT
    {
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Set the viewpoint snapshot returns no data if nothing failes.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectInstance">The project in which the topic is located.</param>
        /// <param name="TopicInstance">The topic's GUID for which to get the comments.</param>
        /// <param name="ViewpointInstance">The viewpoint to set the snapshot for.</param>
        /// <param name="ImageAsBinary">The image bytes that should be used as the snapshot (png|jpg|bmp).</param>
        /// <param name="ImageType">The type of the image is 'png', 'jpg' or 'bmp'.</param>
        public static void Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_GET TopicInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET ViewpointInstance, byte[] ImageAsBinary, string ImageType)
        {
            // Discards the error text, so callers of this overload get no signal of success or
            // failure.
            string ErrorMessageUseless;
            Get(OAuth2ToUse, ProjectInstance, TopicInstance, ViewpointInstance, ImageAsBinary, ImageType, out ErrorMessageUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Set the viewpoint snapshot returns no data if nothing failes.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ProjectInstance">The project in which the topic is located.</param>
        /// <param name="TopicInstance">The topic's GUID for which to get the comments.</param>
        /// <param name="ViewpointInstance">The viewpoint to set the snapshot for.</param>
        /// <param name="ImageAsBinary">The image bytes that should be used as the snapshot (png|jpg|bmp).</param>
        /// <param name="ImageType">The type of the image is 'png', 'jpg' or 'bmp'.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        public static void Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.project_GET ProjectInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.topic_GET TopicInstance, garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET ViewpointInstance, byte[] ImageAsBinary, string ImageType, out string ErrorMessage)
        {
            // The URL is built before the checks below, so a null project, topic or viewpoint
            // throws to the caller instead of filling ErrorMessage.
            string URLToCall = OAuth2ToUse.ServerURL + "/1.0/projects/" + ProjectInstance.project_id + "/topics/" + TopicInstance.guid + "/viewpoints/" + ViewpointInstance.guid + "/snapshot";

            Perform_PUT HTTPPUT;
            // The comparison ignores case. A null ImageType throws here, outside the try, so the
            // caller sees the exception.
            if (ImageType.ToUpperInvariant() != "PNG" && ImageType.ToUpperInvariant() != "JPG" && ImageType.ToUpperInvariant() != "BMP")
            {
                ErrorMessage = "Invalid image type given, only png, jpg and bmp supported.";
                return;
            }
            // The content type keeps the caller's spelling: "Jpg" is sent as "image/Jpg" and "png"
            // as "image/png".
            HTTPPUT = new Perform_PUT(URLToCall, ImageAsBinary, OAuth2ToUse, "image/" + ImageType);

            try
            {
                string HTTPPUTResponseString = HTTPPUT.ResponseString();

                // A successful upload returns an empty body, so blank or whitespace-only text
                // means success and ErrorMessage is null.
                if (string.IsNullOrWhiteSpace(HTTPPUTResponseString))
                {
                    ErrorMessage = null;
                    return;
                }

                // Any other text is treated as a failure and read as a server error object. If it
                // is not one, the raw text goes into the message.
                try
                {
                    error_GET ErrorJSON = JsonConvert.DeserializeObject<error_GET>(HTTPPUTResponseString);
                    ErrorMessage = ErrorJSON.message;
                    return;
                }
                catch (Exception ex)
                {
                    ErrorMessage = "Response was not an BCF REST API error message:\r\n" + HTTPPUTResponseString + "\r\nCaught an exception:\r\n" + ex.Message;
                    return;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = "Unknown error while trying to perform the HTTP request: " + ex.Message;
                return;
            }
        }
    }
}
