/*
 * Reads an RSS file and strips the rss wrapper. It converts the remaining channel XML to JSON,
 * deserializes that into Channel, then prints the channel fields and each item.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
namespace ConsoleApplication2
{
    partial class Program
    {
        static void Main(string[] args)
        {
            string docstr = File.ReadAllText(".\\cnblogs.xml");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(docstr);
            // Replaces the document with the contents of the rss element so that channel becomes
            // the root. The item path and the root omission below rely on this.
            doc.LoadXml(doc.SelectSingleNode("rss").InnerXml);
            XmlNodeList nodelist = doc.SelectNodes("channel/item");
            // With one item Json.NET would emit an object instead of an array, and the list could
            // not bind to it. Appending an empty item forces an array, and that extra entry
            // deserializes as null.
            if (nodelist.Count == 1)
            {
                XmlElement item = doc.CreateElement("item");
                doc.FirstChild.AppendChild(item);
            }
            // Passing true omits the channel root key, so the top-level JSON properties map
            // straight onto Channel.
            string json = JsonConvert.SerializeXmlNode(doc, Newtonsoft.Json.Formatting.Indented, true);
            var channel = JsonConvert.DeserializeObject<Channel>(json);

            //print
            Console.WriteLine("title:{0}", channel.title);
            Console.WriteLine("link:{0}", channel.link);
            Console.WriteLine("description:{0}", channel.description);
            Console.WriteLine("language:{0}", channel.language);
            Console.WriteLine("lastBuildDate:{0}", channel.lastBuildDate);
            Console.WriteLine("pubDate:{0}", channel.pubDate);
            Console.WriteLine("ttl:{0}", channel.ttl);

            foreach (var item in channel.items ?? new List<Channel_Item>())
            {
                // Skips the empty placeholder item added above for single-item feeds.
                if (item == null) continue;
                Console.WriteLine();
                Console.WriteLine("title:{0}", item.title);
                Console.WriteLine("link:{0}", item.link);
                Console.WriteLine("description:{0}", item.description);
                Console.WriteLine("pubDate:{0}", item.pubDate);
                Console.WriteLine("guid:{0}", item.guid);
                // An item without a description element prints an empty content line.
                Console.WriteLine("content:{0}", item.description?.content);
            }
            Console.ReadKey();
        }
    }
}
