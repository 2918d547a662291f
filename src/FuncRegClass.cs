/*
 * Holds regex patterns for field, function, script and sequence tokens, returns every match of a
 * pattern in a text, and turns a wildcard file filter into a regex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MelvaZo
{
    class FuncRegClass
    {


        public const string patternField = @"\[\w{1,20}\]";//[字段名称]

        public const string patternFunction = @"[A-Za-z]{3,}\(";//函数必须由3位字母以上组成

        public const string patternScript = @"<%[^%^>]{1,100}%>";//<%7+8%>|<%now%>

        public const string patternXh = @"{xh,\d{1,6},\d{1}}";//序号{xh,1,4}

        public static List<string> GetScriptTxts(string input, string thePattern)
        {
            List<string> ls = new List<string>();
            // Matches come back in input order; no match gives an empty list, not null.
            MatchCollection mc = Regex.Matches(input, thePattern);
            foreach (Match m in mc)
            {
                ls.Add(m.Value);
            }
            return ls;
        }
        public static string GetRegexFilter(string filter)
        {

            // Backslashes are removed first so the escapes added next are not stripped; every
            // regex character but the two wildcards then stands for itself.
            filter = filter.Replace(@"\", "");
            filter = Regex.Escape(filter).Replace(@"\*", "*").Replace(@"\?", "?");
            filter = filter.Replace("*", ".*");
            if (filter.Contains("?"))
            {
                if (filter.StartsWith("?"))
                {
                    filter = "^" + filter;
                }
                if (filter.EndsWith("?"))
                {
                    filter = filter + "$";
                }
                // Example: "*.t?t" becomes ".*\.t.{1}t" with no anchors, so it can match anywhere
                // in a name; "a?" first gains "$" and becomes "a.{1}$".
                filter = filter.Replace("?", ".{1}");
            }
            return filter;
        }





    }
}
