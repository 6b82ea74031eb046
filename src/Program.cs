using Newtonsoft.Json;
using System;
using System.IO;
using System.Xml;
namespace ConsoleApplication2
{
    partial class Program
    {
        static void Main(string[] args)
        {
            string docstr = System.IO.File.ReadAllText(".\\cnblogs.xml");
            XmlDocument doc = new XmlDocument();
            // The file must be well-formed XML; a parse error or a missing file throws here and
            // ends the program.
            doc.LoadXml(docstr);
            var node = doc.SelectSingleNode("rss");
            string innerxml = node.InnerXml;
            // Reloading the rss element's inner XML makes channel the document root, so the JSON
            // below starts at the channel fields.
            doc.LoadXml(innerxml);
            XmlNodeList nodelist = doc.SelectNodes("channel/item");
            // With a single item the converter would emit an object rather than an array;
            // appending an empty item forces an array, which prints as a null entry and is
            // skipped.
            if (nodelist.Count == 1)
            {
                XmlElement item = doc.CreateElement("item");
                doc.FirstChild.AppendChild(item);
            }
            // Omitting the root object lets the JSON map directly onto Channel instead of a
            // wrapper with a channel property.
            string json = JsonConvert.SerializeXmlNode(doc, Newtonsoft.Json.Formatting.Indented, true);
            var obj = JsonConvert.DeserializeObject<Channel>(json);

            //print
            Console.WriteLine("title:{0}", obj.title);
            Console.WriteLine("link:{0}", obj.link);
            Console.WriteLine("description:{0}", obj.description);
            Console.WriteLine("language:{0}", obj.language);
            Console.WriteLine("lastBuildDate:{0}", obj.lastBuildDate);
            Console.WriteLine("pubDate:{0}", obj.pubDate);
            Console.WriteLine("ttl:{0}", obj.ttl);

            foreach (var iitem in obj.items ?? new System.Collections.Generic.List<Channel_Item>())
            {
                // Skips the empty placeholder item added above when the feed had exactly one
                // entry.
                if (iitem == null) continue;
                Console.WriteLine();
                Console.WriteLine("title:{0}", iitem.title);
                Console.WriteLine("link:{0}", iitem.link);
                Console.WriteLine("description:{0}", iitem.description);
                Console.WriteLine("pubDate:{0}", iitem.pubDate);
                Console.WriteLine("guid:{0}", iitem.guid);
                // An item without a description element prints an empty content line.
                Console.WriteLine("content:{0}", iitem.description?.content);
            }
            Console.ReadKey();
        }
    }
}
