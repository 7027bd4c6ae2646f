// Stand-in for the maker's BCF API data classes (see BCFObject.cs): project services.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace garriren.BCF_API.v1.Project_Services
{
    public class project_GET : BCFObject<project_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string project_id { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string name { get; set; }
    }

    public class project_PUT : BCFObject<project_PUT>
    {
        [JsonProperty(Required = Required.Always)]
        public string name { get; set; }
    }

    public class project_POST : BCFObject<project_POST>
    {
        [JsonProperty(Required = Required.Always)]
        public string name { get; set; }
    }

    public class extensions_GET : BCFObject<extensions_GET>
    {
        public List<string> topic_type { get; set; }
        public List<string> topic_status { get; set; }
        public List<string> topic_label { get; set; }
        public List<string> snippet_type { get; set; }
        public List<string> priority { get; set; }
        public List<string> user_id_type { get; set; }
    }

    public class extensions_PUT : BCFObject<extensions_PUT>
    {
        public List<string> topic_type { get; set; }
        public List<string> topic_status { get; set; }
        public List<string> topic_label { get; set; }
        public List<string> snippet_type { get; set; }
        public List<string> priority { get; set; }
        public List<string> user_id_type { get; set; }
    }
}

namespace garriren.BCF_API.v1.Project_Services.BCF_Services
{
    public class topic_GET : BCFObject<topic_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string guid { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string title { get; set; }

        [JsonProperty(Required = Required.Always)]
        public DateTime creation_date { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string creation_author { get; set; }
    }

    public class topic_POST : BCFObject<topic_POST>
    {
        [JsonProperty(Required = Required.Always)]
        public string title { get; set; }
    }
}

namespace garriren.BCF_API.v1.Project_Services.BCF_Services.Comment
{
    public class comment_GET : BCFObject<comment_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string guid { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string status { get; set; }

        [JsonProperty(Required = Required.Always)]
        public DateTime date { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string author { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string comment { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string topic_guid { get; set; }
    }

    public class comment_POST : BCFObject<comment_POST>
    {
        [JsonProperty(Required = Required.Always)]
        public string status { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string comment { get; set; }
    }
}

namespace garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint
{
    public class viewpoint_GET : BCFObject<viewpoint_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string guid { get; set; }

        public snapshot snapshot { get; set; }
    }

    public class snapshot
    {
        public string snapshot_type { get; set; }

        public string reference { get; set; }
    }

    public class viewpoint_POST : BCFObject<viewpoint_POST>
    {
    }
}

namespace garriren.BCF_API.v1.Project_Services.BCF_Services.Component
{
    public class component_GET : BCFObject<component_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string ifc_guid { get; set; }
    }
}

namespace garriren.BCF_API.v1.Project_Services.BCF_Services.Related_Topic
{
    public class related_topic_GET : BCFObject<related_topic_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string related_topic_guid { get; set; }
    }
}

namespace garriren.BCF_API.v1.Project_Services.BCF_Services.Document_Reference
{
    public class document_reference_GET : BCFObject<document_reference_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string guid { get; set; }
    }
}

namespace garriren.BCF_API.v1.Project_Services.BCF_Services.Document
{
    public class document_GET : BCFObject<document_GET>
    {
        [JsonProperty(Required = Required.Always)]
        public string guid { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string filename { get; set; }
    }
}
