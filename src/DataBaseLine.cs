using System.Text.RegularExpressions;

namespace LogAnalyseur
{
    /// <summary>
    /// One pattern line of a group. The pattern is a regular expression that is searched anywhere
    /// in the text, not anchored, and ignores case.
    /// </summary>
    class DataBaseLine
    {
        /// <summary>
        /// The pattern, built once when the line is created.
        /// </summary>
        Regex pattern;

        public DataBaseLine(string line)
        {
            pattern = new Regex(line, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Tells whether the pattern is found anywhere in the text.
        /// </summary>
        public bool Match(string text)
        {
            return pattern.IsMatch(text);
        }
    }
}
