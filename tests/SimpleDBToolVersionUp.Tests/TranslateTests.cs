// Translation through Comm.Google against the stand-in web server (stubs/WebStandIn), which must
// be running beforehand and reached via http_proxy; expected words come from its words.tsv.
// Google calls HttpUtility, so each test body runs in its own AppDomain (see OwnDomain).
using System.Linq;
using Comm;
using Xunit;

namespace SimpleDBToolVersionUp.Tests
{
    public class TranslateTests
    {
        [Fact]
        public void ZHCNToENTranslatesWordByWordAndPassesUnknownWordsThrough()
        {
            OwnDomain.Run(ZHCNToEN);
        }

        static void ZHCNToEN()
        {
            var list = new Google().ZHCNToEN("你好 数据库表 苹果");

            Assert.Equal("hello database table 苹果", list[0].Name);
            Assert.Equal(3, list.Count);
            Assert.StartsWith("感叹词,hello", list[1].Value);
            Assert.StartsWith("名词,database", list[2].Value);
            Assert.Contains("table", list[2].Value.Split(','));
            Assert.DoesNotContain(list.Skip(1), item => item.Value.Contains("苹果"));
        }

        [Fact]
        public void ENToZHCNTranslatesWordByWordAndPassesUnknownWordsThrough()
        {
            OwnDomain.Run(ENToZHCN);
        }

        static void ENToZHCN()
        {
            var list = new Google().ENToZHCN("hello user name xyzzy");

            Assert.Equal("你好 用户 名称 xyzzy", list[0].Name);
            Assert.Equal(3, list.Count);
            Assert.StartsWith("感叹词,你好", list[1].Value);
            Assert.StartsWith("名词,用户", list[2].Value);
            Assert.Contains("名称", list[2].Value.Split(','));
            Assert.DoesNotContain(list.Skip(1), item => item.Value.Contains("xyzzy"));

            // 含有 "en" 字母的词不会截断结果
            var green = new Google().ENToZHCN("hello green");
            Assert.Equal("你好 green", green[0].Name);
            Assert.Equal(2, green.Count);
            Assert.StartsWith("感叹词,你好", green[1].Value);
        }
    }
}
