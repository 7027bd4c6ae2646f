using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace garriren.BCF_REST_API.REST
{
    public static class RequestUtilities
    {
        /// <summary>
        /// Copies the body of the failed response into ErrorInformationStream and tells whether it
        /// is JSON, as a BCF server's error message is. A failure without a response gives false.
        /// </summary>
        public static bool ExtractJSONErrorFromWebException(WebException CaughtException, out MemoryStream ErrorInformationStream)
        {
            ErrorInformationStream = new MemoryStream();
            if (CaughtException.Response == null)
            {
                return false;
            }

            using (Stream ResponseReader = CaughtException.Response.GetResponseStream())
            {
                ResponseReader.CopyTo(ErrorInformationStream);
            }

            try
            {
                JToken.Parse(Encoding.UTF8.GetString(ErrorInformationStream.ToArray()));
                return true;
            }
            catch (JsonException)
            {
                return false;
            }
        }
    }
}
