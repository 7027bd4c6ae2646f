// Stand-in for the maker's BCF API data class library (garriren.BCF_API), which can't be had:
// the resources of BCF REST API v1 with the members garriren.BCF_REST_API calls and the fields the API marks
// required. Required fields are read with Required.Always, so a body that is not the resource
// fails to read; members the class doesn't know are passed over.
using Newtonsoft.Json;

namespace garriren.BCF_API
{
    public abstract class BCFObject<T> where T : BCFObject<T>
    {
        public static T CreateFromJSON(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public string CreateJSON()
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }
    }
}
