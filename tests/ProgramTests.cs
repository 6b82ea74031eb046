/*
 * Tests the console program end to end. Each test loads the sample RSS feed, edits its item nodes
 * as needed, and hands it to Run. Run saves the feed as cnblogs.xml in a fresh temporary folder,
 * runs the program's entry point there and returns what it printed. Run changes process-wide state
 * (the current folder and Console.Out), puts both back in a finally block, and then deletes the
 * folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Xunit;
namespace ConsoleApplication2.Tests
{
    /// <summary>
    /// Runs the program's own entry point in a temporary folder; the tests set the current folder
    /// and Console.Out, so they stay in one class and never run at once.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Resolved against the test assembly's base folder, so the sample must be copied to the
        /// build output.
        /// </summary>
        private static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cnblogs.xml");

        private static string Run(XmlDocument feed)
        {
            // A random name keeps each run's folder apart from any other run's.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            feed.Save(Path.Combine(folder, "cnblogs.xml"));
            string before = Directory.GetCurrentDirectory();
            TextWriter stdout = Console.Out;
            var output = new StringWriter();
            try
            {
                // The program is expected to find cnblogs.xml relative to the current folder, so
                // the switch must happen before the invoke.
                Directory.SetCurrentDirectory(folder);
                Console.SetOut(output);
                // Passing one empty string array matches a Main that takes string[]; a
                // parameterless Main would make Invoke throw a parameter count mismatch.
                Assembly.Load("ConsoleApplication2").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restoring both first means a program that throws still leaves the console and
                // current folder as they were, and the folder is no longer current when it is
                // deleted.
                Console.SetOut(stdout);
                Directory.SetCurrentDirectory(before);
                Directory.Delete(folder, true);
            }
            return output.ToString();
        }

        private static XmlDocument LoadSample()
        {
            var feed = new XmlDocument();
            feed.Load(Sample);
            return feed;
        }

        [Fact]
        public void PrintsChannelAndEveryItemOfTheSampleFeed()
        {
            string printed = Run(LoadSample());

            string nl = Environment.NewLine;
            // Channel fields come first, one name:value per line, in this order.
            Assert.StartsWith("title:Sample Blog" + nl + "link:http://blog.example.com/" + nl
                + "description:A made-up feed for trying the printer" + nl + "language:en-us" + nl
                + "lastBuildDate:Sat, 12 Dec 2026 08:00:00 GMT" + nl + "pubDate:Sat, 12 Dec 2026 08:00:00 GMT" + nl
                + "ttl:60" + nl, printed);
            Assert.Contains(nl + "title:First post" + nl + "link:http://blog.example.com/1.html" + nl, printed);
            Assert.Contains("pubDate:Fri, 11 Dec 2026 09:30:00 GMT" + nl + "guid:http://blog.example.com/1.html" + nl
                + "content:<p>Hello from the <b>first</b> post.</p>" + nl, printed);
            Assert.Contains(nl + "title:Second post" + nl + "link:http://blog.example.com/2.html" + nl, printed);
            Assert.Contains("pubDate:Sat, 12 Dec 2026 07:45:00 GMT" + nl + "guid:http://blog.example.com/2.html" + nl
                + "content:<p>The second post & more.</p>" + nl, printed);
        }

        [Fact]
        public void FeedWithOneItemPrintsThatItemOnceAndSkipsThePlaceholder()
        {
            XmlDocument feed = LoadSample();
            // Index 1 is the second item, so only "First post" remains.
            XmlNode second = feed.SelectNodes("rss/channel/item")[1];
            second.ParentNode.RemoveChild(second);

            string printed = Run(feed);

            Assert.DoesNotContain("Second post", printed);
            // Splitting on "title:" gives one more piece than there are matches: the channel title
            // plus one item title split into 3 pieces, so the count is 2.
            Assert.Equal(2, printed.Split(new[] { "title:" }, StringSplitOptions.None).Length - 1);
            Assert.EndsWith("content:<p>Hello from the <b>first</b> post.</p>" + Environment.NewLine, printed);
        }

        [Fact]
        public void FeedWithoutItemsOrWithoutAnItemDescriptionStillPrints()
        {
            XmlDocument empty = LoadSample();
            foreach (XmlNode item in empty.SelectNodes("rss/channel/item"))
            {
                item.ParentNode.RemoveChild(item);
            }
            // With no items, nothing follows the channel's ttl line.
            Assert.EndsWith("ttl:60" + Environment.NewLine, Run(empty));

            XmlDocument bare = LoadSample();
            XmlNode description = bare.SelectSingleNode("rss/channel/item/description");
            description.ParentNode.RemoveChild(description);
            string printed = Run(bare);
            // A missing item description still prints the content label, with an empty value.
            Assert.Contains("guid:http://blog.example.com/1.html" + Environment.NewLine + "content:" + Environment.NewLine, printed);
            // Only the first item lost its description, so the second item's content is unchanged.
            Assert.Contains("content:<p>The second post & more.</p>", printed);
        }
    }
}
