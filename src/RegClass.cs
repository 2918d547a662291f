/*
 * Holds validation regex patterns and a static helper that tests any string against any pattern.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MelvaZo
{
    public class RegClass
    {

       public const string patternDecimal = @"^\d{1,12}$|^\d{1,12}\.\d{1,4}$";
       /// <summary>
       /// Accepts six-digit year-month values such as 202405; months 00 and 13 fail.
       /// </summary>
       public const string patternYyyymm = @"^[1-3]\d{3}0[1-9]$|^[1-3]\d{3}1[0-2]$";
       public const string patternField = @"^\[\w{1,20}\]$";
        /// <summary>
        /// 检测是否符合正则表达式
        /// </summary>
        public static bool regIsMatch(string s, string pattern)
        {
            // A new Regex is built on each call.
            Regex rx = new Regex(pattern);
            return rx.IsMatch(s);
        }

    
    }
}
