namespace garriren.BCF_REST_API.REST
{
    /// <summary>
    /// Sends Perform_PATCH's request, a body taken from a string, byte array or stream with the same
    /// authentication, caching and single-retry rules, with the POST method.
    /// </summary>
    public class Perform_POST : Perform_PATCH
    {
        public Perform_POST(string GivenURL, object GivenPOSTBody)
            : this(GivenURL, GivenPOSTBody, null, null, null)
        {
        }

        public Perform_POST(string GivenURL, object GivenPOSTBody, object GivenAuthenticationInformation)
            : this(GivenURL, GivenPOSTBody, GivenAuthenticationInformation, null, null)
        {
        }

        public Perform_POST(string GivenURL, object GivenPOSTBody, object GivenAuthenticationInformation, string ContentTypeHeader, string ContentDispositionHeader)
            : base(GivenURL, GivenPOSTBody, GivenAuthenticationInformation, ContentTypeHeader, ContentDispositionHeader)
        {
            _HTTPMethod = "POST";
        }
    }
}
