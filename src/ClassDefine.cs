/*
 * Small data holders: CodeTitleType pairs a code with a title and column type, myColorClass wraps
 * one Color, and NamePathClass holds a name, a path and a number, as stored in
 * GlobalClass.FavoritesLst.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelvaZo
{
    class CodeTitleType
    {

        public CodeTitleType(string _code, string _title, string _colType)
        {
            Code = _code;
            Title = _title;
            ColType = _colType;
        }

        public string Code { get; set; }

        public string Title { get; set; }
        public string ColType { get; set; }
    }

    public class myColorClass
    {
        public myColorClass(Color _color)
        {
            this.颜色 = _color;
        }
        /// <summary>
        /// The Description attribute gives the text a PropertyGrid shows for this property.
        /// </summary>
        [Description("颜色")]
        public Color 颜色 { get; set; }
    }

    class NamePathClass
    {
        /// <summary>
        /// Arguments come path first, then name, which is the reverse of the property order, so
        /// callers must pass them in that order.
        /// </summary>
        public NamePathClass(string _path, string _name, int _xh)
        {
            Name = _name;
            Path = _path;
            Xh = _xh;
        }
        public string Name { get; set; }

        public string Path { get; set; }

        public int Xh { get; set; }

    }

}
