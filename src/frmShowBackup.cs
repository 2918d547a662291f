/*
 * Runs either a folder backup or a cleanup of extra destination files in a dialog, on a background
 * worker started once the form is shown. StartWork picks BackupFile or DeleteMoreFile from
 * DeleteMoreFileYn; each walks a file listing, appends result rows to ShowInfoLst and uses Invoke
 * to add grid rows and update the status box on the UI thread. The grid is in virtual mode, so
 * CellValueNeeded reads ShowInfoLst by row index. CancelYn, ExitYn and DoneYn are shared by the UI
 * handlers and the worker: cancel stops the loop, exit also closes the form, and closing is
 * refused until DoneYn is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace MelvaZo
{
    public partial class frmShowBackup : Form
    {
        public frmShowBackup()
        {
            InitializeComponent();
        }
        #region 定义私有变量
        /// <summary>
        /// These public settings must be filled in before the form is shown, because the worker
        /// starts in Shown and reads them. Each listed path must begin with its root; paths are
        /// mapped by swapping the prefix, e.g. SourceDir "C:\A", DestDir "D:\B", file
        /// "C:\A\x\y.txt" gives "D:\B\x\y.txt", so both roots should end the same way regarding a
        /// trailing separator.
        /// </summary>
        public string SourceDir;       //源目录
        public string DestDir;         //目标目录 
        /// <summary>
        /// When true, an existing destination file is also replaced if its size differs, even when
        /// it is not older.
        /// </summary>
        public bool SameSzieYn;          //备份相同的文件
        public bool OverWritePromptYn;   //存在文件是否提示
        public bool DeleteMoreFileYn;    //删除多余的文件
        public FilterDataStruct Filter; //过滤条件   也是具备指令的过滤条件
        public HashSet<string> TypeExtDicts;  //文件类型的文件扩展名过滤器 
        
        /// <summary>
        /// One entry per grid row: str1 source path, str2 destination path, str3 result text. Each
        /// run starts a new list.
        /// </summary>
        private List<Str_Str_StrClass> ShowInfoLst;  //保存显示信息

        private bool CancelYn;         //退出标记
        private bool ExitYn;           //复制完后退出标记
        private bool DoneYn;           //是否完成标记
        /// <summary>
        /// Written on the worker and shown by ShowInfoText on the UI thread; Invoke waits, so the
        /// text shown is the one just set.
        /// </summary>
        private string showTxt = "";   //显示信息text
        #endregion
        /// <summary>
        /// Called on the UI thread after an entry is added to ShowInfoLst; raising RowCount makes
        /// the virtual grid ask for the new row's values, so the entry must already exist.
        /// Scrolling keeps the newest row visible.
        /// </summary>
        private void GridAddRow()
        {
            exGrid1.RowCount = exGrid1.RowCount + 1;
            exGrid1.FirstDisplayedScrollingRowIndex = this.exGrid1.RowCount - 1;
        }
        private void ShowInfoText()
        {
            Info_textBox.Text = showTxt;
        }
        #region 备份文件

        private void BackupFile()
        {
            IEnumerable<MyFileInfoClass> TheFiles = Win32.GetDirFile(SourceDir, true, "", LogicFilter.Contains, OpenFlags.FileAndDir);
            int n1 = SourceDir.Length;
            int n2 = DestDir.Length;
            ShowInfoLst = new List<Str_Str_StrClass>();
            // Passed by ref to every CopyFile call so an "apply to all" answer to the overwrite
            // prompt holds for the rest of the run.
            bool yn = false;
            bool YnOverWrite = false;
            int countN = 0;
            Action GridAddRow1 = new Action(GridAddRow);
            Action ShowInfoText1 = new Action(ShowInfoText);

            foreach (MyFileInfoClass myf in TheFiles)
            {
                try
                {
                    // Checked once per entry; a copy already under way finishes first.
                    if (CancelYn) break;
                    string SourceFile = myf.FileName;
                    string DestFile = DestDir + SourceFile.Substring(n1, SourceFile.Length - n1);
                    if (myf.DirYn)
                    {
                        // Folders that already exist add no row, and created folders never add to
                        // countN.
                        if (!System.IO.Directory.Exists(DestFile))
                        {
                            System.IO.Directory.CreateDirectory(DestFile);
                            ShowInfoLst.Add(new Str_Str_StrClass(SourceFile, DestFile, "已复制"));
                            exGrid1.Invoke(GridAddRow1);
                        }
                        continue;
                    }
                    else
                    {
                        showTxt = "正在处理：" + SourceFile;
                        this.Info_textBox.Invoke(ShowInfoText1);
                        // The filter applies only to files; folders are always mirrored.
                        if (Filter.OtherFilerYn)
                        {
                            if (!MyIo.FilterYn(Filter, myf, TypeExtDicts, null)) continue;
                        }
                        if (!System.IO.File.Exists(DestFile))
                        {
                            if (CopyFile(SourceFile, DestFile, false, ref yn, ref YnOverWrite, GridAddRow1)) countN++;
                        }
                        else
                        {
                            MyFileInfoClass m = new MyFileInfoClass();
                            // If neither lookup can read the destination's details, the file is
                            // skipped with no row.
                            bool yn1 = Win32.GetFileInformation(DestFile, ref m);
                            if (!yn1) yn1 = Win32.GetFileInfoEx(ref m, DestFile);
                            if (yn1)
                            {
                                // Example: source written later than the destination copies; same
                                // time but 10 vs 12 bytes copies only when SameSzieYn is set.
                                if (myf.FileWriteTime > m.FileWriteTime || (SameSzieYn && myf.FileSize != m.FileSize))
                                {
                                    if (CopyFile(SourceFile, DestFile, true, ref yn, ref YnOverWrite, GridAddRow1)) countN++;
                                    continue;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception for one entry skips it without a row, so the run continues.
                    continue;
                }
            }
            if (ExitYn)
            {
                this.Invoke(new Action(Close));
            }
            // The total counts the files copied, not created folders or failed copies.
            showTxt = "备份文件已完成,共复制了" + countN.ToString() + "个文件！";
            this.Info_textBox.Invoke(ShowInfoText1);
            // Set last, after the summary, so Exit and closing only succeed once the work is over.
            DoneYn = true;
        }
        /// <summary>
        /// 复制文件,只当文件距上次修改时间变化后，再复制
        /// </summary>
        private bool CopyFile(string SourceFileName, string DestFileName, bool DestExistsYn, ref bool allYn, ref bool OverWriteYn, Action gridAdd)
        {
            // Returns true only when the copy succeeded. A declined overwrite returns false and
            // adds no row; a failed copy adds a row holding the exception message.
            bool yn = false;
            if (CancelYn)
            {
                return false;
            }
            if (DestExistsYn)
            {
                if (OverWritePromptYn)
                {
                    // Once the dialog sets allYn, the last OverWriteYn answer is reused without
                    // asking again.
                    if (!allYn)
                    {
                        OverWriteYn = MyIo.Dialog_YN("已存在 " + DestFileName + ",是否覆盖", ref allYn, true);
                    }
                    if (!OverWriteYn) return false;
                }
            }
            try
            {
                // File.Copy cannot overwrite a read-only file, so that attribute is cleared first.
                if ((DestExistsYn) && ((System.IO.File.GetAttributes(DestFileName) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly))
                {
                    System.IO.File.SetAttributes(DestFileName, System.IO.FileAttributes.Normal);
                }
                System.IO.File.Copy(SourceFileName, DestFileName, true);
                ShowInfoLst.Add(new Str_Str_StrClass(SourceFileName, DestFileName, "已复制"));
                yn = true;
            }
            catch (Exception ex)
            {
                ShowInfoLst.Add(new Str_Str_StrClass(SourceFileName, DestFileName, ex.Message));
                yn = false;
            }
            exGrid1.Invoke(gridAdd);
            return yn;
        }
        #region 删除多余文件

        /// <summary>
        /// 删除多余文件,只对文件进行扫描，扫描目标目录下的所有文件，如果在源目录中找不到就删除掉目标目录中的文件。 
        /// </summary>
        private void DeleteMoreFile()
        {
            // Walks only files under DestDir and maps each back under SourceDir by prefix; a file
            // with no source counterpart is offered for deletion. The yn/YnDelete pair works like
            // the overwrite prompt: after "apply to all" the last answer is reused. There is no
            // per-file catch, so an exception ends the run and reaches RunWorkerCompleted.
            int n1 = DestDir.Length;
            bool yn = false;
            bool YnDelete = false;
            ShowInfoLst = new List<Str_Str_StrClass>();
            int countN = 0;
            Action GridAddRow1 = new Action(GridAddRow);
            Action ShowInfoText1 = new Action(ShowInfoText);
            IEnumerable<MyFileInfoClass> TheFiles = Win32.GetDirFile(DestDir, true, "", LogicFilter.Contains, OpenFlags.OnlyFile);
            foreach (MyFileInfoClass myf in TheFiles)
            {
                if (CancelYn) break;

                string SourceFile = SourceDir + myf.FileName.Substring(n1, myf.FileName.Length - n1);
                string DestFile = myf.FileName;
                showTxt = "正在判断：" + DestFile;
                this.Info_textBox.Invoke(ShowInfoText1);
                if (!System.IO.File.Exists(SourceFile))
                {
                    if (!yn)
                    {
                        YnDelete = MyIo.Dialog_YN("是否删除" + DestFile, ref yn, true);
                    }
                    if (YnDelete)
                    {
                        string err = MyIo.MyDeleteFile(DestFile, true);
                        // MyDeleteFile's return is treated as null on success and as error text
                        // otherwise; only successes are counted.
                        if (err == null)
                        {
                            ShowInfoLst.Add(new Str_Str_StrClass("", DestFile, "已删除"));
                            exGrid1.Invoke(GridAddRow1);
                            countN++;
                        }
                        else
                        {
                            ShowInfoLst.Add(new Str_Str_StrClass("", DestFile, "错误:" + err));
                            exGrid1.Invoke(GridAddRow1);

                        }
                    }
                }
            }
            showTxt = "共删除了" + countN.ToString() + "个文件！";
            this.Info_textBox.Invoke(ShowInfoText1);
            DoneYn = true;
        }
        #endregion

        /// <summary>
        /// Builds a path by following ParentId through DirDict, putting each parent name and a
        /// separator in front, until an id is missing or id 1 has been added; then SourceDir is
        /// prepended. Example: "a.txt" with parent 5 "sub" whose parent 1 is "root" gives SourceDir
        /// + "root\sub\a.txt".
        /// </summary>
        private string GetFullPath(Dictionary<int, MyFileInfoClass> DirDict, MyFileInfoClass theFile)
        {
            string s = theFile.FileName;
            MyFileInfoClass m;
            for (int n = theFile.ParentId; DirDict.TryGetValue(n, out m); n = m.ParentId)
            {
                s = m.FileName + Path.DirectorySeparatorChar + s;
                if (n == 1) break;
            }
            s = SourceDir + s;
            return s;
        }
        #endregion
        #region 控件事件
        private void exGrid1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Column 0 shows the source, 1 the destination, and any other index the result
                // text.
                if (e.ColumnIndex == 0) ////源文件
                {
                    e.Value = ShowInfoLst[e.RowIndex].str1;
                }
                else if (e.ColumnIndex == 1)    ////目标文件
                {
                    e.Value = ShowInfoLst[e.RowIndex].str2;
                }
                else                           ////结果
                {
                    e.Value = ShowInfoLst[e.RowIndex].str3;
                }
            }
        }
        private void frmShowBackup_Shown(object sender, EventArgs e)
        {

            // Started here rather than in Load so the form's handle exists before the worker's
            // first Invoke.
            this.backgroundWorker1.RunWorkerAsync();

        }
        private void StartWork()
        {
            if (!DeleteMoreFileYn)
            {
                BackupFile();
            }
            else
            {
                DeleteMoreFile();
            }
        }
        private void Cancel_button_Click(object sender, EventArgs e)
        {
            // Only raises the flag; the worker stops at its next check and still writes its
            // summary.
            CancelYn = true;
        }

        private void Exit_button_Click(object sender, EventArgs e)
        {
            // If the work is still running, the flags stop it and RunWorkerCompleted closes the
            // form when it ends.
            CancelYn = true;
            ExitYn = true;
            if (DoneYn) Close();
        }


        private void frmShowBackup_FormClosing(object sender, FormClosingEventArgs e)
        {
            CancelYn = true;
            ExitYn = true;
            // A close while work runs is refused, but the flags stop the run and
            // RunWorkerCompleted closes the form afterwards.
            e.Cancel = !DoneYn;
        }
        private void frmShowBackup_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.jaltetor22;
        }
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            StartWork();
            
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Work that stopped on an error outside a single file (a folder that cannot be read)
            // is over too: the error is shown and the form may close.
            if (e.Error != null)
            {
                DoneYn = true;
                CommClass.ShowErrDialog(e.Error);
            }
            // DoneYn is already true here, set by the worker or just above, so this Close passes
            // FormClosing.
            if (ExitYn)
            {
                Close();
            }
        }

        #endregion
    }
}
