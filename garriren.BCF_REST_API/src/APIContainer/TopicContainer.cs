/*
 * Holds one topic together with its related topics, referenced documents, comments and viewpoints.
 * Each list property creates an empty list the first time it is read while its field is null.
 * Callers can therefore add items without checking for null, and setting a list to null just leads
 * to a fresh empty list on the next read.
 */
using garriren.BCF_API.v1.Project_Services.BCF_Services;
using garriren.BCF_API.v1.Project_Services.BCF_Services.Comment;
using garriren.BCF_API.v1.Project_Services.BCF_Services.Document_Reference;
using garriren.BCF_API.v1.Project_Services.BCF_Services.Related_Topic;
using System.Collections.Generic;

namespace garriren.BCF_REST_API.APIContainer
{
    public class TopicContainer
    {
        /// <summary>
        /// The backing fields start as null and are filled only by the getters or setters below.
        /// </summary>
        private List<related_topic_GET> _RelatedTopics;
        private List<document_reference_GET> _ReferencedDocuments;
        private List<comment_GET> _Comments;
        private List<ViewpointContainer> _Viewpoints;

        /// <summary>
        /// Topic has no lazy default and stays null until it is set.
        /// </summary>
        public topic_GET Topic { get; set; }
        public List<related_topic_GET> RelatedTopics
        {
            get
            {
                // Lazy creation: the same list instance is then returned on each later read, so
                // items added to it stay in the container.
                if (_RelatedTopics == null)
                    _RelatedTopics = new List<related_topic_GET>();
                return _RelatedTopics;
            }
            set { _RelatedTopics = value; }
        }
        public List<document_reference_GET> ReferencedDocuments
        {
            get
            {
                if (_ReferencedDocuments == null)
                    _ReferencedDocuments = new List<document_reference_GET>();
                return _ReferencedDocuments;
            }
            set { _ReferencedDocuments = value; }
        }
        public List<comment_GET> Comments
        {
            get
            {
                if (_Comments == null)
                    _Comments = new List<comment_GET>();
                return _Comments;
            }
            // An assigned list is kept by reference, so later changes to the caller's list show up
            // here too.
            set { _Comments = value; }
        }
        /// <summary>
        /// Each viewpoint has its own container, which keeps its components and snapshot with it.
        /// </summary>
        public List<ViewpointContainer> Viewpoints
        {
            get
            {
                if (_Viewpoints == null)
                    _Viewpoints = new List<ViewpointContainer>();
                return _Viewpoints;
            }
            set { _Viewpoints = value; }
        }

    }
}
