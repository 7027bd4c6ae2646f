/*
 * Holds one viewpoint together with its components and snapshot image bytes. Unlike
 * TopicContainer, none of its properties are lazily created, so each stays null until set.
 */
using garriren.BCF_API.v1.Project_Services.BCF_Services;
using garriren.BCF_API.v1.Project_Services.BCF_Services.Component;
using garriren.BCF_API.v1.Project_Services.BCF_Services.Viewpoint;
using System;
using System.Collections.Generic;

namespace garriren.BCF_REST_API.APIContainer
{
    public class ViewpointContainer
    {
        public viewpoint_GET Viewpoint { get; set; }
        public List<component_GET> Components { get; set; }
        /// <summary>
        /// Raw image bytes; this class does not check or convert their format.
        /// </summary>
        public Byte[] Snapshot { get; set; }
    }
}
