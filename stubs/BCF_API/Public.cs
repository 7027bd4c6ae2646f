// Stand-in for the maker's BCF API data classes (see BCFObject.cs): public services.
using Newtonsoft.Json;

namespace garriren.BCF_API.v1.Public
{
    public class error_GET : BCFObject<error_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string message { get; set; }
    }
}

namespace garriren.BCF_API.v1.Public.Information_Services
{
    public class version_GET : BCFObject<version_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string version_id { get; set; }
    }
}

namespace garriren.BCF_API.v1.Public.Authentication
{
    public class auth_GET : BCFObject<auth_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string oauth2_auth_url { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string oauth2_token_url { get; set; }

        public string oauth2_dynamic_client_reg_url { get; set; }
    }

    public class dynRegClient_POST : BCFObject<dynRegClient_POST>
    {
        [JsonProperty(Required = Required.Always)]
        public string client_name { get; set; }

        public string client_description { get; set; }

        public string client_url { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string redirect_url { get; set; }
    }

    public class dynRegClient_GET : BCFObject<dynRegClient_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string client_id { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string client_secret { get; set; }
    }

    public class token_GET : BCFObject<token_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string access_token { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string token_type { get; set; }

        [JsonProperty(Required = Required.Always)]
        public int expires_in { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string refresh_token { get; set; }
    }
}
