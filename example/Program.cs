/*
 * Fills thirteen DataBaseWrap groups through FillDataBase.FillDB, then writes each line of the
 * UTF-8 log file named by the only argument to standard output, with the names of the groups whose
 * Match accepts it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LogAnalyseur
{
    /// <summary>
    /// Example: fills the pattern groups, then prints each line of a log file followed by the
    /// names of the groups it matches.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // Exit code 1 means wrong usage; 0 is returned only after the whole file is printed.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: LogAnalyseur.Example <log file>");
                return 1;
            }

            // These labels must follow the FillDB parameter order, since names[i] is printed for
            // groups[i].
            string[] names = { "hacked", "nofile", "unknown", "malwareGEN", "malwareFILE", "useless"
                             , "suspicious", "suspiciousFILE", "security", "securityFILE"
                             , "whitelist", "whitelistFILE", "all" };
            DataBaseWrap[] groups = new DataBaseWrap[names.Length];
            for (int i = 0; i < groups.Length; i++)
            {
                groups[i] = new DataBaseWrap();
            }
            FillDataBase.FillDB(groups[0], groups[1], groups[2], groups[3], groups[4], groups[5]
                              , groups[6], groups[7], groups[8], groups[9], groups[10], groups[11]
                              , groups[12]);

            foreach (string line in File.ReadAllLines(args[0], Encoding.UTF8))
            {
                List<string> matched = new List<string>();
                for (int i = 0; i < groups.Length; i++)
                {
                    if (groups[i].Match(line))
                    {
                        matched.Add(names[i]);
                    }
                }
                // A line with no match is printed unchanged; otherwise a tab follows, then the
                // names in array order, such as "malwareGEN whitelist".
                Console.WriteLine(matched.Count == 0 ? line : line + "\t" + string.Join(" ", matched));
            }
            return 0;
        }
    }
}
