/*
 * Form for batch file operations on a list of old and new absolute paths shown in a virtual-mode
 * grid. FileInfoLst holds the rows: CellValueNeeded reads from it, CellValuePushed writes edits of
 * the two path columns back, and column 2 shows each row's Result. Toolbar handlers add blank rows
 * or picked files, delete selected rows, and run copy, move, rename or folder creation over every
 * row; each run writes a Result per row and then invalidates column 2 to redraw it. The list and
 * the grid's RowCount must change together, since row i is read as FileInfoLst[i].
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace MelvaZo
{
    public partial class frmAdvFileIo : Form
    {
        #region 成员
        /// <summary>
        /// Backing store for the virtual-mode grid: entry i is grid row i, so every change to the
        /// list's length must be matched by a RowCount change, as AddRow, AddFiles and DeleteRow
        /// do.
        /// </summary>
        private List<xFileInfoClass> FileInfoLst = new List<xFileInfoClass>();
        class xFileInfoClass
        {
            public string oldPath;
            public string newPath;
            /// <summary>
            /// Shown in read-only column 2; null shows an empty cell, which is also what a skipped
            /// or declined row is left with after a copy or move.
            /// </summary>
            public string Result;
            public xFileInfoClass(string _oldPath, string _newPath)
            {
                oldPath = _oldPath;
                newPath = _newPath;
            }
        }
        #endregion

        #region 构造与加载
        public frmAdvFileIo()
        {
            InitializeComponent();
        }

        private void frmAdvFileIo_Load(object sender, EventArgs e)
        {
            init();
        }
        //初始化UI
        private void init()
        {
            // Index 0 is "1"; the combo is a drop-down list, so its text is always one of the
            // listed numbers, which AddRow parses.
            AddNum_toolStripComboBox.SelectedIndex = 0;         //选择默认的新行数
            InitGrid();
        }
        private void InitGrid()
        {
            exGrid1.SetGridStyle();
            exGrid.exColPropertyClass cProperty;
            // Each column gets its own property entry, appended in column order; the path columns
            // carry their MaxInputLength of 1000 into ColMaxLength.
            foreach (DataGridViewTextBoxColumn _col in this.exGrid1.Columns)
            {
                _col.SortMode = DataGridViewColumnSortMode.NotSortable;             //可排序的列 ==>非可排序的列
                cProperty = new exGrid.exColPropertyClass();
                _col.ValueType = typeof(string);                                    //确保是字符类型
                cProperty.ColumnInputType = GridColumnInputType.TextColumm;         //文本框
                cProperty.ColMaxLength = _col.MaxInputLength;                       //复制长度属性
                this.exGrid1.ExColPros.Add(cProperty);
            }
        }
        #endregion
        //添加文件
        private void AddFiles()
        {
            string[] tmpFiles = MyIo.OpenFiles();
            if (tmpFiles != null)
            {
                for (int i = 0; i < tmpFiles.Length; i++)
                    FileInfoLst.Add(new xFileInfoClass(tmpFiles[i], ""));
                // List entries are added before RowCount grows, so CellValueNeeded for the new
                // rows finds its data; the view then scrolls to the last added file.
                exGrid1.RowCount += tmpFiles.Length;
                exGrid1.FirstDisplayedScrollingRowIndex = exGrid1.RowCount - 1;
            }
        }
        //复制文件
        private void CopyFile()
        {
            // Dilog is passed by ref to Dialog_YN and no prompt is shown while it is true; from
            // then on Yn keeps the last answer for every later conflict in this run.
            bool Dilog = false;
            bool Yn = false;
            for (int i = 0; i < FileInfoLst.Count; i++)
            {
                xFileInfoClass theFile = FileInfoLst[i];
                // Results are cleared first, so rows with an empty path, or with an existing
                // target the user declined, end up blank.
                theFile.Result = null;
                if (!string.IsNullOrEmpty(theFile.newPath) && !string.IsNullOrEmpty(theFile.oldPath))
                {
                    // This is the only absolute-path check: a relative target is rejected.
                    if (!Path.IsPathRooted(theFile.newPath))
                        theFile.Result = "现文件路径不正确!";
                    else
                    {
                        bool isExitOld = false;
                        if (File.Exists(theFile.newPath) || Directory.Exists(theFile.newPath))
                        {
                            isExitOld = true;
                            if (!Dilog)
                                Yn = MyIo.Dialog_YN("已存在 " + theFile.newPath + ",是否覆盖", ref Dilog, true);
                        }
                        try
                        {
                            if (File.Exists(theFile.oldPath))
                            {
                                if (!isExitOld || Yn)
                                {
                                    // Yn doubles as the overwrite flag: with no existing target
                                    // its value does not matter, and with one the copy only runs
                                    // after a yes. A target that is a directory makes File.Copy
                                    // throw, which lands in the catch.
                                    File.Copy(theFile.oldPath, theFile.newPath, Yn);
                                    theFile.Result = "复制成功";
                                }
                            }
                            else
                                theFile.Result = "原文件不存在！";
                        }
                        catch (Exception ex)
                        {
                            theFile.Result = "错误:" + ex.Message;
                        }
                    }
                }
            }
            exGrid1.InvalidateColumn(2);
        }
        //移动文件
        private void MoveFile(string result, bool reNameYn = false)
        {
            // Shared by Move and Rename; result is the text written on success, and reNameYn adds
            // the same-folder rule.
            bool Dilog = false;
            bool Yn = false;
            for (int i = 0; i < FileInfoLst.Count; i++)
            {
                xFileInfoClass theFile = FileInfoLst[i];
                theFile.Result = null;
                if (!string.IsNullOrEmpty(theFile.newPath) && !string.IsNullOrEmpty(theFile.oldPath))
                {
                    if (!Path.IsPathRooted(theFile.newPath))
                        theFile.Result = "现文件路径不正确!";
                    else
                    {
                        string oldFilePath;
                        string newFilePath;

                        if (reNameYn)     //如果是改名,则需要判断原路径和改名路径是否相同
                        {
                            try
                            {
                                oldFilePath = GetFilePath(theFile.oldPath);
                                newFilePath = GetFilePath(theFile.newPath);
                                // Rename only accepts a new name in the same folder, compared
                                // without case: D:\a\x.txt to D:\A\y.txt passes, D:\b\y.txt is
                                // refused.
                                if (oldFilePath.ToLower() != newFilePath.ToLower())
                                {
                                    theFile.Result = "新旧文件名路径不相同!";
                                    continue;
                                }
                            }
                            catch
                            {
                                theFile.Result = "文件路径不合法";
                                continue;
                            }

                        }

                        bool isExitOld = false;
                        if (File.Exists(theFile.newPath) || Directory.Exists(theFile.newPath))
                        {
                            isExitOld = true;
                            if (!Dilog)
                                Yn = MyIo.Dialog_YN("已存在 " + theFile.newPath + ",是否覆盖", ref Dilog, true);
                        }

                        try
                        {
                            if (File.Exists(theFile.oldPath))
                            {
                                if (isExitOld)
                                {
                                    if (Yn)
                                    {
                                        // MyDeleteFile is called on the existing target first,
                                        // because File.Move(source, dest) throws when the
                                        // destination already exists.
                                        MyIo.MyDeleteFile(theFile.newPath, false);
                                        File.Move(theFile.oldPath, theFile.newPath);
                                        theFile.Result = result;
                                    }
                                }
                                else
                                {
                                    File.Move(theFile.oldPath, theFile.newPath);
                                    theFile.Result = result;
                                }
                            }
                            else if (Directory.Exists(theFile.oldPath))             //如果是文件夹
                            {
                                if (isExitOld)
                                {
                                    if (Yn)
                                    {
                                        // Directory.Delete without the recursive flag throws for a
                                        // non-empty folder or when the target is a file; the catch
                                        // records that as an error and the source is not moved.
                                        Directory.Delete(theFile.newPath);              //先删除已经存在的文件夹
                                        Directory.Move(theFile.oldPath, theFile.newPath);
                                        theFile.Result = result;
                                    }
                                }
                                else
                                {
                                    Directory.Move(theFile.oldPath, theFile.newPath);
                                    theFile.Result = result;
                                }
                            }
                            else
                                theFile.Result = "原文件不存在！";
                        }
                        catch (Exception ex)
                        {
                            theFile.Result = "错误:" + ex.Message;
                        }
                    }
                }
            }
            exGrid1.InvalidateColumn(2);
        }
        //取出路径
        private string GetFilePath(string thePath)
        {
            // Strips one trailing separator, then returns the text before the last separator:
            // "C:\dir\f.txt" gives "C:\dir", "C:\f.txt" gives "C:", "C:\" gives "".
            if (thePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                thePath = thePath.Substring(0, thePath.Length - 1);
            }
            //取出父级路径
            int lastIndex = thePath.LastIndexOf(Path.DirectorySeparatorChar);
            string result = "";
            if (lastIndex > 1)
                result = thePath.Substring(0, lastIndex);
            return result;
        }
        //根据新路径,新建文件夹
        private void NewDir()
        {
            for (int i = 0; i < FileInfoLst.Count; i++)
            {
                xFileInfoClass theFile = FileInfoLst[i];
                // IsPathRooted is false for null or empty paths, so blank rows are skipped and
                // keep their previous Result, unlike Copy and Move, which clear it.
                if (Path.IsPathRooted(theFile.newPath))
                {
                    if (Directory.Exists(theFile.newPath))
                        theFile.Result = "已存在此路径";
                    else
                    {
                        try
                        {
                            Directory.CreateDirectory(FileInfoLst[i].newPath);
                            theFile.Result = "新建成功";
                        }
                        catch (Exception ex)
                        {
                            theFile.Result = "错误:" + ex.Message;
                        }
                    }
                }
            }
            exGrid1.InvalidateColumn(2);
        }
        //新增行
        private void AddRow()
        {
            // Example: choosing 20 appends 20 blank entries, then raises RowCount by 20.
            int AddNum = Convert.ToInt32(this.AddNum_toolStripComboBox.Text);
            for (int i = 0; i < AddNum; i++)
                FileInfoLst.Add(new xFileInfoClass("", ""));
            this.exGrid1.RowCount += AddNum;
        }

        //删除选定的行
        private void DeleteRow()
        {
            // Walks from the last row down so RemoveAt(i) does not shift the indexes of rows still
            // to be visited, keeping grid row i and list entry i aligned.
            for (int i = this.exGrid1.RowCount - 1; i >= 0; i--)
            {
                DataGridViewRow Dr = exGrid1.Rows[i];
                if (Dr.Selected)
                {
                    Dr.Selected = false;
                    exGrid1.Rows.Remove(Dr);
                    FileInfoLst.RemoveAt(i);
                }
            }
        }

        //退出
        private void Exit_ToolStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Add_ToolStripButton_Click(object sender, EventArgs e)
        {
            AddRow();
        }

        /// <summary>
        /// Supplies cell values on demand from FileInfoLst by column index: 0 is the old path, 1
        /// the new path, 2 the result; header cells with negative indexes are ignored.
        /// </summary>
        private void exGrid1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            //如果为负数、不作任何处理
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                //根据列的绑定信息，赋值单元格
                if (e.ColumnIndex == 0)
                    e.Value = this.FileInfoLst[e.RowIndex].oldPath;
                else if (e.ColumnIndex == 1)
                    e.Value = this.FileInfoLst[e.RowIndex].newPath;
                else if (e.ColumnIndex == 2)
                    e.Value = this.FileInfoLst[e.RowIndex].Result;
            }
        }
        //单元格编辑推送
        private void exGrid1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Only columns 0 and 1 are written back; a null edit value stays null, which Copy and
            // Move treat like an empty path.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                xFileInfoClass theRow = FileInfoLst[e.RowIndex];
                string theValue = e.Value != null ? e.Value.ToString() : null;
                if (e.ColumnIndex == 0)
                    theRow.oldPath = theValue;
                else if (e.ColumnIndex == 1)
                    theRow.newPath = theValue;
            }
        }

        private void Del_ToolStripButton_Click(object sender, EventArgs e)
        {
            DeleteRow();
        }
        //添加文件
        private void AddFiles_toolStripButton_Click(object sender, EventArgs e)
        {
            AddFiles();
        }

        private void ReplaceTxt_toolStripButton_Click(object sender, EventArgs e)
        {
            // The dialog receives this grid through theGrid, is shown modally, and is disposed
            // once it closes.
            frmReplace theFrm = new frmReplace();
            theFrm.theGrid = this.exGrid1;
            theFrm.ShowDialog();
            theFrm.Dispose();
        }

        private void Copy_toolStripButton_Click(object sender, EventArgs e)
        {
            CopyFile();
        }

        private void Move_toolStripButton_Click(object sender, EventArgs e)
        {
            MoveFile("移动成功");
        }

        private void Rename_toolStripButton_Click(object sender, EventArgs e)
        {
            // Rename reuses MoveFile with the same-folder check switched on.
            this.MoveFile("改名成功!", true);
        }

        private void NewDir_toolStripButton_Click(object sender, EventArgs e)
        {
            NewDir();
        }
    }
}
