/*
 * Checks that CommFunctions.GetServiceIPs turns each ServiceIp element of ServerIp.xml into one
 * entry, and that an unknown Dbversion makes it throw. ServicesIP, UserName, PassWord and
 * Dbversion come from the element's attributes, and DateTimeId comes from the element's text. Each
 * test writes the file through WithServerIp, which puts the file back to an empty root afterwards,
 * so one test's entries never reach another test.
 */
using System;
using System.IO;
using Comm;
using Entity.Enum;
using Xunit;

namespace SimpleDBToolVersionUp.Tests
{
    /// <summary>
    /// Tests in the same xunit collection never run in parallel, so the tests that share this
    /// collection name cannot overwrite each other's XML file while a test is running.
    /// </summary>
    [Collection("XmlFiles")]
    public class CommFunctionsTests
    {
        // The exact path GetServiceIPs reads. Under xunit's AppDomain on Mono the base lacks the
        // trailing separator, so this is ".../bin/Debug/net48ServerIp.xml", not beside the assembly.
        static readonly string ServerIp = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ServerIp.xml";

        /// <summary>
        /// The finally step resets the file even when an assertion fails, so whatever reads the
        /// file next sees an empty root rather than this test's entries.
        /// </summary>
        static void WithServerIp(string xml, Action test)
        {
            File.WriteAllText(ServerIp, xml);
            try { test(); }
            finally { File.WriteAllText(ServerIp, "<root />"); }
        }

        [Fact]
        public void GetServiceIPsReadsEveryEntry()
        {
            WithServerIp("<root>"
                + "<ServiceIp ServicesIP=\"10.0.0.1\" UserName=\"sa\" PassWord=\"p1\" Dbversion=\"SqlServer\">20190101</ServiceIp>"
                + "<ServiceIp ServicesIP=\"db2\" UserName=\"scott\" PassWord=\"p2\" Dbversion=\"oracle\">20190102</ServiceIp>"
                + "</root>", () =>
            {
                var list = CommFunctions.GetServiceIPs();
                Assert.Equal(2, list.Count);
                Assert.Equal(new object[] { "10.0.0.1", "sa", "p1", DBVersion.SqlServer, "SqlServer", "20190101" },
                    new object[] { list[0].ServicesIP, list[0].UserName, list[0].PassWord, list[0].DBVersionInfo, list[0].DBVer, list[0].DateTimeId });
                // The second entry's Dbversion is the lowercase "oracle", yet it must still map to
                // DBVersion.Oracle, so the match is case-insensitive. The first entry shows that
                // DBVer keeps the attribute text exactly as written.
                Assert.Equal(new object[] { "db2", "scott", "p2", DBVersion.Oracle, "20190102" },
                    new object[] { list[1].ServicesIP, list[1].UserName, list[1].PassWord, list[1].DBVersionInfo, list[1].DateTimeId });
            });
        }

        [Fact]
        public void GetServiceIPsThrowsOnUnknownDbversion()
        {
            WithServerIp("<root><ServiceIp ServicesIP=\"h\" UserName=\"u\" PassWord=\"p\" Dbversion=\"Sybase\">1</ServiceIp></root>",
                () => Assert.Throws<ArgumentException>(() => CommFunctions.GetServiceIPs()));
        }
    }
}
