/*
 * Adds an XElement extension that reads the text of a possibly missing element, returning null
 * instead of throwing, so Element(...) lookups can be chained safely.
 */
using System.Xml.Linq;

namespace MelvaZo
{
    static class xmlFunction
    {
        /// <summary> 获取元素的值 </summary>
        /// <param name=el>元素</param>
        public static string GetElementValue(this XElement el)
        {
            if (el != null)
            {
                return el.Value;
            }
            else
            {
                return null;
            }
        }
    }
}
