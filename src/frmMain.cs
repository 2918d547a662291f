/*
 * Drives a file-list window: a folder path is normalised and recorded in OpenDir, then RefreshList
 * reads entries either directly from the folder or, when child files are requested and the drive
 * index is ready, from the MFT index. It filters and sorts them into FileLst, which the
 * virtual-mode grid reads row by row through CellValueNeeded. SetCurrentDrive swaps in a fresh
 * index object whenever the drive changes and fills it on a background thread, refreshing the list
 * when done. Names typed into the new-name column collect in NewFileNameDict by file id until
 * Rename applies them. Menus for favorites, tags and file operations run modal dialogs and then
 * call RefreshList so the grid matches the disk again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static MelvaZo.xmlData;

namespace MelvaZo
{
    /// <summary>
    /// 主窗口:路径框, 文件列表(虚拟模式的 exGrid1)和菜单
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary> 当前列表中的文件, 与表格的行一一对应 </summary>
        List<MyFileInfoClass> FileLst = new List<MyFileInfoClass>();
        /// <summary> key:文件id, value:新文件名 </summary>
        Dictionary<int, string> NewFileNameDict = new Dictionary<int, string>();
        /// <summary>
        /// Kept across refreshes, so the last chosen sort column and direction also apply to each
        /// newly read list.
        /// </summary>
        MySortClass sorter = new MySortClass();
        MyIo myIo = new MyIo();
        /// <summary>
        /// Both colour lists are reloaded by LoadStyleColors after the style dialog closes;
        /// CellFormatting searches them in list order.
        /// </summary>
        List<ExtColor> extColors;
        List<FileSizeColor> sizeColors;

        public frmMain()
        {
            InitializeComponent();
            Icon = Properties.Resources.jaltetor;
            // cols and titles are parallel arrays: entry i of titles is the header for entry i of
            // cols, so they must stay the same length and order.
            string[] cols = { DefineClass.TbField_OldFileName, DefineClass.TbField_NewFileName, DefineClass.TbField_Ext, DefineClass.TbField_FileSize,
                DefineClass.TbField_modiDate, DefineClass.TbField_CreationDate, DefineClass.TbField_LastAccessDate, DefineClass.TbField_Path,
                DefineClass.TbField_FullPath, DefineClass.TbField_Id, DefineClass.TbField_Tag };
            string[] titles = { "原文件名", "新文件名", "扩展名", "大小(KB)", "修改时间", "创建时间", "访问时间", "路径", "全路径", "ID", "标签" };
            // MySortClass.CompareMyFileInfo 只比较这几列
            string[] sortable = { DefineClass.TbField_OldFileName, DefineClass.TbField_Ext, DefineClass.TbField_FileSize, DefineClass.TbField_modiDate, DefineClass.TbField_Path };
            for (int i = 0; i < cols.Length; i++)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Name = cols[i];
                c.HeaderText = titles[i];
                // Only columns listed in sortable get Programmatic mode, which is what
                // exGrid1_ColumnHeaderMouseClick checks before sorting.
                c.SortMode = sortable.Contains(cols[i]) ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
                // Only the new-file-name column is editable; edits there reach NewFileNameDict
                // through exGrid1_CellValuePushed.
                c.ReadOnly = cols[i] != DefineClass.TbField_NewFileName;
                // The first two columns (old and new name) are wider; the rest use 110.
                c.Width = i < 2 ? 200 : 110;
                exGrid1.Columns.Add(c);
                // One ExColPros entry is added per column, keeping that list index-aligned with
                // exGrid1.Columns.
                exGrid1.ExColPros.Add(new exGrid.exColPropertyClass { ColumnInputType = GridColumnInputType.TextColumm, ColMaxLength = 255 });
            }
            // Runs after every column has been added, so the saved column settings have columns to
            // apply to.
            GlobalClass.MainXml.GetGridColsSet(exGrid1);
            exGrid1.SetGridStyle();
            LoadStyleColors();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            FillFilterExts();
            FillFavoritesMenu();
            FillTagMenu();
            List<NameValueClass> types = GlobalClass.MainXml.FileType_GetInfos();
            // The "all types" entry has an empty value and sits at index 0, so RefreshList treats
            // any SelectedIndex above 0 as an active type filter.
            types.Insert(0, new NameValueClass("所有类型", ""));
            FileType_comboBox.ComboBox.DataSource = types;
            FileType_comboBox.ComboBox.DisplayMember = "Name";
            FileType_comboBox.ComboBox.ValueMember = "DataValue";
            Logic_comboBox.SelectedIndex = 0;
            string[] args = Environment.GetCommandLineArgs();
            // The first command-line argument is used as the start folder only when it names an
            // existing directory; otherwise the user profile folder opens.
            OpenDir(args.Length > 1 && Directory.Exists(args[1]) ? args[1] : Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raising this flag lets the background index thread skip its BeginInvoke once the
            // form is closing.
            GlobalClass.mft_StopYn = true;
            GlobalClass.MainXml.SaveGridColsSet(exGrid1);
        }

        #region 列出文件夹
        /// <summary>
        /// 打开文件夹; 不存在时提示, 列表不变
        /// </summary>
        public bool OpenDir(string thePath)
        {
            // A null path becomes empty and then fails the existence check below, so the current
            // list stays as it was.
            thePath = (thePath ?? "").Trim();
            if (!Directory.Exists(thePath))
            {
                MessageBox.Show("不存在此路径(文件夹):" + thePath, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Normalised to a full path with one trailing separator, e.g. "C:\Temp" becomes
            // "C:\Temp\", so history entries and index lookups compare on the same form.
            thePath = Path.GetFullPath(thePath);
            if (!thePath.EndsWith(Path.DirectorySeparatorChar.ToString())) thePath += Path.DirectorySeparatorChar;
            GlobalClass.Main_Current_DirPath = thePath;
            // Removing before inserting moves an existing entry to the front instead of
            // duplicating it.
            GlobalClass.PathLst.Remove(thePath);
            GlobalClass.PathLst.Insert(0, thePath);
            Path_comboBox.Items.Clear();
            Path_comboBox.Items.AddRange(GlobalClass.PathLst.ToArray());
            Path_comboBox.Text = thePath;
            SetCurrentDrive(thePath);
            // New names are keyed by file id of the old list, so they are dropped before listing a
            // different folder.
            NewFileNameDict.Clear();
            RefreshList();
            return true;
        }

        /// <summary>
        /// 重新读取当前文件夹
        /// </summary>
        public void RefreshList()
        {
            string nameFilter = NameFilter_textBox.Text.Trim();
            // Math.Max guards against SelectedIndex -1 when nothing is selected.
            LogicFilter logic = (LogicFilter)Math.Max(0, Logic_comboBox.SelectedIndex);
            // 通配符(*.txt)转为正则表达式
            if (nameFilter.Contains("*") || nameFilter.Contains("?"))
            {
                // A wildcard pattern such as *.txt is converted to a regular expression, and the
                // logic is forced to RegEx to match.
                nameFilter = FuncRegClass.GetRegexFilter(nameFilter);
                logic = LogicFilter.RegEx;
            }
            List<MyFileInfoClass> lst;
            MftFileInfoClass mft = GlobalClass.Main_Mft.MftFiles;
            // 当前文件夹在索引中的目录; 索引未读完时为 null
            MyDirInfo currentDir = mft.GetDir(GlobalClass.Main_Current_DirPath);
            try
            {
                // Recursive listing needs the index; without it only the current folder's own
                // entries are listed.
                if (ShowChild_checkBox.Checked && currentDir != null)
                {
                    lst = new List<MyFileInfoClass>();
                    mft.GetAllFiles(currentDir, ref lst);
                    if (nameFilter != "")
                    {
                        // The name filter is applied by listing matching files recursively through
                        // Win32 and comparing full paths. Directories from the index are kept
                        // whatever their name.
                        HashSet<string> match = new HashSet<string>(Win32.GetDirFile(GlobalClass.Main_Current_DirPath, true, nameFilter, logic, OpenFlags.OnlyFile).Select(f => f.FileName));
                        lst = lst.Where(f => f.DirYn || match.Contains(MyIo.GetFullPath(f))).ToList();
                    }
                }
                else
                {
                    lst = Win32.GetDirFile(GlobalClass.Main_Current_DirPath, false, nameFilter, logic, OpenFlags.FileAndDir).ToList();
                    // The Win32 listing returns full paths, so each entry is cut down to its file
                    // name here.
                    foreach (MyFileInfoClass f in lst) f.FileName = Path.GetFileName(f.FileName);
                }
            }
            catch (ArgumentException ex)
            {
                // An ArgumentException is reported as a malformed filter and the grid keeps its
                // previous contents.
                MessageBox.Show("过滤条件不正确:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            catch (Exception ex)
            {
                CommClass.ShowErrDialog(ex);
                return;
            }
            // 扩展名、文件类型、高级过滤和标签过滤; 目录只按标签过滤
            string ext = Ext_comboBox.Text.Trim().ToLower();
            // An empty box or the "所有" entry means no extension filter.
            filter.extFilter = ext == "" || ext == "所有" ? "" : ext;
            filter.TypeFilterYn = FileType_comboBox.SelectedIndex > 0;
            // The selected type's value is a comma-separated extension list, e.g. "jpg,png"
            // becomes the set {jpg, png}; empty pieces are dropped.
            HashSet<string> typeExts = filter.TypeFilterYn ? new HashSet<string>(FileType_comboBox.ComboBox.SelectedValue.ToString().ToLower().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) : null;
            filter.tagFilterYn = TagFilterLst.Count > 0;
            List<short> tags = filter.tagFilterYn ? TagFilterLst : null;
            // Directories are checked against a fresh filter carrying only the tag flag, so
            // extension, type and advanced conditions never hide folders.
            FilterDataStruct dirFilter = new FilterDataStruct { tagFilterYn = filter.tagFilterYn };
            lst = lst.Where(f => MyIo.FilterYn(f.DirYn ? dirFilter : filter, f, typeExts, tags)).ToList();
            // Child mode is recorded only when the index actually holds data, since
            // CellValueNeeded reads values differently in that mode.
            myIo.ShowChildYn = ShowChild_checkBox.Checked && mft.FillDataYn;
            if (!myIo.ShowChildYn && currentDir != null)
            {
                // Runs only for a plain (non-recursive) listing when the folder was found in the
                // index.
                mft.GetDirFilesId(lst);
            }
            // SortDirection 0 means no column has been clicked yet, so the list keeps the order it
            // was read in.
            if (sorter.SortDirection != 0) lst.Sort(sorter.CompareMyFileInfo);
            // Rows are cleared before FileLst is replaced, so no row from the old list remains
            // against the new one; RowCount is then set to the new size.
            exGrid1.RowCount = 0;
            FileLst = lst;
            exGrid1.RowCount = FileLst.Count;
            exGrid1.Invalidate();
            Count_toolStripStatusLabel.Text = "共 " + FileLst.Count + " 项";
        }

        /// <summary>
        /// This one instance holds the advanced-filter settings; RefreshList overwrites only its
        /// extension, type and tag fields before each use.
        /// </summary>
        FilterDataStruct filter = new FilterDataStruct();
        /// <summary>
        /// Tag ids the list must match; FillTagMenu removes ids whose tag no longer exists.
        /// </summary>
        internal List<short> TagFilterLst = new List<short>();
        #endregion

        #region NTFS 索引
        /// <summary>
        /// 当前文件夹所在的驱动器(路径开头最长的驱动器名); 驱动器改变时在后台读取它的 MFT
        /// </summary>
        private void SetCurrentDrive(string thePath, bool reloadYn = false)
        {
            // The longest matching drive name wins, so for "C:\Mnt\x\" a volume mounted at
            // "C:\Mnt\" is chosen over "C:\".
            string drive = "";
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                string name = d.Name.EndsWith(Path.DirectorySeparatorChar.ToString()) ? d.Name : d.Name + Path.DirectorySeparatorChar;
                if (thePath.StartsWith(name, StringComparison.OrdinalIgnoreCase) && name.Length > drive.Length) drive = name;
            }
            // When the drive has not changed the existing index is kept, unless the Refresh button
            // asks for a reload.
            if (drive == GlobalClass.Main_CurrentDriveLetter && !reloadYn) return;
            GlobalClass.Main_CurrentDriveLetter = drive;
            GlobalClass.Main_Mft.DriveLetter = drive;
            // The new, still empty index is installed at once, so list refreshes made while it
            // loads see no folder in it and use a plain listing.
            MftFileInfoClass mft = new MftFileInfoClass();
            GlobalClass.Main_Mft.MftFiles = mft;
            Mft_toolStripStatusLabel.Text = "正在读取索引:" + drive;
            Thread t = new Thread(() =>
            {
                int n = 0;
                // Any exception while reading leaves n at 0, and FillDataYn then decides which
                // status text is shown.
                try { n = mft.GetFiles(drive); } catch (Exception) { }
                // Checked before BeginInvoke, which requires a live window handle.
                if (GlobalClass.mft_StopYn || IsDisposed || !IsHandleCreated) return;
                BeginInvoke(new Action(() =>
                {
                    // A newer load may have replaced this index while it was being read; a stale
                    // result is then dropped.
                    if (mft != GlobalClass.Main_Mft.MftFiles) return;
                    if (mft.FillDataYn)
                    {
                        Mft_toolStripStatusLabel.Text = "索引:" + drive + " " + n + " 项";
                        // The list is re-read once the index is ready so child mode and
                        // index-based values can take effect.
                        RefreshList();
                    }
                    else
                    {
                        Mft_toolStripStatusLabel.Text = "没有索引(不是 NTFS 分区或没有权限):" + drive;
                    }
                }));
            });
            t.IsBackground = true;
            t.Start();
        }
        #endregion

        #region 表格事件
        private void exGrid1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid can ask for a row outside the list while FileLst is being swapped, so such
            // requests are ignored.
            if (e.RowIndex < 0 || e.RowIndex >= FileLst.Count) return;
            e.Value = myIo.GetFileInfoValue(GlobalClass.Main_Current_DirPath, GlobalClass.Main_Mft.MftFiles, NewFileNameDict,
                FileLst[e.RowIndex], exGrid1.Columns[e.ColumnIndex].Name, ShowExt_checkBox.Checked, myIo.ShowChildYn);
        }

        private void exGrid1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (exGrid1.Columns[e.ColumnIndex].Name != DefineClass.TbField_NewFileName) return;
            // Keyed by file id rather than row index, so a typed name stays with its file after
            // sorting.
            int id = FileLst[e.RowIndex].id;
            string s = e.Value == null ? "" : e.Value.ToString().Trim();
            // Clearing the cell removes the pending rename for that file.
            if (s == "") NewFileNameDict.Remove(id);
            else NewFileNameDict[id] = s;
        }

        private void exGrid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= FileLst.Count) return;
            MyFileInfoClass f = FileLst[e.RowIndex];
            // Folders keep the default colour.
            if (f.DirYn) return;
            // An extension colour takes precedence, and the first matching entry is used; size
            // colours are tried only when no extension matches.
            ExtColor ec = extColors.FirstOrDefault(a => string.Equals(a.ExtName, f.Ext, StringComparison.OrdinalIgnoreCase));
            if (ec != null)
            {
                e.CellStyle.ForeColor = Color.FromArgb(ec.ColorNum);
                return;
            }
            long kb = MyIo.GetFileSize_Long(f.FileSize);
            // Both range ends are inclusive: with MinSize 0 and MaxSize 100, a 100 KB file
            // matches.
            FileSizeColor sc = sizeColors.FirstOrDefault(a => kb >= a.MinSize && kb <= a.MaxSize);
            if (sc != null) e.CellStyle.ForeColor = Color.FromArgb(sc.ColorNum);
        }

        private void LoadStyleColors()
        {
            extColors = GlobalClass.MainXml.Style_GetExtColor();
            sizeColors = GlobalClass.MainXml.Style_GetSizeColor();
        }

        private void exGrid1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn col = exGrid1.Columns[e.ColumnIndex];
            if (e.Button != MouseButtons.Left || col.SortMode == DataGridViewColumnSortMode.NotSortable) return;
            // 同一列再次点击时升降序互换
            sorter.SortDirection = sorter.FieldName == col.Name && sorter.SortDirection == 1 ? 2 : 1;
            sorter.FieldName = col.Name;
            FileLst.Sort(sorter.CompareMyFileInfo);
            // Every glyph is cleared first so only the sorted column shows an arrow.
            foreach (DataGridViewColumn c in exGrid1.Columns) c.HeaderCell.SortGlyphDirection = SortOrder.None;
            col.HeaderCell.SortGlyphDirection = sorter.SortDirection == 1 ? SortOrder.Ascending : SortOrder.Descending;
            exGrid1.Invalidate();
        }

        private void exGrid1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= FileLst.Count) return;
            // Double-clicking the new-name column is left to the grid for editing instead of
            // opening the entry.
            if (e.ColumnIndex >= 0 && exGrid1.Columns[e.ColumnIndex].Name == DefineClass.TbField_NewFileName) return;
            MyFileInfoClass f = FileLst[e.RowIndex];
            string full = MyIo.GetFullPath(f);
            if (f.DirYn) OpenDir(full);
            else MyIo.OpenFile(full);
        }
        #endregion

        #region 工具栏
        private void Path_comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) OpenDir(Path_comboBox.Text);
        }

        private void Go_toolStripButton_Click(object sender, EventArgs e)
        {
            OpenDir(Path_comboBox.Text);
        }

        private void Up_toolStripButton_Click(object sender, EventArgs e)
        {
            // The trailing separator is trimmed first because GetParent of "C:\Temp\" would return
            // "C:\Temp" itself. A null parent at a drive root leaves the folder unchanged.
            DirectoryInfo parent = Directory.GetParent(GlobalClass.Main_Current_DirPath.TrimEnd(Path.DirectorySeparatorChar));
            if (parent != null) OpenDir(parent.FullName);
        }

        private void Refresh_toolStripButton_Click(object sender, EventArgs e)
        {
            // Forces a new index read even on the same drive; the list is shown straight away and
            // refreshed again once the index finishes.
            SetCurrentDrive(GlobalClass.Main_Current_DirPath, true);
            RefreshList();
        }

        private void ShowExt_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            exGrid1.Invalidate();
        }

        private void Filter_Changed(object sender, EventArgs e)
        {
            // Skips the refresh while no folder path has been set.
            if (GlobalClass.Main_Current_DirPath != "") RefreshList();
        }

        private void FillFilterExts()
        {
            Ext_comboBox.Items.Clear();
            Ext_comboBox.Items.Add("所有");
            Ext_comboBox.Items.AddRange(GlobalClass.MainXml.GetFilterExts());
            Ext_comboBox.SelectedIndex = 0;
        }

        private void Ext_comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // 输入的新扩展名保存到设置文件
            string ext = Ext_comboBox.Text.Trim().ToLower();
            List<string> exts = GlobalClass.MainXml.GetFilterExts().ToList();
            // A new extension is appended to the saved list and the combo box; empty text and the
            // "all" entry are never saved.
            if (ext != "" && ext != "所有" && !exts.Contains(ext))
            {
                exts.Add(ext);
                GlobalClass.MainXml.SaveFilterExts(exts.ToArray());
                Ext_comboBox.Items.Add(ext);
            }
            RefreshList();
        }

        private void AdvFilter_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAdvFilter f = new frmAdvFilter();
            // The dialog gets the current settings and, only on OK, its result replaces them.
            f.filter = filter;
            if (f.ShowDialog() == DialogResult.OK)
            {
                filter = f.filter;
                RefreshList();
            }
            f.Dispose();
        }
        #endregion

        #region 菜单
        private void Exit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ShowForm(Form f)
        {
            // Shown modally, so the caller's follow-up steps such as RefreshList run after the
            // window closes.
            f.ShowDialog(this);
            f.Dispose();
        }

        private void History_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new frmHistroy());
            RefreshList();
        }

        private void Command_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new frmCommand());
        }

        private void Style_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new frmStyleSet());
            LoadStyleColors();
            exGrid1.Invalidate();
        }

        private void Font_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.Font = exGrid1.DefaultCellStyle.Font ?? exGrid1.Font;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                exGrid1.DefaultCellStyle.Font = fd.Font;
                // mono 不画放不下的文字: 行高随字体
                exGrid1.RowTemplate.Height = fd.Font.Height + 8;
                RefreshList();
                GlobalClass.MainXml.SaveGridStyle(exGrid1);
            }
            fd.Dispose();
        }
        #endregion

        #region 文件操作
        /// <summary> 选中行的全路径 </summary>
        private List<string> SelectedPaths()
        {
            string[] files = myIo.GetSelectFiles(exGrid1);
            // A null selection becomes an empty list so callers only need to check Count.
            return files == null ? new List<string>() : files.ToList();
        }

        /// <summary> 在进度窗口中运行一项工作, 之后运行 done 并刷新列表 </summary>
        private void RunShowInfo(Action<frmShowInfo> start, Action done = null)
        {
            frmShowInfo f = new frmShowInfo();
            // The work starts from Shown, so the progress window is visible before it runs.
            f.Shown += (s, a) => start(f);
            f.ShowDialog(this);
            f.Dispose();
            // done runs after the progress window closes and before the list is re-read.
            if (done != null) done();
            RefreshList();
        }

        private void DeleteFiles(bool toRecyclerYn)
        {
            List<string> paths = SelectedPaths();
            if (paths.Count == 0)
            {
                MessageBox.Show("请选择要删除的文件(选择整行)!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            bool AllYn = false;
            // The user confirms before anything is deleted; declining leaves files and list
            // untouched.
            if (!MyIo.Dialog_YN("将要删除 " + paths.Count + " 个文件或文件夹,是否要继续?", ref AllYn, false)) return;
            // toRecyclerYn true sends the entries to the recycle bin, false deletes them outright.
            RunShowInfo(f => f.DeleteFiles(paths, myIo.ShowChildYn, toRecyclerYn), () => RemoveDeletedFromIndex(paths));
        }

        /// <summary> 已删除的文件和目录也从索引中去掉 </summary>
        private void RemoveDeletedFromIndex(List<string> paths)
        {
            MftFileInfoClass mft = GlobalClass.Main_Mft.MftFiles;
            // Only paths that no longer exist are removed, so entries that failed to delete stay
            // in the index.
            foreach (string p in paths.Where(a => !File.Exists(a) && !Directory.Exists(a)))
            {
                // The parent folder is looked up with a trailing separator, the same form OpenDir
                // uses; paths whose parent is not indexed are skipped.
                MyDirInfo parentDir = mft.GetDir(Path.GetDirectoryName(p) + Path.DirectorySeparatorChar);
                bool dirYn;
                if (parentDir != null) mft.DeleteFile(Path.GetFileName(p), p, parentDir, out dirYn);
            }
        }

        private void Delete_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteFiles(true);
        }

        private void DeleteForever_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteFiles(false);
        }

        private void Move_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> paths = SelectedPaths();
            if (paths.Count == 0) return;
            // A null destination means no folder was chosen, and nothing is moved.
            string dest = MyIo.SelectPath();
            if (dest != null) RunShowInfo(f => f.MoveFile(dest, paths));
        }

        private void Copy_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument marks a cut (true) or a copy (false).
            myIo.CopyFileToClipboard(myIo.GetSelectFiles(exGrid1), false);
        }

        private void Cut_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myIo.CopyFileToClipboard(myIo.GetSelectFiles(exGrid1), true);
        }

        private void Paste_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunShowInfo(f => { f.PasteWithDirYn = true; f.PasteFiles(); });
        }

        private void PasteDirs_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunShowInfo(f => { f.PasteOnlyDirYn = true; f.PasteOnlyDirs(); });
        }

        private void NewDirs_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form f = new Form { Text = "新建文件夹(每行一个名称)", Width = 400, Height = 300, StartPosition = FormStartPosition.CenterParent };
            TextBox box = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, AcceptsReturn = true };
            Button ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            f.Controls.Add(box);
            f.Controls.Add(ok);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // Line endings are first collapsed to \n and then expanded, so mixed input such as
                // "a\nb\r\nc" becomes "a\r\nb\r\nc" before it is split into one folder name per
                // line.
                myIo.CreateDirs(CommClass.GetStrLinesArray(box.Text.Replace("\r\n", "\n").Replace("\n", "\r\n"), true), GlobalClass.Main_Current_DirPath);
                RefreshList();
            }
            f.Dispose();
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are handled only while the grid has focus and no cell is being edited, so
            // Delete and Ctrl+C/X/V keep their text meaning in edit boxes.
            if (exGrid1.IsCurrentCellInEditMode || !exGrid1.Focused) return;
            if (e.KeyCode == Keys.Delete)
            {
                // Shift+Delete deletes permanently; plain Delete uses the recycle bin.
                DeleteFiles(!e.Shift);
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.C) Copy_ToolStripMenuItem_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.X) Cut_ToolStripMenuItem_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.V) Paste_ToolStripMenuItem_Click(sender, e);
        }
        #endregion

        #region 改名, 工具窗口, 预览
        private void Rename_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its name reaches NewFileNameDict before
            // renaming starts.
            exGrid1.EndEdit();
            Dictionary<string, string> renameDirs;
            myIo.ReName(FileLst, NewFileNameDict, ShowExt_checkBox.Checked, KeepHistory_checkBox.Checked, out renameDirs);
            RefreshList();
        }

        private void Replace_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReplace f = new frmReplace();
            f.theGrid = exGrid1;
            ShowForm(f);
        }

        private void AdvFileIo_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new frmAdvFileIo());
            RefreshList();
        }

        private void FileAttributes_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new frmFileAttributes());
            RefreshList();
        }

        private void FileBackup_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new frmFileBackup());
        }

        private void AdsFiles_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new frmAdsFiles());
        }

        private void FindContent_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFindContent fc = new frmFindContent();
            if (fc.ShowDialog(this) == DialogResult.OK)
            {
                // 查找当前列表中的文件, 列表只留下找到的文件
                frmShowInfo f = new frmShowInfo();
                // The search covers only the files (not folders) of the current list; FileLst and
                // the grid are emptied first.
                f.FileLst = FileLst.Where(a => !a.DirYn).ToList();
                FileLst = new List<MyFileInfoClass>();
                exGrid1.RowCount = 0;
                // The search receives the new empty FileLst and the grid, and the status count
                // afterwards reports whatever that list then holds.
                f.Shown += (s, a) => f.FindFileContent(FileLst, exGrid1, fc.FindOneYn, fc.extYn, fc.extDict, fc.Size_Max, fc.Size_Min, fc.IgnoreCaseYn, fc.SpaceSeparatorYn);
                f.ShowDialog(this);
                f.Dispose();
                Count_toolStripStatusLabel.Text = "找到 " + FileLst.Count + " 项";
            }
            fc.Dispose();
        }

        /// <summary> 当前行的文件, 没有或是目录时为 null </summary>
        private string CurrentFile()
        {
            // Guards against no current row and a row index beyond the list.
            if (exGrid1.CurrentRow == null || exGrid1.CurrentRow.Index >= FileLst.Count) return null;
            MyFileInfoClass f = FileLst[exGrid1.CurrentRow.Index];
            return f.DirYn ? null : MyIo.GetFullPath(f);
        }

        private void Preview_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = CurrentFile();
            if (path == null) return;
            string ext = Path.GetExtension(path).TrimStart('.').ToLower();
            try
            {
                if (MyIo.FileIsPic(ext))
                {
                    PrintPreviewForm f = new PrintPreviewForm();
                    // The image is disposed only after the preview window closes, since the form
                    // shows it until then.
                    f.img = Image.FromFile(path);
                    f.StartSet();
                    f.ShowDialog(this);
                    f.img.Dispose();
                    f.Dispose();
                }
                else if (VideoExts.Contains(ext))
                {
                    frmViewVideo f = new frmViewVideo();
                    f.LoadViedo(path);
                    ShowForm(f);
                }
                else
                {
                    frmPrview f = new frmPrview();
                    // Any file that is neither a picture nor a listed video is read whole as text.
                    f.SetText(File.ReadAllText(path));
                    ShowForm(f);
                }
            }
            catch (Exception ex)
            {
                CommClass.ShowErrDialog(ex);
            }
        }

        /// <summary>
        /// Lower-case names without a dot, compared against the lower-cased extension in
        /// Preview_ToolStripMenuItem_Click.
        /// </summary>
        static readonly HashSet<string> VideoExts = new HashSet<string> { "avi", "mp4", "wmv", "mkv", "mov", "mpg", "mpeg", "flv", "rmvb", "3gp", "asf" };

        private void SaveAsPic_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = CurrentFile();
            if (path == null || !MyIo.FileIsPic(Path.GetExtension(path).TrimStart('.').ToLower())) return;
            try
            {
                // The using block disposes the image once it has been saved.
                using (Image img = Image.FromFile(path)) MyIo.SaveAsPic(img, 90);
                RefreshList();
            }
            catch (Exception ex)
            {
                CommClass.ShowErrDialog(ex);
            }
        }
        #endregion

        #region 收藏夹
        private void FillFavoritesMenu()
        {
            while (Favorites_ToolStripMenuItem.DropDownItems.Count > 2) Favorites_ToolStripMenuItem.DropDownItems.RemoveAt(2);
            for (int i = 0; i < GlobalClass.FavoritesLst.Count; i++)
            {
                NamePathClass np = GlobalClass.FavoritesLst[i];
                // The loop counter is copied so each menu handler keeps its own index instead of
                // sharing the final value of i.
                int index = i;
                ToolStripMenuItem item = new ToolStripMenuItem(np.Name) { ToolTipText = np.Path };
                item.Click += (s, a) => OpenFavorite(index);
                item.DropDownItems.Add("打开", null, (s, a) => OpenFavorite(index));
                item.DropDownItems.Add("编辑...", null, (s, a) => EditFavorite(index));
                item.DropDownItems.Add("删除", null, (s, a) => DeleteFavorite(index));
                item.DropDownItems.Add("上移", null, (s, a) => MoveFavorite(index, -1));
                item.DropDownItems.Add("下移", null, (s, a) => MoveFavorite(index, 1));
                Favorites_ToolStripMenuItem.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// The index refers to the list order at the time the menu was built; every change to
        /// favorites rebuilds the menu to keep this true.
        /// </summary>
        private void OpenFavorite(int index)
        {
            OpenDir(GlobalClass.FavoritesLst[index].Path);
        }

        private void DeleteFavorite(int index)
        {
            GlobalClass.MainXml.DeleteFavorites(index);
            GlobalClass.MainXml.SaveSetXml();
            FillFavoritesMenu();
        }

        private void AddFavorites_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAddFavorites f = new frmAddFavorites();
            f.FavoritesValue = GlobalClass.Main_Current_DirPath;
            // The default name is the folder's last segment, e.g. "C:\Temp\" gives "Temp".
            f.FavoritesName = Path.GetFileName(GlobalClass.Main_Current_DirPath.TrimEnd(Path.DirectorySeparatorChar));
            // The favorites list and menu are reloaded only when the dialog returns OK and the add
            // reports more than zero.
            if (f.ShowDialog() == DialogResult.OK && GlobalClass.MainXml.AddPathFavorites(f.FavoritesValue, f.FavoritesName) > 0)
            {
                GlobalClass.MainXml.FillPathFavoritesData();
                FillFavoritesMenu();
            }
            f.Dispose();
        }

        private void EditFavorite(int index)
        {
            frmAddFavorites f = new frmAddFavorites();
            f.FavoritesValue = GlobalClass.FavoritesLst[index].Path;
            f.FavoritesName = GlobalClass.FavoritesLst[index].Name;
            f.FavoritesXh = GlobalClass.FavoritesLst[index].Xh;
            if (f.ShowDialog() == DialogResult.OK && GlobalClass.MainXml.SaveFavorites(f.FavoritesValue, f.FavoritesName, index))
            {
                GlobalClass.MainXml.SaveSetXml();
                FillFavoritesMenu();
            }
            f.Dispose();
        }

        /// <summary> 与相邻的收藏交换序号 </summary>
        private void MoveFavorite(int index, int step)
        {
            int other = index + step;
            // Moving the first entry up or the last entry down does nothing.
            if (other < 0 || other >= GlobalClass.FavoritesLst.Count) return;
            NamePathClass a = GlobalClass.FavoritesLst[index], b = GlobalClass.FavoritesLst[other];
            // The two entries exchange order numbers, then the list is reloaded and the menu
            // rebuilt to show the new order.
            GlobalClass.MainXml.UpdateFavorXh(a.Path, b.Xh);
            GlobalClass.MainXml.UpdateFavorXh(b.Path, a.Xh);
            GlobalClass.MainXml.SaveSetXml();
            GlobalClass.MainXml.FillPathFavoritesData();
            FillFavoritesMenu();
        }
        #endregion

        #region 标签
        private void Tag_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new frmTag());
            FillTagMenu();
            exGrid1.Invalidate();
        }

        /// <summary> 每个标签一项:给选中的行加上或去掉标签, 以及按标签过滤 </summary>
        private void FillTagMenu()
        {
            SetTag_ToolStripMenuItem.DropDownItems.Clear();
            ClearTag_ToolStripMenuItem.DropDownItems.Clear();
            TagFilter_ToolStripMenuItem.DropDownItems.Clear();
            // Removes filter ids for tags that no longer exist, so filtering never waits on a
            // deleted tag.
            TagFilterLst.RemoveAll(t => !GlobalClass.MainTagNameDicts.ContainsKey(t));
            foreach (var kv in GlobalClass.MainTagNameDicts)
            {
                short tagId = kv.Key;
                SetTag_ToolStripMenuItem.DropDownItems.Add(kv.Value, null, (s, a) => SetSelectedTag(tagId, true));
                ClearTag_ToolStripMenuItem.DropDownItems.Add(kv.Value, null, (s, a) => SetSelectedTag(tagId, false));
                // Checked is set in the initializer, before CheckedChanged is attached, so
                // building the menu does not start a refresh for each checked tag.
                ToolStripMenuItem item = new ToolStripMenuItem(kv.Value) { Checked = TagFilterLst.Contains(tagId), CheckOnClick = true };
                item.CheckedChanged += (s, a) =>
                {
                    if (((ToolStripMenuItem)s).Checked) TagFilterLst.Add(tagId); else TagFilterLst.Remove(tagId);
                    TagFilter_ToolStripMenuItem.Text = "标签过滤:" + CommClass.GetSelectTagText(TagFilterLst);
                    RefreshList();
                };
                TagFilter_ToolStripMenuItem.DropDownItems.Add(item);
            }
            TagFilter_ToolStripMenuItem.Text = "标签过滤:" + CommClass.GetSelectTagText(TagFilterLst);
        }

        private void SetSelectedTag(short tagId, bool addYn)
        {
            // The file key combines the first character of the current drive name with the file
            // id, so equal ids on different drives stay apart.
            byte driverAscii = (byte)GlobalClass.Main_CurrentDriveLetter[0];
            foreach (DataGridViewRow dr in exGrid1.SelectedRows)
            {
                MyFileInfoClass f = FileLst[dr.Index];
                long key = Win32.Tolong(driverAscii, f.id);
                FileDateTimeTagStruct st;
                if (!GlobalClass.MainTagMftIdDicts.TryGetValue(key, out st))
                {
                    // Removing a tag from a file that has no entry is skipped, so no empty entry
                    // is created.
                    if (!addYn) continue;
                    st = new FileDateTimeTagStruct();
                    st.tagLst = new List<short>();
                }
                // The entry's creation time is refreshed from the file on every change.
                st.Createtime = CommClass.GetIntFromDate(f.FileCreationTime);
                if (addYn && !st.tagLst.Contains(tagId)) st.tagLst.Add(tagId);
                if (!addYn) st.tagLst.Remove(tagId);
                // An entry left with no tags is dropped; otherwise the updated entry is stored
                // back under its key.
                if (st.tagLst.Count == 0) GlobalClass.MainTagMftIdDicts.Remove(key);
                else GlobalClass.MainTagMftIdDicts[key] = st;
            }
            // Saved once after all selected rows have been processed.
            GlobalClass.MainXml.SaveFileTagBinaryData();
            exGrid1.Invalidate();
        }
        #endregion
    }
}
