/*
 * Constants shared across the program: XML element names, data file paths under xmlData.DataPath,
 * grid column names that MySortClass matches to choose a sort field, image keys and script
 * delimiters.
 */
namespace MelvaZo
{
    /// <summary>
    /// The static path fields are built once, when DefineClass is first used, so a later change to
    /// xmlData.DataPath does not reach them.
    /// </summary>
    class DefineClass
    {
        /// <summary>网格列集</summary>
        public const string xml_Grid_ColsSet = "GridColsSet";
        /// <summary> 过滤器标签 </summary>
        public const string xml_Filters = "filters";
        /// <summary> 路径收藏标签 </summary>
        public const string xml_PathFavorites = "PathFavorites";

        /// <summary> 历史记录文件(重命名历史记录）最多允许多1少记录 </summary>
        public const int HistroyReCord_Max = 20;

        /// <summary>"<%"  脚本开始</summary>
        public const string ScriptStartTxt = "<%";
        /// <summary> "%>"脚本结束 </summary>
        public const string ScriptEndTxt = "%>";
        /// <summary>
        /// These two fields are writable shared state holding the last replace and add texts
        /// between uses, not constants.
        /// </summary>
        public static string ReplaceTxt_LastReplTxt = "";
        public static string ReplaceTxt_LastAddTxt = "";
        /// <summary>
        /// The settings, rename history and command files all sit in the same data folder, built by
        /// joining DataPath with a file name.
        /// </summary>
        public static string xml_SetFileName = xmlData.DataPath + "set.xml";
        public static string xml_ReNameHistroyFileName = xmlData.DataPath + "ReNameHistroy.xml";
        public static string xml_CommandFileName = xmlData.DataPath + "Command.xml";
        public static string xml_CmdFileName = xmlData.DataPath + "cmdData.xml";
        public static string xml_CmdFavoritesFileName = xmlData.DataPath + "cmdFavorites.xml";
        /// <summary>{序号} </summary>
        public const string Field_xh = "{序号}";

        /// <summary>
        /// fileTag.xml and fileTag.dat are separate files in the same folder, one XML and one
        /// binary.
        /// </summary>
        public static string xml_FileTypeFileName = xmlData.DataPath + "fileType.xml";
        public static string xml_FileTagFileName = xmlData.DataPath + "fileTag.xml";
        public static string FileTagBinFileName = xmlData.DataPath + "fileTag.dat";
        public static string xml_StyleFileName = xmlData.DataPath + "Style.xml";
        /// <summary>FileFolder 文件夹打开时的图标</summary>
        public const string Image_FileFolder = "FileFolder";
        /// <summary>CurrentFileFolder 当前文件夹图标 </summary>
        public const string Image_CurrentFileFolder = "FileFolder";
        /// <summary>disk_fix 磁盘</summary>
        public const string Image_disk_fix = "disk_fix";
        /// <summary> disk_USB USB盘 </summary>
        public const string Image_disk_USB = "disk_USB";
        /// <summary> 我的电脑 </summary>
        public const string Image_MyFolder = "MyFolder";

        /// <summary>OldFileName 旧文件名(不含后缀)  </summary>
        public const string TbField_OldFileName = "Col_OldFileName";
        /// <summary>Ico 图标</summary>
        public const string TbField_Ico = "Col_Ico";
        /// <summary>Kind 文件类型</summary>
        public const string TbField_Type = "Col_Type";
        /// <summary>FullPath 文件全路径</summary>
        public const string TbField_FullPath = "Col_FullPath";
        /// <summary>Path 不包含文件名的路径</summary>
        public const string TbField_Path = "Col_Path";
        /// <summary>ModiDate 修改日期 </summary>
        public const string TbField_modiDate = "Col_ModiDate";
        /// <summary>CreationDate 创建时间 </summary>
        public const string TbField_CreationDate = "Col_CreationDate";
        /// <summary>LastAccessDate 最后访问日期</summary>
        public const string TbField_LastAccessDate = "Col_LastAccessDate";
        /// <summary>FileSize 文件大小</summary>
        public const string TbField_FileSize = "Col_FileSize";
        /// <summary>NewFileName新文件名</summary>
        public const string TbField_NewFileName = "Col_NewFileName";
        /// <summary>ID 文件ID</summary>
        public const string TbField_Id = "Col_Id";
        /// <summary>Ext 后缀</summary>
        public const string TbField_Ext = "Col_Ext";
        /// <summary>
        /// The tag and attribute columns have no summary but follow the same "Col_" naming as the
        /// other column names.
        /// </summary>
        public const string TbField_Tag = "Col_Tag";
        public const string TbField_FileAttributes = "Col_FileAttributes";
        /// <summary>
        /// Unlike the other column values, this one has no "Col_" prefix.
        /// </summary>
        public const string TbField_dir = "文件夹";

        /// <summary> 名称中存储重命名时间 </summary>
        public const string Histroy_ReNameDate = "ReNameDate_Col";
    }
}
