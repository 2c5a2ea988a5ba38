/*
 * Pins the weighted tweet length and the byte-order-mark and Shift_JIS guesses that Form1 makes on
 * template files, reaching the private Shift_JIS check through reflection.
 */
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;

namespace TweeeetBot.Tests
{
    // The rules that the jobs rest on: the tweet count and the template file's encoding guess.
    public class RuleTests
    {
        [Fact]
        public void CountWeighsCodePointsAndUrls()
        {
            var parser = new Twitter_Text_Parser();
            Assert.Equal(5, parser.count_text("abcdé"));
            Assert.Equal(4, parser.count_text("あい"));
            // These are the edge code points of the weight-one ranges: U+10FF, U+2010 and U+2037
            // count 1, and U+2038, just past them, counts 2.
            Assert.Equal(1 + 1 + 1 + 2, parser.count_text("\u10FF\u2010\u2037\u2038"));
            Assert.Equal(2, parser.count_text("😀"));
            // Each URL counts 23 whatever its length, giving 23 + space + 23 + 2 for the trailing
            // あ, which stays outside the second URL.
            Assert.Equal(23 + 1 + 23 + 2, parser.count_text("https://example.com/a/very/long/path/that/is/longer/than/23 http://x.jpあ"));
        }

        [Fact]
        public void BomDecidesTheEncodingAtItsEdges()
        {
            Assert.Null(Form1.DetectEncodingFromBOM(new byte[] { 0xFF }));
            Assert.Equal(new UnicodeEncoding(false, true), Form1.DetectEncodingFromBOM(new byte[] { 0xFF, 0xFE }));
            Assert.Equal(new UnicodeEncoding(false, true), Form1.DetectEncodingFromBOM(new byte[] { 0xFF, 0xFE, 0x41, 0x00 }));
            // FF FE 00 00 must win as UTF-32 little-endian over the UTF-16 mark it begins with, so
            // the four-byte check has to come first.
            Assert.Equal(new UTF32Encoding(false, true), Form1.DetectEncodingFromBOM(new byte[] { 0xFF, 0xFE, 0x00, 0x00 }));
            Assert.Equal(new UTF32Encoding(true, true), Form1.DetectEncodingFromBOM(new byte[] { 0x00, 0x00, 0xFE, 0xFF }));
            Assert.Equal(new UTF8Encoding(true, true), Form1.DetectEncodingFromBOM(new byte[] { 0xEF, 0xBB, 0xBF }));
            Assert.Null(Form1.DetectEncodingFromBOM(new byte[] { 0x41, 0x42, 0x43, 0x44 }));
        }

        [Fact]
        public void ShiftJisNeedsMoreThanSevenPercentPairs()
        {
            MethodInfo isShiftJis = typeof(Form1).GetMethod("isShiftJis", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var form = new Form1())
            {
                // Builds n two-byte pairs padded with zeros to 1000 bytes: 71 pairs is 7.1% and
                // passes, while 70 is exactly 7% and fails.
                byte[] Pairs(int pairs) => Enumerable.Repeat(new byte[] { 0x82, 0xA0 }, pairs).SelectMany(b => b).Concat(new byte[1000 - 2 * pairs]).ToArray();
                Assert.True((bool)isShiftJis.Invoke(form, new object[] { Pairs(71) }));
                Assert.False((bool)isShiftJis.Invoke(form, new object[] { Pairs(70) }));
                Assert.False((bool)isShiftJis.Invoke(form, new object[] { new byte[0] }));
            }
        }
    }
}
