using System.Text.RegularExpressions;

namespace TweeeetBot
{
    /// <summary>
    /// Counts a text as Twitter counts a tweet against its limit of 280.
    /// </summary>
    public class Twitter_Text_Parser
    {
        //URLは長さに関係なく23
        private static readonly Regex Url = new Regex(@"https?://[!-~]+");

        //文字数を数える
        public int count_text(string text)
        {
            int count = 0;
            string rest = Url.Replace(text, m => { count += 23; return ""; });
            for (int i = 0; i < rest.Length; i++)
            {
                int c = rest[i];
                // A surrogate pair is one code point, and always outside the ranges that weigh 1.
                if (char.IsSurrogatePair(rest, i))
                {
                    c = char.ConvertToUtf32(rest, i);
                    i++;
                }
                // Latin and other scripts up to U+10FF, and some punctuation, weigh 1; the rest,
                // such as Japanese, weigh 2.
                bool light = c <= 0x10FF || (0x2000 <= c && c <= 0x200D) || (0x2010 <= c && c <= 0x201F) || (0x2032 <= c && c <= 0x2037);
                count += light ? 1 : 2;
            }
            return count;
        }
    }
}
