/*
 * Tests XMLHelperBate on throwaway XML files. Each test writes a file to the temp folder and runs
 * adds, reads or edits on it. It then reloads the file with XDocument to check what was actually
 * saved, and deletes the file in finally. The XmlFiles collection keeps these from running
 * alongside the window tests.
 */
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using XMLHelper;
using Xunit;

namespace SimpleDBToolVersionUp.Tests
{
    [Collection("XmlFiles")]
    public class XMLHelperTests
    {
        static string WriteTemp(string xml)
        {
            // A random file name keeps tests from sharing or overwriting each other's files.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(path, xml);
            return path;
        }

        static NameValueCollection Attrs(params string[] kv)
        {
            var c = new NameValueCollection();
            // Takes alternating key and value pairs; an odd count throws on the last key, and a
            // repeated key keeps its last value.
            for (int i = 0; i < kv.Length; i += 2) c[kv[i]] = kv[i + 1];
            return c;
        }

        [Fact]
        public void AddedNodesAreSavedReadBackAndCountedByGetMaxId()
        {
            string path = WriteTemp("<root><articleroot><articleinfo id=\"3\">a</articleinfo></articleroot></root>");
            try
            {
                var x = new XMLHelperBate(path);
                // The only existing id is 3.
                Assert.Equal(3, x.GetMaxId());
                x.AddNodeAttribute("articleroot", "articleinfo", "b", Attrs("id", "7", "name", "n7"));
                x.AddNodeAttribute("articleroot", "articleinfo", "c", Attrs("id", "5"));
                x.AddNode("root", "note", "hello");
                // The result is 7, the largest of 3, 7 and 5, not the last one added.
                Assert.Equal(7, x.GetMaxId());
                Assert.Equal("hello", x.GetValue("", "note"));
                Assert.Equal("a", x.GetValue("articleroot", "articleinfo"));

                // AddNode saved the whole document, the attribute nodes included.
                var saved = XDocument.Load(path).Descendants("articleinfo").ToList();
                Assert.Equal(new[] { "a", "b", "c" }, saved.Select(e => e.Value));
                Assert.Equal("n7", (string)saved[1].Attribute("name"));
                // A fresh instance reads the saved file and must see the same maximum.
                Assert.Equal(7, new XMLHelperBate(path).GetMaxId());
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void EditsChangeTheMatchingNodeAndAreSaved()
        {
            string path = WriteTemp("<root><ServiceIp id=\"1\">old</ServiceIp><ServiceIp id=\"2\">keep</ServiceIp></root>");
            try
            {
                var x = new XMLHelperBate(path);
                // Matches by text, so the second node gains UserName.
                Assert.True(x.EditNode("root", "ServiceIp", "keep", Attrs("UserName", "sa")));
                // Matches the node whose id is 1, replaces its text and adds PassWord without
                // touching UserName.
                Assert.True(x.EditNodeAttribute("root", "ServiceIp", "new", Attrs("id", "1", "PassWord", "p")));
                Assert.True(x.EditNodeAttribute("root", "ServiceIp", "two", Attrs("id", "2")));
                // An element name that does not exist returns false.
                Assert.False(x.EditNodeAttribute("root", "missing", "v", Attrs("id", "1")));

                var saved = XDocument.Load(path).Root.Elements("ServiceIp").ToList();
                Assert.Equal("new", saved[0].Value);
                Assert.Equal("p", (string)saved[0].Attribute("PassWord"));
                Assert.Null(saved[0].Attribute("UserName"));
                Assert.Equal("two", saved[1].Value);
                Assert.Equal("sa", (string)saved[1].Attribute("UserName"));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void EditNodeInAListFindsANestedNodeBehindTextNodes()
        {
            string path = WriteTemp("<root><note>text</note><group><item>old</item></group><item>other</item></root>");
            try
            {
                var x = new XMLHelperBate(path);
                // The first item is nested inside group after a text-only sibling, and only it
                // should change, leaving "other".
                Assert.True(x.EditNode(x.SelectNodes("root"), "root", "item", "new"));
                // The reload below expects XMLClose to have written the edit to disk.
                x.XMLClose();

                var items = XDocument.Load(path).Descendants("item").ToList();
                Assert.Equal(new[] { "new", "other" }, items.Select(e => e.Value));
            }
            finally { File.Delete(path); }
        }
    }
}
