/*
 * Loads four XML files (settings, rename history, command list and grid style) into XElement trees
 * during Init, then reads and rewrites sections of those trees for the UI. The sections are grid
 * column visibility, extension filters, full-text extensions, path favorites, rename history,
 * commands, grid cell style and colour rules. The file-type and tag files are instead loaded from
 * disk on every call. Tag assignments per file are kept in a separate binary file, keyed by a long
 * that packs a drive byte and an MFT id. Several methods share state through GlobalClass lists and
 * dictionaries. Many edits change only the in-memory tree until a Save method writes it, and Init
 * must run before the instance members that use the loaded trees.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace MelvaZo
{
    /// <summary>
    /// Each instance holds its own loaded trees and history maps, so changes made through one
    /// instance reach disk only when that same instance saves them.
    /// </summary>
    class xmlData
    {
        #region 变量
        /// <summary>
        /// Starts as a relative "data" folder; GetMainPath replaces it with a path under the
        /// current directory.
        /// </summary>
        static string _dataPath = "data" + Path.DirectorySeparatorChar;
        XElement SetXml; //设置xml文件
        XElement HistroyXml; //重命名历史记录的文件
        XElement CommandXml; //存放命令列表 的文件
        XElement StyleXml;  //样式设置
        #endregion
        #region 重命名历史记录变量
        /// <summary>
        /// Holds the largest id found in the Dirs list, and a newly seen directory gets this value
        /// plus one; FillDirDict only raises it, so on a fresh instance it starts from 0.
        /// </summary>
        public int MaxHistroyDirId; //重命名历史记录中最大的dir id号
        /// <summary>
        /// Set by SaveRenameHistroy on the first call of a batch and reused by the later calls
        /// while the caller's flag stays true.
        /// </summary>
        XElement CurrentHistroyDateNode; //此次重命名数据 归属的日期节点
        /// <summary>
        /// Filled by Init through FillDirDict and used to reuse an existing id when the same
        /// directory string appears again.
        /// </summary>
        private Dictionary<string, int> DirsDict; //重命名历史记录中 目录id的字典 key：目录名 , value 目录id
        /// <summary>
        /// Filled only by FillDirIdsDict, which Init does not call, so GetRenameInfos needs that
        /// call first to resolve directory names.
        /// </summary>
        private Dictionary<int, string> DirIdsDict;   //重命名历史记录中 目录id的字典 key：目录id, value 目录名
        #endregion

        #region 属性
        /// <summary>
        /// Reflects whatever GetMainPath last stored; before that call it is the relative default.
        /// </summary>
        public static string DataPath { get { return _dataPath; } }
        #endregion

        #region 初始化数据 及 保存数据到string文件 方法
        /// <summary>
        /// Builds the data folder from the process's current directory, so the result depends on
        /// where the program was started from; the trailing separator is added only when missing.
        /// </summary>
        public static void GetMainPath()
        { //获取程序的主目录
            _dataPath = System.Environment.CurrentDirectory;
            // For example, a current directory of "C:\Tools" gives "C:\Tools\data\", while a drive
            // root "C:\" already ends with the separator and gives "C:\data\".
            if (!_dataPath.EndsWith(Path.DirectorySeparatorChar.ToString())) { _dataPath += Path.DirectorySeparatorChar; }
            _dataPath += "data" + Path.DirectorySeparatorChar;
        }
        /// <summary>
        /// Loads the files named in DefineClass in a fixed order. A missing or malformed file makes
        /// XElement.Load throw, which stops the later loads and FillDirDict, and nothing here
        /// catches it.
        /// </summary>
        public void Init()
        {
            SetXml = XElement.Load(DefineClass.xml_SetFileName);
            HistroyXml = XElement.Load(DefineClass.xml_ReNameHistroyFileName);
            CommandXml = XElement.Load(DefineClass.xml_CommandFileName);
            StyleXml = XElement.Load(DefineClass.xml_StyleFileName);
            FillDirDict(); //填充 重命名历史记录中 目录id的字典
        }
        /// <summary>
        /// An error is shown to the user, and false is returned.
        /// </summary>
        public bool SaveXml(XElement xml, string xmlFileName)
        {
            bool YorN = false;
            try
            {
                // XElement.Save replaces the whole file with the serialized tree.
                xml.Save(xmlFileName);
                YorN = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存xml文件时发生错误：" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return YorN;
        }
        public void SaveSetXml()
        { //保存软件设置文件
            // The bool from SaveXml is dropped here, so a failed write shows only through its
            // message box.
            SaveXml(SetXml, DefineClass.xml_SetFileName);
        }

        public void SaveHistroyFile()
        { //保存重命名历史记录 文件
            SaveXml(HistroyXml, DefineClass.xml_ReNameHistroyFileName);
        }
        #endregion

        #region 列表样式数据的 自定义列 设置 方法

        /// <summary>
        /// Empties GridColsSet and writes one col element per grid column, in the grid's current
        /// column order, with the column name as text and its visibility as an attribute. Removing
        /// the old entries first keeps columns no longer in the grid out of the file. The file is
        /// written at once.
        /// </summary>
        public void SaveGridColsSet(exGrid grid1)
        {
            XElement el = SetXml.Element("GridColsSet");
            el.RemoveAll();
            XElement cl;
            foreach (DataGridViewColumn v in grid1.Columns)
            { //循环给列表的 列设置 赋值
                cl = new XElement("col", v.Name);
                cl.SetAttributeValue("Visible", v.Visible);//是否显示
                el.Add(cl);
            }
            SaveSetXml();
        }

        /// <summary>
        /// Applies only visibility, matching each stored col by name. Column order from the file is
        /// not applied. Every listed name must exist in grid1.Columns, and every col needs a
        /// Visible attribute, because the explicit bool cast throws on a missing attribute.
        /// </summary>
        public void GetGridColsSet(exGrid grid1)
        {
            XElement el = SetXml.Element("GridColsSet");
            bool vVisible;
            string vName;
            foreach (XElement e in el.Elements())
            {
                vVisible = (bool)e.Attribute("Visible");
                vName = e.Value;
                grid1.Columns[vName].Visible = vVisible;
            }
        }
        #endregion
        #region 设置过滤 扩展名 方法  存储位置： 设置文件 [ext] 节点
        public string[] GetFilterExts()
        { //返回过滤扩展名数组，没有过滤的话，返回空数组
            XElement el = SetXml.Element("ext");
            string theExts = el.Value;
            // Splitting with RemoveEmptyEntries turns an empty node into an empty array, and
            // "jpg,,png" into {"jpg","png"}; spaces around entries are kept.
            string[] FilterExts = theExts.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            return FilterExts;
        }
        public void SaveFilterExts(string[] extLst)
        {   //保存扩展名 数组，用“,”分开，保存到 设置文件中
            // An empty array is stored as empty text, which GetFilterExts reads back as an empty
            // array. A value that itself contains a comma comes back as several entries.
            string vals = string.Join(",", extLst);
            XElement el = SetXml.Element("ext");
            el.SetValue(vals);
            SaveSetXml();
        }
        #endregion
        #region 全文检索的扩展名  存储位置： 设置文件 [IFilterExt] 节点
        /// <summary>
        /// Returns an empty list when the IFilterExt node is absent. Each v child gives the
        /// extension from e, the type from t and the checked flag from c. The explicit bool cast on
        /// c throws when c is missing or is not XML boolean text such as "true", "false", "1" or
        /// "0".
        /// </summary>
        public List<ExtTypeYnClass> GetIFilterExt()
        {
            List<ExtTypeYnClass> lst = new List<ExtTypeYnClass>();
            XElement el = SetXml.Element("IFilterExt");
            if (el == null) return lst;
            foreach (XElement e in el.Elements())
            {
                lst.Add(new ExtTypeYnClass(e.Element("e").GetElementValue(), e.Element("t").GetElementValue(), (bool)e.Element("c")));
            }
            return lst;
        }
        public void SaveIFilterExt(List<ExtTypeYnClass> extLst)
        {
            XElement el = SetXml.Element("IFilterExt");
            // Creating the node when it is missing lets the first save work on a settings file
            // that never had this section.
            if (el == null) { el = new XElement("IFilterExt"); SetXml.Add(el); }
            el.RemoveAll();
            foreach (ExtTypeYnClass ext in extLst)
            {
                // Checked is written through LINQ to XML as "true" or "false", which the bool cast
                // in GetIFilterExt reads back.
                el.Add(new XElement("v", new XElement("e", ext.ext), new XElement("t", ext.FileType), new XElement("c", ext.Checked)));
            }
            SaveSetXml();
        }
        #endregion
        #region 路径收藏夹设置,添加收藏XML  存储于  data\setData.xml [PathFavorites]节点
        /// <summary>
        /// 添加路径收藏到 xml文件。返回xh if (thePath, Name,) 加入成功。
        /// </summary>
        public int AddPathFavorites(string thePath, string Name)
        {
            int i = 0;
            if (Directory.Exists(thePath))
            {
                XElement el = SetXml.Element("PathFavorites");
                // Both sides are lower-cased, so "C:\A" and "c:\a" count as the same favorite.
                int p = (from e in el.Elements()
                         where e.Element("DirPath").Value.ToLower() == thePath.ToLower()
                         select e).Count();

                if (p == 0)
                {
                    if (el.HasElements)
                    {
                        // Every existing v must carry a numeric xh, or the int cast throws. The
                        // new number is the maximum plus one, so existing numbers 1 and 3 give 4
                        // and gaps are kept.
                        i = (from a in el.Elements() select (int)a.Element("xh")).Max();
                    }
                    else
                    { i = 0; }
                    i++;

                    XElement e0 = new XElement("v",
                        new XElement("DirPath", thePath),
                        new XElement("DirName", Name),
                        new XElement("xh", i)
                        );
                    el.Add(e0);

                    SaveSetXml();
                }
                else
                {
                    MessageBox.Show("已经存在此路径!", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            else
            { //判断目录不存在
                MessageBox.Show("不存在此路径(文件夹)!", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return i;
        }

        /// <summary>
        /// 保存 路径收藏，if 存储成功，返回真
        /// </summary>
        public bool SaveFavorites(string theNewPath, string Name, int index)
        {
            bool vR = false;
            // index refers to GlobalClass.FavoritesLst as built by FillPathFavoritesData and must
            // be in range.
            if (theNewPath == GlobalClass.FavoritesLst[index].Path)
            { //路径没有修改过
                vR = true;
                UpdateFavorName(theNewPath, Name);
            }
            else if (Directory.Exists(theNewPath))
            {//检查文件夹是否存在
                // This duplicate check compares exact strings, unlike the lower-cased check in
                // AddPathFavorites.
                var samePathFavorites = from a in GlobalClass.FavoritesLst where a.Path == theNewPath select a;
                if (samePathFavorites.Count() == 0)
                {//检查需要的路径是否已存
                    vR = true;
                    XElement el = SetXml.Element("PathFavorites");
                    string oldPath = GlobalClass.FavoritesLst[index].Path;
                    // If no XML entry matches the old path, the XML stays unchanged while the list
                    // entry still gets the new path below.
                    XElement e = el.Elements().FirstOrDefault(a => a.Element("DirPath").Value == oldPath); //通过路径查找
                    if (e != null)
                    {
                        e.Element("DirPath").SetValue(theNewPath);
                        e.Element("DirName").SetValue(Name);
                    }
                    GlobalClass.FavoritesLst[index].Path = theNewPath;
                }
            }
            else
            { //判断目录不存在
                MessageBox.Show("此路径不存在!", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The list name is updated only when one of the first two branches succeeded.
            if (vR)
            {
                GlobalClass.FavoritesLst[index].Name = Name;
            }
            return vR;
        }

        public void FillPathFavoritesData()
        {
            XElement el = SetXml.Element("PathFavorites");
            // Sorting by xh makes list positions follow xh order, and the index arguments of
            // SaveFavorites and DeleteFavorites are positions in this list. Equal xh values keep
            // their document order.
            var newel = from element in el.Elements() orderby (int)element.Element("xh") select element;
            GlobalClass.FavoritesLst = new List<NamePathClass>();
            NamePathClass nm;
            foreach (XElement e in newel)
            {
                nm = new NamePathClass(e.Element("DirPath").Value, e.Element("DirName").Value, (int)e.Element("xh"));
                GlobalClass.FavoritesLst.Add(nm);
            }
        }

        /// <summary>
        /// Removes the first XML entry whose path exactly equals the list entry's path, then
        /// removes the list entry itself. The file is not saved here.
        /// </summary>
        public void DeleteFavorites(int index)
        {
            XElement el = SetXml.Element("PathFavorites");
            //通过路径查找
            foreach (XElement e in el.Elements())
            {
                if (e.Element("DirPath").Value == GlobalClass.FavoritesLst[index].Path)
                {
                    e.Remove();
                    // Stopping right after Remove keeps the live Elements() sequence from being
                    // advanced past a node that was just detached.
                    break;
                }
            }
            GlobalClass.FavoritesLst.RemoveAt(index);
        }

        /// <summary>
        /// Changes only the xh of the first exact path match in the XML. The in-memory list and the
        /// file are left as they are.
        /// </summary>
        public void UpdateFavorXh(string thePath, int xh)
        {
            XElement el = SetXml.Element("PathFavorites");
            //通过路径查找
            foreach (XElement e in el.Elements())
            {
                if (e.Element("DirPath").Value == thePath)
                {
                    e.Element("xh").SetValue(xh);
                    break;
                }
            }
        }
        /// <summary>
        /// Updates only the XML name. SaveFavorites calls this for an unchanged path and then sets
        /// the list entry's name itself.
        /// </summary>
        public void UpdateFavorName(string thePath, string Name)
        {
            XElement el = SetXml.Element("PathFavorites");
            //通过路径查找
            foreach (XElement e in el.Elements())
            {
                if (e.Element("DirPath").Value == thePath)
                {
                    e.Element("DirName").SetValue(Name);
                    break;
                }
            }
        }
        #endregion

        #region 重命名历史记录 方法 存储路径 : data\ReNameHistroy.xml

        /// <summary>
        /// Appends one rename record under a node for today's date. The caller passes
        /// HaveSaveDateYn as false on the first call of a batch; the method sets it to true and
        /// caches the date node, so later calls in that batch reuse the cached node. The directory
        /// gets an existing or a new id. Nothing is saved; SaveHistroyFile writes the result.
        /// </summary>
        public void SaveRenameHistroy(MyFileInfoClass fln, string thePath, ref bool HaveSaveDateYn, string theOldName, string theNewName)
        {
            //节点均以 D 开头。
            string histroyDateStr = "D" + DateTime.Now.ToString("yyyy-MM-dd"); //重命名操作 的日期。
            if (!HaveSaveDateYn)
            {  //无 保存当前日期的节点，则设置 CurrentHistroyDateNode
                HaveSaveDateYn = true;
                XElement OldXmlHDates = HistroyXml.Element("histroys");
                CurrentHistroyDateNode = OldXmlHDates.Element(histroyDateStr);
                if (CurrentHistroyDateNode == null)
                {
                    CurrentHistroyDateNode = new XElement(histroyDateStr, "");
                    OldXmlHDates.Add(CurrentHistroyDateNode);
                }
            }

            int ReNameDirId = 0;
            // The key is the exact path string, so the same folder spelled with different letter
            // case gets a second id.
            if (!DirsDict.ContainsKey(thePath))
            {
                MaxHistroyDirId++;
                DirsDict.Add(thePath, MaxHistroyDirId);
                ReNameDirId = MaxHistroyDirId;
                XElement OldDirs = HistroyXml.Element("Dirs");
                XElement DirEl = new XElement("v",
                    new XElement("id", ReNameDirId),
                    new XElement("Name", thePath)
                    );
                // A new directory is recorded in the Dirs list of the tree right away, so it is
                // written along with the record on the next history save.
                OldDirs.Add(DirEl);
            }
            else
            {
                ReNameDirId = DirsDict[thePath];
            }
            XElement NewV;

            // Only the name part is kept; the folder comes from the directory id.
            string oldFNameStr = Path.GetFileName(theOldName); //旧文件名
            string newFNameStr = Path.GetFileName(theNewName); //新文件名
            // A trailing separator marks renamed folders, telling them apart from files in the
            // history.
            if (fln.DirYn)
            {
                NewV = new XElement("v",
                             new XElement("id", ReNameDirId),
                             new XElement("old", oldFNameStr + Path.DirectorySeparatorChar),
                             new XElement("new", newFNameStr + Path.DirectorySeparatorChar)
                             );
            }
            else
            {
                NewV = new XElement("v",
                             new XElement("id", ReNameDirId),
                             new XElement("old", oldFNameStr),
                             new XElement("new", newFNameStr)
                             );
            }
            CurrentHistroyDateNode.Add(NewV);
        }

        public string[] GetRenameHistroyDates()
        {
            XElement xml = HistroyXml.Element("histroys");
            // Removes the D prefix and returns the dates in document order. A child name shorter
            // than eleven characters would make Substring throw, but names written by
            // SaveRenameHistroy always fit.
            string[] dates = xml.Elements().Select(a => a.Name.ToString().Substring(1, 10)).ToArray();
            return dates;
        }
        /// <summary>
        /// An empty dateName collects every date; otherwise dateName is used directly as the
        /// element name. Unlike the values from GetRenameHistroyDates, it must therefore include
        /// the D prefix, because a name starting with a digit is not a valid XName. An unknown date
        /// gives an empty list.
        /// </summary>
        public List<RenameInfo> GetRenameInfos(string dateName)
        {
            List<RenameInfo> infos = new List<RenameInfo>();
            XElement xml = HistroyXml.Element("histroys");

            if (dateName == "")
            {
                foreach (XElement el in xml.Elements())
                {
                    GetRenameData(el, ref infos);
                }
            }
            else
            {
                XElement el = xml.Element(dateName);
                if (el != null)
                { GetRenameData(el, ref infos); }

            }
            return infos;
        }

        /// <summary>
        /// Adds one RenameInfo per record in the date node. Path is filled only when the id is
        /// found in DirIdsDict, so records with an unknown id keep a null Path. DirIdsDict must
        /// already exist, or TryGetValue throws.
        /// </summary>
        private void GetRenameData(XElement data, ref List<RenameInfo> infos)
        {
            RenameInfo inf;
            string thePath;
            int dirId;
            foreach (XElement el in data.Elements())
            {
                inf = new RenameInfo();
                inf.OldFileName = el.Element("old").Value;
                inf.NewFileName = el.Element("new").Value;
                // The date comes from the parent node's name, not from the record itself.
                inf.ReNameDate = data.Name.ToString().Substring(1, 10);
                dirId = Convert.ToInt32(el.Element("id").Value);
                if (DirIdsDict.TryGetValue(dirId, out thePath))
                { inf.Path = thePath; }
                infos.Add(inf);
            }
        }
        /// <summary>
        /// 清空 重命名历史记录数据
        /// </summary>
        public void ClearRenameHistroyData()
        {
            // Both lists and the directory ids kept in memory are cleared together so no entry is
            // left pointing at a removed directory id.
            HistroyXml.Element("histroys").RemoveAll();
            HistroyXml.Element("Dirs").RemoveAll();
            // Ids restart at 1 after this, which is consistent because the Dirs list in the file
            // is emptied too.
            DirsDict.Clear();
            MaxHistroyDirId = 0;
            // Unlike SaveRenameHistroy, this writes the file immediately.
            SaveHistroyFile();
        }
        #endregion

        #region 历史记录查看页 方法
        //从列表框 删除 修改历史记录
        public void DeleteHistroyData(exGrid exGrid1)
        {
            string oldDate = "";
            XElement Xmlhs = HistroyXml.Element("histroys");
            XElement XmlDateEl = null;
            for (int i = exGrid1.RowCount - 1; i >= 0; i--)
            {
                DataGridViewRow dr = exGrid1.Rows[i];
                if (dr.Selected)
                {
                    dr.Selected = false;
                    string dStr = "D" + dr.Cells["ReNameDate_Col"].Value.ToString();
                    // The last looked-up date node is cached. For example, selected rows dated A,
                    // A, B need two lookups.
                    if (dStr != oldDate)
                    {
                        oldDate = dStr;
                        XmlDateEl = Xmlhs.Element(dStr);
                    }
                    if (XmlDateEl != null)
                    {
                        string oldFname = dr.Cells["Col_OldFileName"].Value.ToString();
                        string newFname = dr.Cells["Col_NewFileName"].Value.ToString();
                        // ToList takes a snapshot, so removing records inside the loop does not
                        // disturb the enumeration.
                        foreach (XElement ss in XmlDateEl.Elements().ToList())
                        {
                            if (ss.Element("old").Value == oldFname && ss.Element("new").Value == newFname)
                            {
                                ss.Remove();
                            }
                        }
                    }
                }
            }
            foreach (XElement el in Xmlhs.Elements().ToList())
            {
                // FirstNode is null only when the date node has no child nodes of any kind left.
                if (el.FirstNode == null) { el.Remove(); }
            }
            SaveHistroyFile();
        }
        #endregion
        #region 其他 方法---------------------
        /// <summary>
        /// Builds the directory-to-id map from the Dirs list and raises MaxHistroyDirId to the
        /// largest id. A directory name listed twice makes Dictionary.Add throw, and every entry
        /// needs a numeric id.
        /// </summary>
        private void FillDirDict()
        {
            XElement el = HistroyXml.Element("Dirs");
            DirsDict = new Dictionary<string, int>();
            int i;
            foreach (XElement e in el.Elements())
            {
                i = (int)e.Element("id");
                DirsDict.Add(e.Element("Name").Value, i);
                if (i > MaxHistroyDirId) { MaxHistroyDirId = i; }
            }
        }
        /// <summary>
        /// Builds the reverse id-to-name map from Dirs as it is at the time of the call.
        /// Directories added later by SaveRenameHistroy are missing from it until it is called
        /// again, and a repeated id throws.
        /// </summary>
        public void FillDirIdsDict()
        {
            XElement el = HistroyXml.Element("Dirs");
            DirIdsDict = new Dictionary<int, string>();
            int id;
            foreach (XElement e in el.Elements())
            {
                id = (int)e.Element("id");
                DirIdsDict.Add(id, e.Element("Name").Value);
            }
        }
        #endregion

        #region 常用命令 CommandClass 类 添加 修改 读取间隔时间 命令 xml文件 方法
        public int CommandCount
        {
            get
            {
                XElement tagel = CommandXml.Element("CommandList");
                // Counts the children each time it is read, with no cached value.
                int tagcount = tagel.Elements().Count();
                return tagcount;
            }
        }


        public List<CommandInfo> Command_GetInfos()
        { //获取所常用命令 
            List<CommandInfo> CmdLst = new List<CommandInfo>();
            XElement xml = CommandXml.Element("CommandList");
            int xh;
            CommandInfo cmdinfo;
            foreach (XElement el in xml.Elements())
            {
                xh = 0;
                // An entry without xh gets 0; a non-numeric xh makes Convert.ToInt32 throw
                // FormatException.
                if (el.Element("xh") != null) { xh = Convert.ToInt32(el.Element("xh").Value); }
                cmdinfo = new CommandInfo(el.Element("t").GetElementValue(), el.Element("c").GetElementValue(),
                     el.Element("m").GetElementValue(), xh);
                CmdLst.Add(cmdinfo);
            }
            return CmdLst;
        }

        /// <summary>
        /// Replaces the whole command list with cmdList in list order and writes the file
        /// immediately.
        /// </summary>
        public void SaveCommandXml(List<CommandInfo> cmdList)
        {
            XElement xml = CommandXml.Element("CommandList");
            xml.RemoveAll();
            CommandInfo infos;
            for (int i = 0; i < cmdList.Count; i++)
            {
                infos = cmdList[i];
                xml.Add(new XElement("v",
                          new XElement("t", infos.Title),
                          new XElement("c", infos.Command),
                          new XElement("m", infos.Memo),
                          new XElement("xh", infos.xh)
                    ));
            }
            SaveXml(CommandXml, DefineClass.xml_CommandFileName);
        }
        #endregion

        #region 文件类型 的读写
        public List<NameValueClass> FileType_GetInfos()
        { //获取文件类型
            List<NameValueClass> lst = new List<NameValueClass>();
            // The file is read from disk on every call rather than kept in a field, so the result
            // always follows the file's current content; a load failure is not caught.
            XElement el = XElement.Load(DefineClass.xml_FileTypeFileName);

            XElement tagel = el.Element("Types");
            NameValueClass  info;
            foreach (XElement e in tagel.Elements())
            {
                info = new NameValueClass(e.Element("n").GetElementValue(), e.Element("t").GetElementValue());
                lst.Add(info);
            }

            return lst;
        }
        /// <summary>
        /// Reloads the file so that any content outside Types is kept as it is on disk, replaces
        /// only the Types children, and saves.
        /// </summary>
        public void SaveFileTypeXml(List<NameValueClass> infos)
        {
            XElement el = XElement.Load(DefineClass.xml_FileTypeFileName);

            XElement tagel = el.Element("Types");
            tagel.RemoveAll();
            foreach (NameValueClass info in infos)
            {
                tagel.Add(new XElement("v",
                    new XElement("n", info.Name),
                    new XElement("t", info.DataValue)
                    ));
            }
            SaveXml(el, DefineClass.xml_FileTypeFileName);
        }

        #endregion
        #region 文件 标签 相关方法

        public List<TagInfoClass> FileTag_GetInfos()
        { //获取文件标签文件
            List<TagInfoClass> lst = new List<TagInfoClass>();
            XElement el = XElement.Load(DefineClass.xml_FileTagFileName);

            XElement tagel = el.Element("Tags");
            TagInfoClass info;
            foreach (XElement e in tagel.Elements())
            {
                info = FileTag_ReadChildInfo(e);
                lst.Add(info);
            }

            return lst;
        }
        /// <summary>
        /// 从子集读取标签类
        /// </summary>
        private TagInfoClass FileTag_ReadChildInfo(XElement el)
        {
            short iid=Convert.ToInt16(el.Element("i").Value);
            TagInfoClass Taginfo = new TagInfoClass(el.Element("n").GetElementValue(), 
                el.Element("t").GetElementValue(), iid, new List<TagInfoClass>());
            XElement xml_Childs = el.Element("d");
            if (xml_Childs != null)
            {
                TagInfoClass info;
                foreach (XElement e in xml_Childs.Elements())
                {
                    info = FileTag_ReadChildInfo(e);
                    Taginfo.ChildLst.Add(info);
                }
            }
            return Taginfo;
        }

        /// <summary>
        /// Mirrors FileTag_ReadChildInfo. A tag without children gets no d element, because
        /// FileTag_GetChildElement returns null and XElement ignores null content.
        /// </summary>
        public void FileTag_SaveInfo(List<TagInfoClass> infos)
        {
            XElement el = XElement.Load(DefineClass.xml_FileTagFileName);

            XElement tagel = el.Element("Tags");
            tagel.RemoveAll();
            XElement childEl, tempEl;
            foreach (TagInfoClass info in infos)
            {
                childEl = FileTag_GetChildElement(info.ChildLst);
                
                tempEl = new XElement("v",
                    new XElement("n", info.Name),
                    new XElement("t", info.DataValue),
                    new XElement("i", info.tagId.ToString()),
                    childEl
                    );
                tagel.Add(tempEl);
            }
            SaveXml(el, DefineClass.xml_FileTagFileName);
        }
        /// <summary>
        /// 填充：标签整型值 和名称的字典.GlobalClass.MainTagNameDicts
        /// </summary>
        public void FillTagDict(List<TagInfoClass> tagLst)
        {
            foreach (TagInfoClass tg in tagLst)
            {
                GlobalClass.MainTagNameDicts.Add(tg.tagId, tg.Name);
                FillTagDict(tg.ChildLst);
            }
        }
        private XElement FileTag_GetChildElement(List<TagInfoClass> infoLst)
        {
            // Returns null for a null or empty list so no empty d element is written.
            if (infoLst != null && infoLst.Count > 0)
            {
                XElement tempEl, childEl;
                XElement el = new XElement("d");
                foreach (TagInfoClass info in infoLst)
                {
                    childEl = FileTag_GetChildElement(info.ChildLst);
                    tempEl = new XElement("v",
                       new XElement("n", info.Name),
                       new XElement("t", info.DataValue),
                       new XElement("i", info.tagId.ToString()),
                       childEl
                       );
                    el.Add(tempEl);
                }
                return el;
            }
            return null;
        }

        public void SaveFileTagBinaryData()
        { //保存文件标签的二进制数据
            // These six header bytes are written as-is; the reader skips them by offset and does
            // not check them.
            byte[] FileHead = { 1, 1, 4, 4, 1, 2 };
            try
            {
                // Layout after the header: an int32 record count, then for each record a drive
                // byte, an int32 MFT id, the creation time, a tag-count byte and two bytes per
                // tag, with a trailing uint end marker. BinaryWriter writes these little-endian.
                BinaryWriter bw = new BinaryWriter(File.Create(DefineClass.FileTagBinFileName));
                bw.Write(FileHead);
                int count = GlobalClass.MainTagMftIdDicts.Count;
                bw.Write(count); //写入标签数据的数量
                long key;
                byte driverAscii;
                int mftId;
                byte tagCount;
                foreach (var kv in GlobalClass.MainTagMftIdDicts)
                {
                    // Keeps bits 32 to 47 and shifts them down, and the byte cast then keeps bits
                    // 32 to 39. For example, key 0x0000000500000010 gives drive byte 5 and MFT id
                    // 16.
                    key = 0x0000FFFF00000000L & kv.Key;
                    key >>= 32;
                    driverAscii = (byte)key;
                    bw.Write(driverAscii); //写入盘符
                    // The low 32 bits become the id, so values above int.MaxValue turn negative
                    // while keeping the same bit pattern in the file.
                    mftId = (int)(0xFFFFFFFFL & kv.Key);
                    bw.Write(mftId);//写入mft号
                    bw.Write(kv.Value.Createtime); //写入创建时间

                    // The byte cast keeps only the low eight bits. For example, 300 tags are
                    // recorded as 44 while all 300 values are still written after it.
                    tagCount = (byte)kv.Value.tagLst.Count;
                    bw.Write(tagCount); //写入 标签的数量
                    foreach (short tg in kv.Value.tagLst)
                    {
                        bw.Write(tg); //写入标签值
                    }
                }
                //写入文件 结束符 FFFFFFFFh
                uint endflag = 0xFFFFFFFF;
                bw.Write(endflag);
                bw.Close();
            }
            catch (Exception e) {
                CommClass.ShowErrDialog(e);
            }
        }
        //从二进制文件中 读取文件标签
        public void GetFileTagDataFromBinaryFile()
        {
            // The dictionary is replaced before reading. A missing or unreadable file therefore
            // leaves it empty, and an error part-way leaves the records read so far, with the
            // exception shown in a dialog.
            GlobalClass.MainTagMftIdDicts = new Dictionary<long, FileDateTimeTagStruct>();
            byte[] results = null;
            try
            {
                results = File.ReadAllBytes(DefineClass.FileTagBinFileName);
                // The count sits right after the six header bytes, and records start at offset 10.
                int count = BitConverter.ToInt32(results, 6);
                if (count > 0)
                {
                    int readedCount = 0;
                    int index = 10;
                    // Reading stops after count records or at the end of the data. The end marker
                    // is not read.
                    while (index < results.Length)
                    {
                        byte driverAscii = results[index];
                        index++;
                        int mftId = BitConverter.ToInt32(results, index);
                        long key = Win32.Tolong(driverAscii, mftId);
                        index += 4;
                        int createTime = BitConverter.ToInt32(results, index);
                        index += 4;
                        // Each record takes 10 bytes plus 2 per tag. For example, a record with
                        // two tags spans 14 bytes.
                        byte tagCount = results[index];
                        List<short> tagLst = new List<short>();
                        index++;
                        short tag;
                        for (byte i = 0; i < tagCount; i++)
                        {
                            tag = BitConverter.ToInt16(results, index);
                            tagLst.Add(tag);
                            index += 2;
                        }
                        FileDateTimeTagStruct st;
                        st = new FileDateTimeTagStruct();
                        st.Createtime = createTime; st.tagLst = tagLst;
                        // A key that appears twice makes Add throw, which ends reading through the
                        // catch below.
                        GlobalClass.MainTagMftIdDicts.Add(key, st);
                        readedCount++;
                        if (readedCount == count) { break; }
                    }
                }
            }
            catch (Exception e)
            {
                CommClass.ShowErrDialog(e);
            }
        }

        /// <summary>
        /// 通过 驱动器,mft 得到 文件标签字符串 
        /// </summary>
        public string GetFileTagFromMftId(string driver,int mftId)
        {
            byte driverAscii = (byte)driver[0];
            long key = Win32.Tolong(driverAscii, mftId);
            FileDateTimeTagStruct st;
            if (GlobalClass.MainTagMftIdDicts.TryGetValue(key, out st))
            {
                string res = "";string tagName;
                foreach (short i in st.tagLst)
                {
                    tagName = "";
                    if (GlobalClass.MainTagNameDicts.TryGetValue(i, out tagName))
                    {
                        if (res.Length > 0)
                        { res += "," + tagName; }
                        else
                        { res = tagName; }
                    }
                }
                return res;
            }
            return "";
        }

        /// <summary>
        /// 通过文件信息Key 获取 mftId驱动器 
        /// </summary>
        public static void GetDriverMftIdFromKey(long key, out byte driverAscii, out int mftId)
        {
            long ldriver = 0x0000FFFF00000000L & key;
            ldriver >>= 32;
            driverAscii = (byte)ldriver;
            mftId = (int)(0xFFFFFFFFL & key);
        }

        #endregion

        #region 列表显示样式 设置 相关方法 文件名：data\styleSet.xml


        /// <summary>
        /// Reads the all and alternating nodes, which must both exist. RowHeight is applied only
        /// when above 4, so a missing value or a value from 0 to 4 leaves the template height
        /// unchanged.
        /// </summary>
        public void SetGridStyle(exGrid grid1)
        {
            XElement ef = StyleXml.Element("GridStyle");
            XElement alle = ef.Element("all");

            int rowHeight = alle.Element("RowHeight") == null ? 0 : Convert.ToInt32(alle.Element("RowHeight").Value);
            if (rowHeight > 4) { grid1.RowTemplate.Height = rowHeight; }
            SetCellStyle(grid1.DefaultCellStyle, alle);

            XElement alterE = ef.Element("alternating");
            SetCellStyle(grid1.AlternatingRowsDefaultCellStyle, alterE);
        }
        /// <summary>
        /// Applies each of the four optional children only when present, leaving other style
        /// properties as they are. The font text is parsed by FontConverter, the alignment integer
        /// is cast to the enum, and colours come from ARGB integers; for example, -1 gives opaque
        /// white.
        /// </summary>
        private void SetCellStyle(DataGridViewCellStyle style, XElement el)
        {
            if (el.Element("Font") != null)
            {
                FontConverter fontconvert = new FontConverter();
                Font fo=fontconvert.ConvertFromString(el.Element("Font").Value) as Font;
                if (fo != null) { style.Font =fo; }
            }
            if (el.Element("Alignment") != null)
            {
                int Align = Convert.ToInt32(el.Element("Alignment").Value);
                style.Alignment = (DataGridViewContentAlignment)Align;
            }
            if (el.Element("BackColor") != null)
            {
                int backcolor = Convert.ToInt32(el.Element("BackColor").Value);
                style.BackColor = System.Drawing.Color.FromArgb(backcolor);
            }
            if (el.Element("ForeColor") != null)
            {
                int forecolor = Convert.ToInt32(el.Element("ForeColor").Value);
                style.ForeColor = System.Drawing.Color.FromArgb(forecolor);
            }

        }

        /// <summary>
        /// Clears both nodes, writes RowHeight only for all, adds the non-default style values and
        /// saves the style file at once.
        /// </summary>
        public void SaveGridStyle(exGrid grid1)
        {
            XElement ef = StyleXml.Element("GridStyle");
            XElement alle = ef.Element("all");
            alle.RemoveAll();
            alle.Add(new XElement("RowHeight", grid1.RowTemplate.Height));
            GetCellStyle(grid1.DefaultCellStyle, alle);

            XElement alterE = ef.Element("alternating");
            alterE.RemoveAll();
            GetCellStyle(grid1.AlternatingRowsDefaultCellStyle, alterE);
            SaveXml(StyleXml, DefineClass.xml_StyleFileName);
        }
        /// <summary>
        /// Copies values from style into el, adding an element only for values that are set, so
        /// unset properties are left alone when SetCellStyle reads them back. Colours are stored as
        /// signed ARGB integers.
        /// </summary>
        private void GetCellStyle(DataGridViewCellStyle style, XElement el)
        {
            FontConverter fontconvert = new FontConverter();
            if (style.Font != null)
            {
                string fontstr = fontconvert.ConvertToString(style.Font);
                if (!string.IsNullOrEmpty(fontstr)) { el.Add(new XElement("Font", fontstr)); }
            }
            if (style.Alignment != DataGridViewContentAlignment.NotSet)
            {
                el.Add(new XElement("Alignment", (int)style.Alignment));
            }
            if (style.BackColor != System.Drawing.Color.Empty)
            {
                el.Add(new XElement("BackColor", style.BackColor.ToArgb()));
            }
            if (style.ForeColor != System.Drawing.Color.Empty)
            {
                el.Add(new XElement("ForeColor", style.ForeColor.ToArgb()));
            }

        }


        /// <summary>
        /// ReNameDate has no D prefix, folder names end with a directory separator, and Path stays
        /// null when the directory id is unknown.
        /// </summary>
        public class RenameInfo
        {
            public string ReNameDate;
            public string OldFileName;
            public string NewFileName;
            public string Path;
        }
        public class CommandInfo
        {
            public string Title;
            public string Command;
            public string Memo;
            /// <summary>
            /// Set to 0 when the command file has no xh for the entry.
            /// </summary>
            public int xh;

            public CommandInfo(string _title, string _command, string _memo, int _xh)
            {
                Title = _title; Command = _command; Memo = _memo; xh = _xh;
            }
        }
        /// <summary>
        /// 标签类
        /// </summary>
        public class TagInfoClass
        {
            public string Name { get; set; }
            public string DataValue { get; set; }
            public List<TagInfoClass> ChildLst { get; set; }
            public short tagId { get; set; }

            public TagInfoClass(string _name, string _value, short _id, List<TagInfoClass> _childLst)
            {
                Name = _name; DataValue = _value; tagId = _id;
                ChildLst = _childLst;
            }

        }
        /// <summary>
        /// 文件类型类
        /// </summary>
        public class NameValueClass
        {
            public string Name { get; set; }
            public string DataValue { get; set; }
            public NameValueClass(string _name, string _dataValue)
            {
                Name = _name; DataValue = _dataValue;
            }
        }

        /// <summary>
        /// 扩展名 颜色 类
        /// </summary>
        public class ExtColor
        {
            public string ExtName { get; set; }
            public int ColorNum { get; set; }
            public ExtColor(string _extName, int _colorNum)
            {
                ExtName = _extName; ColorNum = _colorNum;
            }
        }
        /// <summary>
        /// 文件大小 颜色 类
        /// </summary>
        public class FileSizeColor
        {
            public int MinSize { get; set; }
            public int MaxSize { get; set; }
            public int ColorNum { get; set; }
            public FileSizeColor(int _minSize, int _maxSize, int _colorNum)
            {
                MinSize = _minSize; MaxSize = _maxSize; ColorNum = _colorNum;
            }
        }

        /// <summary>
        /// 读取样式设置 ，文件中 ExtColor 数据
        /// </summary>
        public List<ExtColor> Style_GetExtColor()
        {
            List<ExtColor> extLst = new List<ExtColor>();
            XElement ef = StyleXml.Element("ExtColor");
            ExtColor ec;
            foreach (XElement e in ef.Elements())
            {
                // c is converted with Convert.ToInt32, so a non-numeric colour value throws
                // FormatException; entries keep their file order.
                ec = new ExtColor(e.Element("n").GetElementValue(), Convert.ToInt32(e.Element("c").GetElementValue()));
                extLst.Add(ec);
            }
            return extLst;
        }
        /// <summary>
        /// Rebuilds the ExtColor section, skipping entries with a null or empty extension, and
        /// saves the whole style file.
        /// </summary>
        public void StyleExtColor_Save(List<ExtColor> extLst)
        {
            XElement ef = StyleXml.Element("ExtColor");
            ef.RemoveAll();
            XElement  v;
            foreach (ExtColor ec in extLst)
            {
                if (!string.IsNullOrEmpty(ec.ExtName))
                {
                    v = new XElement("v",
                    new XElement("n", ec.ExtName),
                    new XElement("c", ec.ColorNum.ToString())
                    );
                    ef.Add(v);
                }
            }
            SaveXml(StyleXml, DefineClass.xml_StyleFileName);
        }
        /// <summary>
        /// 读取样式设置 ，文件中 FileSizeColor 数据
        /// </summary>
        public List<FileSizeColor> Style_GetSizeColor()
        {
            List<FileSizeColor> sizeLst = new List<FileSizeColor>();
            XElement ef = StyleXml.Element("FileSizeColor");
            FileSizeColor sc;
            foreach (XElement e in ef.Elements())
            {
                // n holds the minimum, x the maximum and c the colour number, all parsed as int.
                sc = new FileSizeColor(
                    Convert.ToInt32(e.Element("n").GetElementValue()),
                    Convert.ToInt32(e.Element("x").GetElementValue()),
                    Convert.ToInt32(e.Element("c").GetElementValue())
                    );
                sizeLst.Add(sc);
            }
            return sizeLst;
        }
        public void StyleSizeColor_Save(List<FileSizeColor> SizeColorLst)
        {
            XElement ef = StyleXml.Element("FileSizeColor");
            ef.RemoveAll();
            XElement  v;
            foreach (FileSizeColor sc in SizeColorLst)
            {
                // Only ranges with MaxSize at least MinSize are kept. For example, (10, 5) is
                // dropped while (5, 5) is kept.
                if (sc.MaxSize >= sc.MinSize)
                {
                    v = new XElement("v",
                    new XElement("n", sc.MinSize),
                    new XElement("x", sc.MaxSize),
                    new XElement("c", sc.ColorNum.ToString())
                    );
                    ef.Add(v);
                }
            }
            SaveXml(StyleXml, DefineClass.xml_StyleFileName);
        }
        #endregion
    }

}
