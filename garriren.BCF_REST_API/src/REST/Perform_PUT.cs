namespace garriren.BCF_REST_API.REST
{
    /// <summary>
    /// Perform_PATCH already sends its body with the PUT method; this gives it the name and the
    /// argument forms that the PUT services call.
    /// </summary>
    public class Perform_PUT : Perform_PATCH
    {
        public Perform_PUT(string GivenURL, object GivenPUTBody, object GivenAuthenticationInformation)
            : base(GivenURL, GivenPUTBody, GivenAuthenticationInformation, null, null)
        {
        }

        public Perform_PUT(string GivenURL, object GivenPUTBody, object GivenAuthenticationInformation, string ContentTypeHeader)
            : base(GivenURL, GivenPUTBody, GivenAuthenticationInformation, ContentTypeHeader, null)
        {
        }
    }
}
