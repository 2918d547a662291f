using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MftDataRead;
namespace MelvaZo
{
    /// <summary>
    /// Process-wide state shared by all forms, with no locking.
    /// </summary>
    static class GlobalClass
    {
        /// <summary>
        /// 主Xml文件
        /// </summary>
        public static xmlData MainXml;
        /// <summary>
        /// 存储路径（最近访问的文件夹与命令）
        /// </summary>
        public static List<string> PathLst = new List<string>();
        /// <summary>
        /// 存储收藏夹的数据
        /// </summary>
        public static List<NamePathClass> FavoritesLst = new List<NamePathClass>();
        /// <summary>
        /// Flag for stopping MFT reading; it is checked and cleared elsewhere.
        /// </summary>
        public static bool mft_StopYn = false;
        //打印类
        public static System.Drawing.Printing.PrintDocument Print_pd = null;
        /// <summary>
        /// 打印时的百分比
        /// </summary>
        public static float Print_SizeBl = 1;
        /// <summary>
        /// 当前文件夹
        /// </summary>
        public static string Main_Current_DirPath = "";
        /// <summary>
        /// Drive letter of the volume whose MFT is loaded in Main_Mft.
        /// </summary>
        public static string Main_CurrentDriveLetter = "";
        /// <summary>
        /// mft文件
        /// </summary>
        public static mftClass Main_Mft = new mftClass();

        /// <summary> 查找的文件内容 </summary>
        public static string FindContentStr = "";

        /// <summary> MFT标签文件 </summary>
        public static Dictionary<long, FileDateTimeTagStruct> MainTagMftIdDicts = new Dictionary<long, FileDateTimeTagStruct>();
        /// <summary>
        /// 标签名称 与Id对应字典
        /// </summary>
        public static Dictionary<Int16, string> MainTagNameDicts = new Dictionary<Int16, string>();

    }
}
