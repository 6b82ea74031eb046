/*
 * Holds the channel-level fields of an RSS feed after Main converts the XML to JSON with Json.NET
 * and deserializes it here. Each public property name matches a child element name of channel, so
 * Json.NET binds it without attributes.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace ConsoleApplication2
{
    partial class Program
    {
        public class Channel
        {
            private string _title;
            private string _link;
            private string _description;
            private string _language;
            private string _lastBuildDate;
            private string _pubDate;
            private string _ttl;
            private List<Channel_Item> _items;
            public string title
            {
                get { return _title; }
                set { _title = value; }
            }
            public string link
            {
                get { return _link; }
                set { _link = value; }
            }
            public string description
            {
                get { return _description; }
                set { _description = value; }
            }
            public string language
            {
                get { return _language; }
                set { _language = value; }
            }
            public string lastBuildDate
            {
                get { return _lastBuildDate; }
                set { _lastBuildDate = value; }
            }
            public string pubDate
            {
                get { return _pubDate; }
                set { _pubDate = value; }
            }
            public string ttl
            {
                get { return _ttl; }
                set { _ttl = value; }
            }
            /// <summary>
            /// The feed repeats an element named item, and Json.NET turns repeated elements into a
            /// JSON array. This attribute maps that key to the list, and Main makes sure the array
            /// form is produced.
            /// </summary>
            [JsonProperty("item")]
            public List<Channel_Item> items
            {
                get { return _items; }
                set { _items = value; }
            }
        }
    }
}
