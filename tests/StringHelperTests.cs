/*
 * Checks FormatPhone and the mark helpers with small worked inputs.
 */
using Xunit;

namespace Obsalin.Tests
{
    public class StringHelperTests
    {
        [Fact]
        public void FormatPhoneAndMarksFollowTheirRules()
        {
            // "+84 912-345-678" has eleven digits; the nine x's take the last nine after the
            // literal 0.
            Assert.Equal("0912345678", StringHelper.FormatPhone("+84 912-345-678", "0xxxxxxxxx", ""));
            Assert.Equal("(91) 234", StringHelper.FormatPhone("91234", "(xx) xxx", null));
            Assert.Equal("", StringHelper.FormatPhone("12345678", "0xxxxxxxxx", ""));
            Assert.Equal("0912345678", StringHelper.FormatPhone("912345678", "0xxxxxxxxx", "08,09"));
            // 0712345678 starts with neither 08 nor 09, so the filter gives "".
            Assert.Equal("", StringHelper.FormatPhone("712345678", "0xxxxxxxxx", "08,09"));

            // The end mark is searched only after the first "[", so the later "]" is ignored.
            Assert.Equal("b", StringHelper.GetBetween("a[b]c]", "[", "]"));
            Assert.Equal("", StringHelper.GetBetween("a[b", "[", "]"));
            Assert.Equal("", StringHelper.GetBetween("a]b", "[", "]"));
            Assert.Equal(" x:y", "k: x:y".GetAfter(":"));
            Assert.Equal("", "kxy".GetAfter(":"));
            Assert.Equal("k", "k: x:y".GetBefore(":"));
            Assert.Equal("", "kxy".GetBefore(":"));
        }
    }
}
