/*
 * Models one feed item and its description so Json.NET can fill them from the JSON made from each
 * item element. The description is an object rather than a string because its element carries
 * CDATA, which the conversion emits as a nested key.
 */
using Newtonsoft.Json;
namespace ConsoleApplication2
{
    partial class Program
    {
        public class Channel_Item
        {
            private string _title;
            private string _link;
            private string _author;
            private string _pubDate;
            private string _guid;
            private Item_Description _description;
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
            public string author
            {
                get { return _author; }
                set { _author = value; }
            }
            public string pubDate
            {
                get { return _pubDate; }
                set { _pubDate = value; }
            }
            public string guid
            {
                get { return _guid; }
                set { _guid = value; }
            }
            /// <summary>
            /// Null when the item had no description element, which is why Main reads content
            /// through a null-conditional.
            /// </summary>
            public Item_Description description
            {
                get { return _description; }
                set { _description = value; }
            }
        }
        public class Item_Description
        {
            private string _content;
            /// <summary>
            /// Json.NET uses this key for CDATA content when converting XML, so the text inside the
            /// CDATA section lands here.
            /// </summary>
            [JsonProperty("#cdata-section")]
            public string content
            {
                get { return _content; }
                set { _content = value; }
            }
        }
    }
}
