using System.Collections.Generic;

namespace LogAnalyseur
{
    /// <summary>
    /// One group of pattern lines, filled by FillDataBase.FillDB.
    /// </summary>
    class DataBaseWrap
    {
        /// <summary>
        /// The lines of the group, in the order they were added.
        /// </summary>
        List<DataBaseLine> lines = new List<DataBaseLine>();

        /// <summary>
        /// Appends the given lines after those the group already holds.
        /// </summary>
        public void AddLine(DataBaseLine[] newLines)
        {
            lines.AddRange(newLines);
        }

        /// <summary>
        /// Tells whether the text matches any line of the group.
        /// </summary>
        public bool Match(string text)
        {
            return lines.Exists(line => line.Match(text));
        }
    }
}
