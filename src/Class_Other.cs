/*
 * Defines two small data holders: one pairs a file extension with a file-type label and a
 * selection flag, and the other carries three strings set together through its constructor.
 */
using System;
using System.Windows.Forms;
using MelvaZo;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace MelvaZo
{
    /// <summary>
    /// 扩展名类
    /// </summary>
    public class ExtTypeYnClass
    {
        public String ext;
        public String FileType;
        /// <summary>
        /// Selection flag that the find dialog shows and edits in the grid's check column.
        /// </summary>
        public Boolean Checked;

        public ExtTypeYnClass(string _ext, string _fileType,Boolean _checked) 
        {
            ext = _ext;
            FileType = _fileType;
            Checked = _checked;
        }
    }

    /// <summary>
    /// 类
    /// </summary>
    public class Str_Str_StrClass
    {
        public String str1 { get; set; }
        public String str2 { get; set; }
        public String str3 { get; set; }

            public Str_Str_StrClass(string _str1,string _str2, string _str3) 
            {
                str1 = _str1;
                str2 = _str2;
                str3 = _str3;
                
            }
    }
}
