using garriren.BCF_API.v1.Public;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;

namespace garriren.BCF_REST_API.API.ProjectServices.BCF_Services.Viewpoint
{
    /// <summary>
    /// Gets the snapshot for a viewpoint. Returns it in binary format. The data can be stored as files etc.
    /// </summary>
    public class snapshot_GET
    {
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Returns a byte[] of the image (png|jpg|bmp) or null if get failed.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ViewpointInstance">The viewpoint object for which to get the snapshot for.</param>
        /// <returns>Returns a byte[] of the image (png|jpg|bmp) or null if get failed.</returns>
        public static byte[] Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET ViewpointInstance)
        {
            // Discards the error text, so a null return is the only sign of failure for callers of
            // this overload.
            string ErrorMessageUseless;
            return Get(OAuth2ToUse, ViewpointInstance, out ErrorMessageUseless);
        }
        /// <summary>
        /// The Get methods perform the actual HTTP request and converts the contents back into .NET objects.
        /// If all the given information is correct and the network connection is ok, then all you should need to do is call the Get method and use the return object.
        /// Returns a byte[] of the image (png|jpg|bmp) or null if get failed.
        /// </summary>
        /// <param name="OAuth2ToUse">The OAuth2 information to use.</param>
        /// <param name="ViewpointInstance">The viewpoint object for which to get the snapshot for.</param>
        /// <param name="ErrorMessage">If something fails while performing the HTTP request this parameter will contain the error message why it could not be done.</param>
        /// <returns>Returns a byte[] of the image (png|jpg|bmp) or null if get failed.</returns>
        public static byte[] Get(REST.OAuth2 OAuth2ToUse, garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint.viewpoint_GET ViewpointInstance, out string ErrorMessage)
        {
            // The URL is taken as given from the viewpoint and not built from the server URL. A
            // viewpoint without a snapshot reference throws here, outside the try, and reaches the
            // caller.
            string URLToCall = ViewpointInstance.snapshot.reference;

            Perform_GET HTTPGET;
            string HTTPResponse;
            HTTPGET = new Perform_GET(URLToCall, OAuth2ToUse);

            try
            {
                System.IO.MemoryStream SnapShotImageAsMemoryStream = HTTPGET.ResponseStream(out HTTPResponse);

                try
                {
                    error_GET ErrorMessageConverted;

                    // Any exception while copying the stream into an array lands in the catch
                    // below. That catch rereads the response as text and expects a server error
                    // object.
                    try
                    {
                        ErrorMessage = null;
                        return SnapShotImageAsMemoryStream.ToArray();
                    }
                    catch
                    {
                        ErrorMessageConverted = JsonConvert.DeserializeObject<error_GET> (HTTPGET.ResponseString());
                        ErrorMessage = ErrorMessageConverted.message;
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Reached when the response text cannot be read or parsed as an error object.
                    // Unlike the other services, the raw response is not included here.
                    ErrorMessage = "Response was not an BCF REST API error message:\r\nCaught an exception:\r\n" + ex.Message;
                    return null;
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
