/*
 * Supplies support page addresses as read-only Uri properties, each made by appending a fixed path
 * segment to one base constant.
 */
using System;

namespace RAT1.Models
{
    /// <summary>
    /// Support links. All of them are built from BASE_URL, so changing it moves every link.
    /// </summary>
    public class SupportModel
    {
        /// <summary>
        /// The trailing slash is needed because segments are joined by plain string concatenation;
        /// without it the last directory name and the segment would merge into one path part.
        /// </summary>
        private const string BASE_URL = "http://www.vendor.example/downloads/full/rat-1/";

        //Properties
        public Uri ProgrammingManualSupportUrl
        {
            get
            {
                // Each getter builds a new Uri on every call.
                return new Uri( BASE_URL + "progmanual" );
            }
        }

        public Uri QsgSupportUrl
        {
            get
            {
                return new Uri(BASE_URL + "qsg");
            }
        }

        public Uri SoftwareSupportUrl
        {
            get
            {
                return new Uri(BASE_URL + "software");
            }
        }

        public Uri ProfilesSupportUrl
        {
            get
            {
                return new Uri(BASE_URL + "profiles");
            }
        }

        public Uri KnowledgebaseSupportUrl
        {
            get
            {
                return new Uri(BASE_URL + "knowledgebase");
            }
        }

        public Uri TicketSupportUrl
        {
            get
            {
                return new Uri(BASE_URL + "ticket");
            }
        }

        public Uri ContactSupportUrl
        {
            get
            {
                // The Uri constructor throws UriFormatException for an invalid absolute URI, so a
                // bad edit here fails when a property is read.
                return new Uri(BASE_URL + "contact");
            }
        }
    }
}
