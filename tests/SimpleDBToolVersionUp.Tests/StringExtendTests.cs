/*
 * Pins down the exact SQL text that the Comm string extensions produce. FillColumn writes one
 * column definition of a CREATE TABLE, and FillDesc writes the call that stores a column
 * description. FilterSpecailCharacter cleans forbidden characters and keywords out of a string,
 * and IsFilterSpecailChar detects them. Spacing is checked character for character, so any change
 * to the templates breaks these tests. Every FillColumn and FillDesc call is made on an empty
 * string.
 */
using System.Data;
using Comm;
using Entity;
using Xunit;

namespace SimpleDBToolVersionUp.Tests
{
    public class StringExtendTests
    {
        /// <summary>
        /// TableName is fixed at T1, which appears both in the default constraint's name and in the
        /// description call.
        /// </summary>
        static Column Col(string name, SqlDbType type, string length, string isNull) =>
            new Column { ColumnsName = name, ColomnsType = type, TypeLength = length, IsNull = isNull, TableName = "T1" };

        [Fact]
        public void FillColumnWritesNullabilityAndLength()
        {
            // The length appears in parentheses only when it is set, and it is left out for Int
            // even when it is "4". IsNull "F" and null both give NOT NULL, while "T" gives NULL.
            Assert.Equal("[Name] [NVarChar]  (50)   NOT NULL ,", "".FillColumn(Col("Name", SqlDbType.NVarChar, "50", "F")));
            Assert.Equal("[Name] [NVarChar]   NOT NULL ,", "".FillColumn(Col("Name", SqlDbType.NVarChar, "", null)));
            Assert.Equal("[Age] [Int]   NULL ,", "".FillColumn(Col("Age", SqlDbType.Int, "4", "T")));
        }

        [Fact]
        public void FillColumnWritesQuotedDefaultConstraint()
        {
            Column c = Col("Name", SqlDbType.NVarChar, "50", "T");
            c.DefaultValue = "O'Brien";
            // The constraint is named DF_<table>_<column> and its single quote is doubled. This
            // form ends with "), " rather than " ,".
            Assert.Equal("[Name] [NVarChar]  (50)   NULL CONSTRAINT [DF_T1_Name]  DEFAULT ('O''Brien'), ", "".FillColumn(c));
        }

        [Fact]
        public void FillColumnWritesIdentityOnlyForInt()
        {
            Column id = Col("Id", SqlDbType.Int, "4", "F");
            id.IsIDENTITY = true;
            Assert.Equal("[Id] [Int]  IDENTITY(1,1)   NOT NULL ,", "".FillColumn(id));
            Column text = Col("Code", SqlDbType.NVarChar, "10", "F");
            text.IsIDENTITY = true;
            // IsIDENTITY is ignored when the column is not Int.
            Assert.DoesNotContain("IDENTITY", "".FillColumn(text));
        }

        [Fact]
        public void FillColumnWritesChineseCollationWhenFlagged()
        {
            Column c = Col("Name", SqlDbType.NVarChar, "50", "F");
            c.IsChinese = true;
            Assert.Equal("[Name] [NVarChar]  (50)   COLLATE Chinese_PRC_CI_AS  NOT NULL ,", "".FillColumn(c));
        }

        [Fact]
        public void FillDescQuotesTheDescription()
        {
            Column c = Col("C", SqlDbType.Int, "4", "F");
            c.Destion = "it's";
            // The quote in the description is doubled inside the N'' literal, and a null
            // description gives an empty literal.
            Assert.Equal("  EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'it''s' ,@level0type=N'SCHEMA', "
                + "@level0name=N'dbo', @level1type=N'TABLE', @level1name=N'T1', @level2type=N'COLUMN', @level2name=N'C' ", "".FillDesc(c));
            c.Destion = null;
            Assert.Contains("@value=N'' ,", "".FillDesc(c));
        }

        [Fact]
        public void FilterSpecailCharacterReplacesOrDropsForbiddenText()
        {
            // Each comma, apostrophe, double quote, percent sign, semicolon and hyphen becomes its
            // full-width form, and the & is dropped.
            Assert.Equal("a，b‘c“d％e－－f；gh", "a,b'c\"d%e--f;g&h".FilterSpecailCharacter());
            // SELECT and the Drop inside tDrop are both removed whatever their case, and then the
            // surrounding spaces and the newline are trimmed.
            Assert.Equal("* from t", " SELECT * from tDrop\n ".FilterSpecailCharacter());
            // A space followed by < is removed as a pair, but a < between letters stays.
            Assert.Equal("ab a<b", "a <b a<b".FilterSpecailCharacter());
            // A null input gives an empty string instead of throwing.
            Assert.Equal("", ((object)null).FilterSpecailCharacter());
        }

        [Fact]
        public void IsFilterSpecailCharFindsForbiddenText()
        {
            Assert.True("a,b".IsFilterSpecailChar());
            Assert.True("x; drop t".IsFilterSpecailChar());
            Assert.True("a <b".IsFilterSpecailChar());
            Assert.True("select 1".IsFilterSpecailChar());
            Assert.True("SELECT 1".IsFilterSpecailChar());
            // A < with no space before it and ordinary words are not flagged, and null is reported
            // as holding nothing forbidden.
            Assert.False("a<b plain".IsFilterSpecailChar());
            Assert.False(((string)null).IsFilterSpecailChar());
        }
    }
}
