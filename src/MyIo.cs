/*
 * Carries out file operations for a file-list window: delete to the recycle bin or for good, move,
 * copy and cut through the clipboard, create folders, rename with updates to the MFT index and
 * history, and compute grid cell values and filters. Batch operations clear the static CancelYn at
 * their start, test it before each item, raise ShowFileNameEvent per item and collect error texts
 * into one list shown once through CommClass.ShowErrForm. Dialogs and clipboard reads are re-run
 * on the UI thread when CommClass.UiThreadForm returns a form. Paste answers to overwrite
 * questions are shared by ref across a whole batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;


namespace MelvaZo
{

    class MyIo
    {


        /// <summary>
        /// Read by ReName: when true, each file's folder is looked up in the MFT index instead of
        /// using the current folder.
        /// </summary>
        public bool ShowChildYn = false;

        /// <summary> 显示正在处理的文件 </summary>
        public delegate void ShowFileNameDelegate(string info, string fileName);
        public event ShowFileNameDelegate ShowFileNameEvent;
        /// <summary> 一项工作结束 </summary>
        public event Action FileWorkCompleted;
        /// <summary> 粘贴时包括文件夹 </summary>
        public bool PasteWithDirYn = false;
        /// <summary> 只粘贴文件夹(不含文件) </summary>
        public bool PasteOnlyDirYn = false;
        /// <summary> 取消正在进行的工作 </summary>
        public static bool CancelYn = false;

        /// <summary>
        /// The event is raised only when a handler is attached, so every operation also runs
        /// without a listener.
        /// </summary>
        void ShowFileName(string info, string fileName)
        {
            if (ShowFileNameEvent != null) ShowFileNameEvent(info, fileName);
        }

        void WorkCompleted()
        {
            if (FileWorkCompleted != null) FileWorkCompleted();
        }

        /// <summary>
        /// 删除文件和文件夹(全路径)
        /// </summary>
        /// <param name="showChildYn">是否显示了子孙目录,是则不能删除目录</param>
        public void DeleteFile(List<string> paths, bool showChildYn, bool toRecyclerYn)
        {
            // CancelYn is static, so setting it anywhere stops whichever batch is running before
            // its next path; the item already under way still finishes.
            CancelYn = false;
            List<string> errFile = new List<string>();
            // A path that is neither an existing file nor an existing directory is skipped without
            // an error entry.
            foreach (string FullPath in paths)
            {
                if (CancelYn) break;
                ShowFileName("正在删除:", FullPath);
                try
                {
                    if (File.Exists(FullPath))
                    {
                        if (toRecyclerYn)
                            SendToRecycleBin(FullPath, false);
                        else
                            File.Delete(FullPath);
                    }
                    else if (Directory.Exists(FullPath))
                    {
                        // While descendants are shown, directories are refused with an error
                        // entry; otherwise they go to the recycle bin or are removed recursively.
                        if (showChildYn)
                            errFile.Add("选择显示子文件夹时不能删除目录!目录名称:" + FullPath);
                        else if (toRecyclerYn)
                            SendToRecycleBin(FullPath, true);
                        else
                            Directory.Delete(FullPath, true);
                    }
                }
                catch (System.Exception ex)
                {
                    errFile.Add("删除 " + FullPath + " 发生错误:" + ex.Message);
                }
            }
            // Errors are shown once after the loop, and FileWorkCompleted is raised even when the
            // batch was cancelled.
            CommClass.ShowErrForm(errFile);
            WorkCompleted();
        }

        /// <summary>
        /// 移动文件(全路径)到目录 destPath, 忽略目录; 已存在时询问是否覆盖
        /// </summary>
        public void MoveFile(List<string> paths, string destPath)
        {
            CancelYn = false;
            List<string> errPath = new List<string>();
            // Once the user ticks apply-to-all, the last OverWriteYn answer decides every later
            // clash without asking again.
            bool AllYn = false;
            bool OverWriteYn = false;
            foreach (string FileFullPath in paths)
            {
                if (CancelYn) break;
                // Only files are moved; directories and vanished paths are skipped silently.
                if (!File.Exists(FileFullPath)) continue;
                ShowFileName("正在移动:", FileFullPath);
                try
                {
                    string FileName = Path.GetFileName(FileFullPath);
                    string a = Path.Combine(destPath, FileName);
                    if (File.Exists(a))
                    {
                        if (!AllYn)
                        {
                            OverWriteYn = Dialog_YN("已存在 " + FileName + ",是否覆盖", ref AllYn, true);
                        }
                        if (!OverWriteYn) continue;
                        // The existing target is removed first because File.Move throws when the
                        // destination file exists; a declined clash leaves the source where it is.
                        File.Delete(a);
                    }
                    File.Move(FileFullPath, a);
                }
                catch (Exception ex)
                {
                    errPath.Add("在移动 " + FileFullPath + " 时发生错误:" + ex.Message);
                }
            }
            CommClass.ShowErrForm(errPath);
            WorkCompleted();
        }

        /// <summary>
        /// 删除grid中选择的文件
        /// </summary>
        /// <param name="exGrid1"></param>
        /// <param name="mft"></param>
        /// <param name="FileList">文件列表,是用于判断是否是目录</param>
        /// <param name="ShowChildYn">是否显示了子孙目录,是则不能删除目录</param>
        /// <param name="ToRecyclerYn">删除到回收站</param>
        public void DeleteFile(exGrid exGrid1, MftFileInfoClass mft, List<MyFileInfoClass> FileList, bool ShowChildYn, bool ToRecyclerYn = true)
        {
            // Row positions index FileList directly, so FileList must hold the entries in the same
            // order as the grid rows.
            int ch = exGrid1.SelectedRows.Count;
            if (ch > 0)
            {
                bool AllYn = false;
                // One confirmation covers all selected rows; ShowAllYn is false because there is
                // no per-item question here.
                if (Dialog_YN("将要删除 " + ch + " 个文件或文件夹,是否要继续?", ref AllYn, false))
                {

                    List<string> errFile = new List<string>();

                    foreach (DataGridViewRow dr in exGrid1.SelectedRows)
                    {
                        string FullPath = dr.Cells["Col_FullPath"].Value.ToString();
                        MyFileInfoClass fln = FileList[dr.Index];
                        //是目录或文件?

                        try
                        {
                            //如果是文件
                            if (!fln.DirYn && File.Exists(FullPath))
                            {
                                if (ToRecyclerYn)
                                {
                                    SendToRecycleBin(FullPath, false);

                                }
                                else
                                {
                                    File.Delete(FullPath);
                                }

                            }
                            else
                            {
                                // Rows marked as folders, and files no longer on disk, land here;
                                // only an existing directory is deleted, anything else is skipped
                                // silently.
                                if (Directory.Exists(FullPath))
                                {

                                    if (ShowChildYn)
                                    {
                                        errFile.Add("选择显示子文件夹时不能删除目录!目录名称:" + FullPath);
                                    }
                                    else
                                    {
                                        //如果是目录
                                        FullPath = FullPath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? FullPath : FullPath + Path.DirectorySeparatorChar;
                                        if (ToRecyclerYn)
                                        {
                                            SendToRecycleBin(FullPath, true);
                                        }
                                        else
                                        {
                                            Directory.Delete(FullPath, true);
                                        }

                                    }
                                }

                            }

                        }
                        catch (System.Exception ex)
                        {
                            string s = "删除 " + FullPath + " 发生错误:" + ex.Message;
                            errFile.Add(s);
                        }
                    }
                    // Unlike the path-list overload, this one neither clears CancelYn nor raises
                    // FileWorkCompleted.
                    CommClass.ShowErrForm(errFile);

                }
            }
            else
            {
                MessageBox.Show("请选择要删除的文件(选择整行)!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 删除目录下的所有文件
        /// </summary>
        /// <param name="thePath"></param>
        /// <param name="ToRecyclerYn"></param>
        /// <returns></returns>
        public bool DeleteDir(string thePath, bool ToRecyclerYn = true)
        {
            // True only when the delete call returned without an exception; a missing folder gives
            // false with no message, and a failure shows a message box and gives false.
            bool b = false;
            if (Directory.Exists(thePath))
            {
                try
                {

                    if (ToRecyclerYn)
                    {
                        SendToRecycleBin(thePath, true);

                    }
                    else
                    {
                        Directory.Delete(thePath, true);
                    }
                    b = true;

                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("删除目录:" + thePath + " 时发生错误:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            return b;

        }
        /// <summary>
        /// Each name in dirs is appended to thePath, so a name with separators creates nested
        /// folders in one call.
        /// </summary>
        public void CreateDirs(string[] dirs, string thePath)
        {
            // A trailing separator is added so plain concatenation joins correctly: "D:\work" with
            // "a\b" gives "D:\work\a\b", and CreateDirectory makes both levels.
            thePath = thePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? thePath : thePath + Path.DirectorySeparatorChar;

            List<string> errDir = new List<string>();

            foreach (string dr in dirs)
            {
                char strInvalid = InvalidPathYn(dr);

                // Only names with no invalid character are created; the rest go to the error list
                // with the offending character.
                if (strInvalid == (char)0)
                {

                    try
                    {
                        DirectoryInfo di1 = Directory.CreateDirectory(thePath + dr);
                        continue;
                    }
                    catch (System.Exception ex)
                    {
                        errDir.Add("新建目录:" + dr + " 时发生错误:" + ex.Message);
                    }

                }
                else
                {
                    errDir.Add("目录名称:" + dr + " 包含非法字符: " + strInvalid);
                }
            }
            // All failures are shown together after every name has been tried.
            CommClass.ShowErrForm(errDir);
        }
        /// <summary>
        /// Returns the first invalid file-name character in thePath, or (char)0 if none. The directory separator
        /// is allowed so names can hold sub-folders.
        /// </summary>
        public char InvalidPathYn(string thePath)
        {
            // The character returned is the first one in GetInvalidFileNameChars order that occurs
            // in the text, not the first by position in the text.
            char res = (char)0;
            char[] invalid = Path.GetInvalidFileNameChars();
            foreach (char s in invalid)
            {
                // Only Path.DirectorySeparatorChar is exempt, so on Windows a "/" in a name is
                // still reported.
                if (thePath.Contains(s) && s != Path.DirectorySeparatorChar)
                {
                    res = s;
                    break;
                }
            }
            return res;

        }




        //系统操作文件位置放入剪贴板
        public void CopyFileToClipboard(string[] files, bool cutYn)
        {
            if (files == null) return;
            try
            {
                // The FileDrop entry holds the paths; the DropEffect stream beside it tells
                // readers whether the paths were cut or copied.
                IDataObject data = new DataObject(DataFormats.FileDrop, files);
                MemoryStream memo = new MemoryStream(4);
                // The 4-byte little-endian DropEffect value: Move marks a cut, Copy | Link a copy.
                // GetClipBoardFileCut reads the first byte back.
                byte[] bytes = new byte[] { (byte)(cutYn ? DragDropEffects.Move : DragDropEffects.Copy | DragDropEffects.Link), 0, 0, 0 };
                memo.Write(bytes, 0, bytes.Length);
                // The stream is rewound so a reader starts at the effect value instead of at the
                // end of the written bytes.
                memo.Position = 0;
                data.SetData("Preferred DropEffect", memo);
                Clipboard.SetDataObject(data);
            }
            catch (System.Exception ex)
            {
                CommClass.ShowErrDialog(ex);
            }
        }

        //移动文件列表里选择的文件
        public void MoveFile(exGrid exGrid1, List<MyFileInfoClass> FileList)
        {

            // Grid variant: the destination comes from the folder picker, and only selected whole
            // rows count.
            if (exGrid1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择要移动的文件(点击表格行首选择整行)!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            //获得新目录
            string NewPath = SelectPath();
            if (string.IsNullOrEmpty(NewPath))
            {
                return;
            }
            List<string> errPath = new List<string>();

            bool AllYn = false;//返回的是都确认或取消
            bool OverWriteYn = false;

            foreach (DataGridViewRow dgv1 in exGrid1.SelectedRows)
            {
                // As in the grid delete, the row index is used as the FileList index.
                MyFileInfoClass fln = FileList[dgv1.Index];
                string FileFullPath = dgv1.Cells["Col_FullPath"].Value.ToString();
                //只移动文件，忽略目录
                if (fln.DirYn || !File.Exists(FileFullPath))
                {
                    continue;
                }

                bool MoveOk = false;


                try
                {

                    string FileName = fln.FileName;
                    // NewPath is used without adding a separator, so this needs SelectPath to
                    // return a path ending in a separator.
                    string a = NewPath + FileName;

                    if (File.Exists(a))
                    {

                        // After apply-to-all was chosen, the stored OverWriteYn answer alone
                        // decides; a declined clash leaves MoveOk false and the row stays.
                        if (AllYn)
                        {
                            if (OverWriteYn)
                            {
                                File.Delete(a);
                                File.Move(FileFullPath, a);
                                MoveOk = true;

                            }
                        }
                        else
                        {
                            OverWriteYn = Dialog_YN("已存在 " + FileName + ",是否覆盖", ref AllYn, true);
                            if (OverWriteYn)
                            {
                                File.Delete(a);
                                File.Move(FileFullPath, a);
                                MoveOk = true;

                            }
                        }
                    }
                    else
                    {
                        File.Move(FileFullPath, a);
                        MoveOk = true;
                    }

                    //移动成功则从列表中删除相应行
                    if (MoveOk)
                    {
                        // The entry and its row are removed together so FileList and the grid keep
                        // the same indexes for later rows.
                        FileList.RemoveAt(dgv1.Index);
                        exGrid1.Rows.Remove(dgv1);
                    }




                }
                catch (Exception ex)
                {
                    string s = "在移动 " + FileFullPath + " 时发生错误:" + ex.Message;

                    errPath.Add(s);


                }
            }

            // Errors are shown once; this overload does not raise FileWorkCompleted.
            CommClass.ShowErrForm(errPath);

        }

        //从剪贴板粘贴到当前目录
        public void PasteFileFromClipborad()
        {
            // The cut flag and the file list are read separately, each through the UI thread when
            // needed.
            bool cutYn = GetClipBoardFileCut();
            string[] files = getFilesFromClipBoard();
            if (files != null)
            {
                // Pastes into the current folder held in GlobalClass; an empty clipboard pastes
                // nothing.
                PasteFiles(GlobalClass.Main_Current_DirPath, files, cutYn);
            }
            // FileWorkCompleted is raised even when the clipboard held no files.
            WorkCompleted();
        }

        //复制文件到指定目录
        public void PasteFiles(string destPath, string[] files, bool CutYn)
        {
            // The trailing separator added here lets StartPasteFile compare its source and target
            // paths as full strings.
            destPath = destPath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? destPath : destPath + Path.DirectorySeparatorChar;
            List<string> errColl = new List<string>();

            // Both flags go by ref into StartPasteFile and CopyFolder, so one apply-to-all answer
            // covers the loose files and every file inside copied folders.
            bool AllYn = false;//返回的是都确认或取消
            bool OverWriteYn = false;

            CancelYn = false;
            foreach (string fn in files)
            {
                if (CancelYn) break;
                // PasteOnlyDirYn skips loose files and copies folders as structure only;
                // PasteWithDirYn also copies folders with their files; with neither flag, folders
                // are ignored.
                if (File.Exists(fn))
                {
                    if (!PasteOnlyDirYn) StartPasteFile(fn, destPath, ref AllYn, ref OverWriteYn, CutYn, errColl);
                }
                else if (Directory.Exists(fn) && (PasteWithDirYn || PasteOnlyDirYn))
                {
                    string dirName = Path.GetFileName(fn);
                    // A folder is copied into a subfolder of the same name: "C:\x\docs" pasted
                    // into "D:\y\" goes to "D:\y\docs".
                    string destDir = Path.Combine(destPath, dirName);
                    CopyFolder(fn, destDir, errColl, ref AllYn, ref OverWriteYn, CutYn);
                }
            }



            // Errors are shown once here; FileWorkCompleted is left to the caller.
            CommClass.ShowErrForm(errColl);
        }
        private void StartPasteFile(string fn, string destPath, ref bool allYn, ref bool OverWriteYn, bool CutYn, List<string> errColl)
        {
            // A cut is done as a copy followed by deleting the source, and the source is deleted
            // only when the copy succeeded.
            bool PasteOk = false;
            if (CancelYn) return;
            ShowFileName("正在复制:", fn);

            try
            {
                string FileName = Path.GetFileName(fn);
                string destFile = Path.Combine(destPath, FileName);

                // Equal paths mean the file is pasted into its own folder; it then gets a new " -
                // 副本" name through GetSameXFileName rather than an overwrite question.
                if (fn != destFile)
                {

                    if (File.Exists(destFile))
                    {

                        // A declined overwrite leaves PasteOk false, so on a cut the source file
                        // is kept.
                        if (allYn)
                        {
                            if (OverWriteYn)
                            {
                                File.Delete(destFile);
                                File.Copy(fn, destFile);
                                PasteOk = true;

                            }
                        }
                        else
                        {
                            // The question shows the source's full path, not the target's.
                            OverWriteYn = Dialog_YN("已存在 " + fn + ",是否覆盖", ref allYn, true);
                            if (OverWriteYn)
                            {
                                File.Delete(destFile);
                                File.Copy(fn, destFile);
                                PasteOk = true;
                            }
                        }
                    }
                    else
                    {
                        File.Copy(fn, destFile);
                        PasteOk = true;
                    }

                }
                else
                {
                    // When GetSameXFileName finds no free name it returns "", File.Copy then
                    // throws, and the error is recorded by the catch below.
                    destFile = GetSameXFileName(fn);
                    File.Copy(fn, destFile);
                    PasteOk = true;
                }



            }
            catch (Exception ex)
            {
                errColl.Add("复制" + fn + "时，发生错误:" + ex.Message);
            }

            // A failed delete after a good copy is recorded separately; the copy stays in place.
            if (CutYn)
            {
                if (PasteOk)
                {
                    try
                    {
                        File.Delete(fn);
                    }
                    catch (System.Exception ex)
                    {
                        errColl.Add("删除 " + fn + " 时,发生错误:" + ex.Message);
                    }
                }
            }
        }

        //复制目录
        public int CopyFolder(string sourceFolder, string destFolder, List<string> errColl, ref bool allYn, ref bool OverWriteYn, bool CutYn)
        {
            //对于文件夹
            sourceFolder = sourceFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? sourceFolder : sourceFolder + Path.DirectorySeparatorChar;
            // Both paths end with a separator so the equality test below is not defeated by a
            // trailing separator.
            destFolder = destFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? destFolder : destFolder + Path.DirectorySeparatorChar;

            // Returns 1 when the folder was processed and 0 when it was refused or an exception
            // stopped it; details go to errColl.
            try
            {
                //先要判断目标路径是否和原路径相同，相同则换个路径
                if (destFolder == sourceFolder)
                {
                    // Copying a folder onto itself makes a sibling instead: "C:\d\docs\" becomes
                    // "C:\d\docs - 副本".
                    destFolder = GetSameXFileName(sourceFolder);

                }
                // A destination inside the source would be copied into itself again and again.
                if (destFolder.StartsWith(sourceFolder, StringComparison.Ordinal))
                {
                    errColl.Add("不能将文件夹 " + sourceFolder + " 复制到它自己的子文件夹中!");
                    return 0;
                }

                // The target folder is created before any file is copied, so an empty source still
                // yields an empty copy.
                if (!Directory.Exists(destFolder))
                {
                    Directory.CreateDirectory(destFolder);
                }


                string[] files;
                // With PasteOnlyDirYn no files are copied, and only the folder tree is rebuilt.
                files = PasteOnlyDirYn ? new string[0] : Directory.GetFiles(sourceFolder);
                foreach (string file in files)
                {
                    if (File.Exists(file))
                    {
                        // Files pass through StartPasteFile with the shared flags, so a cut
                        // deletes each source file after its own copy.
                        StartPasteFile(file, destFolder, ref allYn, ref OverWriteYn, CutYn, errColl);
                    }

                }

                // Path.Combine returns its second argument when that is rooted, so the source path
                // is right whether GetDirInDir yields full paths or bare names.
                string[] pathArr = Win32.GetDirInDir(sourceFolder).ToArray();
                foreach (string path in pathArr)
                {
                    string folders1 = Path.GetFileName(path);
                    string destfolders1 = Path.Combine(destFolder, folders1);

                    string sourcefolders1 = Path.Combine(sourceFolder, path);

                    // The recursive call catches its own errors and returns 0, so one failing
                    // subfolder does not stop its siblings.
                    CopyFolder(sourcefolders1, destfolders1, errColl, ref allYn, ref OverWriteYn, CutYn);
                }

                return 1;
            }
            catch (System.Exception ex)
            {
                // An exception stops only this folder; the entry names the source folder.
                errColl.Add("在复制 " + sourceFolder + " 时发生错误:" + ex.Message);
                return 0;
            }


        }

        public string GetSameXFileName(string fn)
        {
            string ResName = "";

            string path = Path.GetDirectoryName(fn);
            if (File.Exists(fn))
            {
                // For a folder path ending in a separator, GetDirectoryName returns the folder
                // itself with no trailing separator, so the copy name ends up beside it without a
                // separator between. Only existing files get one added here.
                path = path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
            }
            string FileName = Path.GetFileNameWithoutExtension(fn);
            string Ext = Path.GetExtension(fn);

            // Example: "C:\d\a.txt" tries "C:\d\a - 副本.txt", then "a - 副本 (2).txt" up to "(999)";
            // a name taken by either a file or a folder is skipped, and "" comes back when every
            // one is taken.
            for (int i = 1; i < 1000; i++)
            {
                string s = FileName + " - 副本";
                if (i != 1) s += " (" + i + ")";
                s = path + s + Ext;
                if (!(File.Exists(s) || Directory.Exists(s)))
                {
                    ResName = s;
                    break;
                }
            }

            return ResName;


        }

        //判断剪切板中是否是剪切的文件
        public static bool GetClipBoardFileCut()
        {
            // mono 在工作线程上读剪贴板时有时读不到: 在界面线程上读
            Form ui = CommClass.UiThreadForm();
            // When CommClass.UiThreadForm returns a form, the same method runs again through that
            // form's Invoke and its result is returned.
            if (ui != null) return (bool)ui.Invoke(new Func<bool>(GetClipBoardFileCut));
            bool b = false;
            IDataObject data = Clipboard.GetDataObject();
            // An empty clipboard gives no data object (mono): nothing to paste.
            if (data == null || !data.GetDataPresent(DataFormats.FileDrop))
            {
                return b;
            }

            MemoryStream memo = (MemoryStream)data.GetData("Preferred DropEffect", true);
            if (memo != null)
            {
                // Mono hands back the same stream on every read of the clipboard
                memo.Position = 0;
                // Only the first byte is read: CopyFileToClipboard writes 2 (Move) for a cut,
                // giving true, and 5 (Copy | Link) for a copy, giving false; a missing DropEffect
                // also gives false.
                DragDropEffects flag = (DragDropEffects)memo.ReadByte();
                if ((flag & DragDropEffects.Move) == DragDropEffects.Move)
                {
                    b = true;
                }
                else if ((flag & DragDropEffects.Copy) == DragDropEffects.Copy)
                {
                    b = false;
                }
            }
            return b;
        }
        //在剪切板中获得文件名
        public static string[] getFilesFromClipBoard()
        {
            Form ui = CommClass.UiThreadForm();
            if (ui != null) return (string[])ui.Invoke(new Func<string[]>(getFilesFromClipBoard));
            // Null comes back both when there is no FileDrop data and when its list is empty, so
            // callers only need to test for null.
            object o = Clipboard.GetData(DataFormats.FileDrop);
            string[] filenames = null;
            if (o is string[] && (o as string[]).Length != 0)
            {
                filenames = o as string[];

            }
            return filenames;
        }


        //获取在exgrid1中选择的文件列表
        public string[] GetSelectFiles(exGrid exGrid1)
        {
            // Null when nothing is selected; otherwise paths in the order of SelectedRows.
            int ch = exGrid1.SelectedRows.Count;
            if (ch > 0)
            {
                string[] files = new string[ch];
                int i = 0;
                foreach (DataGridViewRow dr in exGrid1.SelectedRows)
                {
                    files[i] = dr.Cells["Col_FullPath"].Value.ToString();
                    i++;
                }

                return files;

            }

            return null;


        }


        /// <summary>
        /// 重命名文件
        /// </summary>
        /// <param name="fileLst">全部文件信息</param>
        /// <param name="NewFileNameDict">key:文件id,value:新文件名</param>
        /// <param name="ShowExtYn">文件名称中带后缀名否？</param>
        /// <param name="AutoSaveYn">是否自动保存改名历史</param>
        /// <param name="RenameDirs"></param>
        /// <returns></returns>

        public int ReName(List<MyFileInfoClass> fileLst, Dictionary<int, string> NewFileNameDict, bool ShowExtYn, bool AutoSaveYn, out Dictionary<string, string> RenameDirs)
        {

            // Walks fileLst and renames only entries whose id is a key of NewFileNameDict,
            // stopping once as many entries as the dictionary first held have been met; returns
            // the number of successful renames.
            List<string> errColl = new List<string>();

            bool SaveChangeYn = false;
            int sucessCount = 0;
            int dicCount = 0;
            int FileCount = NewFileNameDict.Count;
            RenameDirs = new Dictionary<string, string>();


            // Names are joined to path by plain concatenation, so path must end with a separator;
            // with ShowChildYn an id of 0 keeps the path used for the entry before it.
            string path = GlobalClass.Main_Current_DirPath;
            foreach (MyFileInfoClass fln in fileLst)
            {
                if (dicCount == FileCount)
                {
                    break;
                }

                if (NewFileNameDict.ContainsKey(fln.id))
                {
                    dicCount += 1;
                    bool Exists = false;

                    if (ShowChildYn)
                    {
                        if (fln.id != 0)
                        {
                            path = GlobalClass.Main_Mft.MftFiles.GetPath(fln);
                        }
                    }

                    string NewFileName = NewFileNameDict[fln.id];

                    // Kept without the appended extension, as the value stored in RenameDirs for a
                    // folder.
                    string pureFileName = NewFileName;
                    string s1 = path + NewFileName;
                    string oldPath = path + fln.FileName;


                    //文件名判断是否存在
                    if (!fln.DirYn)
                    {
                        // With extensions hidden, the user's name lacks one, so the old extension
                        // is appended; an extensionless file keeps none.
                        if (!ShowExtYn && fln.Ext != "")
                        {
                            // Example: extensions hidden, file "a.txt", user name "b": the target
                            // becomes path + "b.txt" and NewFileName "b.txt".
                            s1 += "." + fln.Ext;
                            NewFileName += "." + fln.Ext;
                        }
                        Exists = File.Exists(s1);
                    }
                    else
                    {
                        Exists = Directory.Exists(s1);
                    }
                    // A name that differs only in letter case finds the entry itself where the file
                    // system ignores case; only another entry (another file id) is a clash.
                    bool caseOnlyYn = string.Equals(s1, oldPath, StringComparison.OrdinalIgnoreCase);
                    if (Exists && caseOnlyYn)
                    {
                        MyFileInfoClass a = new MyFileInfoClass(), b = new MyFileInfoClass();
                        // Both lookups fill the file id; equal ids mean the existing entry is the
                        // file itself, and if either lookup fails the clash stands.
                        Exists = !(Win32.GetFileInformation(s1, ref a) && Win32.GetFileInformation(oldPath, ref b) && a.id == b.id);
                    }

                    // This comparison is exact, so a name that changes only letter case counts as
                    // a change.
                    if (fln.FileName != NewFileName)
                    {
                        if (Exists)
                        {
                            errColl.Add("已存在此文件名:" + Path.GetFileName(s1) + "，无法改名!");
                        }
                        else
                        {
                            try
                            {
                                // Directory.Move renames both files and folders. It refuses a name that
                                // differs only in letter case, so that rename goes through a free
                                // temporary name.
                                string fromPath = oldPath;
                                if (caseOnlyYn)
                                {
                                    // Example: "a.txt" moves to "a.txt." plus 32 hex digits, then
                                    // to "A.txt".
                                    fromPath = oldPath + "." + Guid.NewGuid().ToString("N");
                                    Directory.Move(oldPath, fromPath);
                                }
                                Directory.Move(fromPath, s1);
                                // A renamed id is removed, so afterwards the dictionary holds only
                                // entries not renamed; FileCount was taken before, so the early
                                // stop is unaffected.
                                NewFileNameDict.Remove(fln.id);
                                if (AutoSaveYn)
                                {
                                    // SaveChangeYn goes by ref so the history calls can track
                                    // whether anything was changed.
                                    GlobalClass.MainXml.SaveRenameHistroy(fln, path, ref SaveChangeYn, oldPath, s1);
                                }

                                if (fln.DirYn)
                                {
                                    // The key ends in a separator so callers can match it as a
                                    // folder prefix.
                                    RenameDirs.Add(oldPath + Path.DirectorySeparatorChar, pureFileName);
                                }
                                // 索引中的文件或目录也改名
                                MyDirInfo parentDir = GlobalClass.Main_Mft.MftFiles.GetDir(path);
                                if (parentDir != null) GlobalClass.Main_Mft.MftFiles.RenameFile(parentDir, fln.FileName, NewFileName);
                                sucessCount++;
                            }
                            catch (System.Exception ex)
                            {
                                errColl.Add(Path.GetFileName(oldPath) + " 改名不成功:" + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        errColl.Add(Path.GetFileName(oldPath) + " 改名不成功:新旧文件名相同!");
                    }

                }
            }

            // The history file is written even when no rename succeeded.
            GlobalClass.MainXml.SaveHistroyFile();
            CommClass.ShowErrForm(errColl);

            return sucessCount;
        }

        //获得表格中的显示值
        public string GetFileInfoValue(string current_path, MftFileInfoClass mftFile, Dictionary<int, string> NewFileNameDict, MyFileInfoClass fln, string FieldName, bool ShowExtYn, bool ShowChildYn)
        {

            // An unknown field name, or a file with no pending new name, gives "".
            string s = "";

            switch (FieldName)
            {
                case "Col_OldFileName":
                    s = fln.FileName;

                    // Only files lose their extension; a folder name with a dot is shown whole.
                    if (!ShowExtYn && !fln.DirYn)
                    {
                        s = GetFileNameWithoutExt(s);
                    }

                    break;
                case "Col_Path":

                    if (!ShowChildYn)
                    {
                        s = current_path;
                    }
                    else
                    {
                        s = mftFile.GetPath(fln);
                    }

                    break;
                case "Col_Id":
                    // Eight upper-case hex digits: 255 gives "000000FF", and -1 gives "FFFFFFFF".
                    s = string.Format("{0:X8}", fln.id);
                    break;
                case "Col_ModiDate":

                    s = string.Format("{0:yyyy-MM-dd HH:mm}", fln.FileWriteTime);
                    break;
                case "Col_LastAccessDate":
                    // MyFileInfoClass holds no access time, so it is read from disk for each cell.
                    s = string.Format("{0:yyyy-MM-dd HH:mm}", File.GetLastAccessTime(GetFullPath(fln)));
                    break;
                case "Col_CreationDate":
                    s = string.Format("{0:yyyy-MM-dd HH:mm}", fln.FileCreationTime);
                    break;
                case "Col_Ext":
                    s = fln.Ext;
                    break;
                case "Col_FileSize":
                    // Size shown in KB, rounded up by GetFileSize_Long.
                    s = GetFileSize_Long(fln.FileSize).ToString();
                    break;
                case "Col_NewFileName":
                    string newName;
                    if (NewFileNameDict.TryGetValue(fln.id, out newName))
                    {
                        s = newName;
                    }
                    break;
                case "Col_Tag":
                    // Tags are looked up by the current drive letter together with the file id.
                    s = GlobalClass.MainXml.GetFileTagFromMftId(GlobalClass.Main_CurrentDriveLetter, fln.id);
                    break;
                case "Col_FullPath":
                    s = GetFullPath(fln);
                    break;

            }
            return s;

        }

        public static string GetFullPath(MyFileInfoClass fln)
        {
            // Concatenated with no separator added, so GetPath's result must end with one.
            string s = GetPath(fln) + fln.FileName;
            return s;

        }

        public static string GetPath(MyFileInfoClass fln)
        {
            string s = "";

            // A ParentId of 0 means the entry lies in the current folder; any other value goes
            // through the MFT index.
            if (fln.ParentId == 0)
            {
                s = GlobalClass.Main_Current_DirPath;
            }
            else
            {
                s = GlobalClass.Main_Mft.MftFiles.GetPath(fln);
            }


            return s;

        }

        public static string SelectPath()
        {
            string s = null;

            //选择目标目录
            frmSelectDirPath f = new frmSelectDirPath();
            // The dialog is disposed in every case; only OK gives a path.
            if (f.ShowDialog() == DialogResult.OK)
            {
                s = f.SelectedPath;
            }
            f.Dispose();
            if (s != null)
            {
                // A chosen path that does not exist is turned into null, which callers treat as a
                // cancel.
                if (!Directory.Exists(s))
                    s = null;


            }

            return s;
        }

        public static bool Dialog_YN(string Caption, ref bool AllYn, bool ShowAllYn)
        {
            Form ui = CommClass.UiThreadForm();
            if (ui != null)
            {
                bool all = false;
                // A ref parameter cannot be captured in a lambda, so the answer goes into the
                // local all and is copied to AllYn after Invoke.
                bool yn = (bool)ui.Invoke(new Func<bool>(() => Dialog_YN(Caption, ref all, ShowAllYn)));
                AllYn = all;
                return yn;
            }
            // Returns the yes/no answer and sets AllYn from the dialog; ShowAllYn is passed on to
            // the form.
            frmDialog_YesNo y = new frmDialog_YesNo();
            y.ShowAllYn = ShowAllYn;
            y.Caption = Caption;
            y.ShowDialog();
            bool b = y.Yn;
            AllYn = y.AllYn;
            y.Dispose();
            return b;

        }

        public static void SaveAsPic(Image img, long QualityNum)
        {

            SaveFileDialog sfd1 = new SaveFileDialog();
            sfd1.Filter = "JPEG图片(*.jpg)|*.jpg|BMP图片(*.bmp)|*.bmp|PNG图片(*.png)|*.png|GIF图片(*.gif)|*.gif|TIFF图片(*.tiff)|*.tiff";
            // 不自动添加扩展名:没有扩展名的文件名不保存
            sfd1.AddExtension = false;

            if (sfd1.ShowDialog() == DialogResult.OK)
            {

                string Ext = Path.GetExtension(sfd1.FileName);
                if (!string.IsNullOrEmpty(Ext))
                {
                    // JPEG is the default, so an unknown extension or "jpeg" saves as JPEG; the
                    // file keeps the name as typed.
                    ImageFormat imgType = ImageFormat.Jpeg;
                    Ext = Ext.Substring(1);
                    Ext = Ext.ToLower();
                    if (Ext == "jpg")
                    {
                        imgType = ImageFormat.Jpeg;
                    }
                    else if (Ext == "bmp")
                    {
                        imgType = ImageFormat.Bmp;
                    }
                    else if (Ext == "png")
                    {
                        imgType = ImageFormat.Png;
                    }
                    else if (Ext == "gif")
                    {
                        imgType = ImageFormat.Gif;
                    }
                    else if (Ext == "tiff")
                    {
                        imgType = ImageFormat.Tiff;
                    }
                    try
                    {


                        // The success message appears only when SaveImage returns true; SaveImage
                        // shows its own error dialog and returns false.
                        if (SaveImage(img, sfd1.FileName, imgType, QualityNum))
                        {
                            MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        CommClass.ShowErrDialog(ex);
                    }

                }
            }
        }

        public static bool SaveImage(Image imgResult, string Path, ImageFormat ImageType, long QualityNum)
        {
            try
            {
                EncoderParameter p;
                EncoderParameters encoderParams = new EncoderParameters(1);
                p = new EncoderParameter(Encoder.Quality, QualityNum);//0-100的int长整型值，值越大压缩率越低，质量越好
                encoderParams.Param[0] = p;
                // GetEncoder gives the first installed encoder whose FormatID equals the format's
                // Guid, or null when none does.
                ImageCodecInfo imageCodec = GetEncoder(ImageType);//获取对应格式的Codecinfo
                Console.WriteLine("ImageFormat:{0}", ImageType);
                imgResult.Save(Path, imageCodec, encoderParams);
            }
            catch (System.Exception ex)
            {
                CommClass.ShowErrDialog(ex);
                return false;
            }
            return true;


        }

        public static void OpenFile(string FullPath)
        {
            if (File.Exists(FullPath))
            {
                try
                {
                    string exeName = Path.GetFileName(FullPath);
                    string dirPath = Path.GetDirectoryName(FullPath);
                    Process p = new Process();
                    p.StartInfo.WorkingDirectory = dirPath;
                    // On Windows the bare name is started with its folder as working directory;
                    // elsewhere the full path goes to xdg-open.
                    p.StartInfo.FileName = exeName;//启动程序的名称 
                    if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    {
                        // 不是 Windows 时由桌面的默认程序(xdg-open)打开全路径
                        p.StartInfo.FileName = "xdg-open";
                        // The path is wrapped in quotes with inner quotes escaped: a"b becomes
                        // "a\"b".
                        p.StartInfo.Arguments = "\"" + FullPath.Replace("\"", "\\\"") + "\"";
                        p.StartInfo.UseShellExecute = false;
                    }
                    p.Start();

                }
                catch (System.Exception ex)
                {
                    CommClass.ShowErrDialog(ex);
                }

            }
            else if (Directory.Exists(FullPath))
            {
                try
                {

                    // A folder path is handed straight to Process.Start.
                    Process.Start(FullPath);
                }
                catch (System.Exception ex)
                {
                    CommClass.ShowErrDialog(ex);
                }

            }
            else
            {
                // A path that is neither file nor folder only shows a message.
                MessageBox.Show(FullPath + "  不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }

        }

        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        public static bool FileIsPic(string ext)
        {
            if (string.IsNullOrEmpty(ext)) return false;
            const string PicExts = "jpg,bmp,gif,png,jpeg,tiff,raw";
            // Whole extensions are compared, and case must match.
            return PicExts.Split(',').Contains(ext);
        }

        public static long GetFileSize_Long(long flSize)
        {
            decimal dec1 = flSize;

            // Decimal keeps the division exact before rounding up: 1500 bytes gives 2, 1024 gives
            // 1, 0 gives 0.
            dec1 = dec1 / 1024;

            dec1 = Math.Ceiling(dec1);

            return Convert.ToInt64(dec1);

        }

        public static string GetFileNameWithoutExt(string FileName)
        {
            int j = FileName.LastIndexOf('.');
            string WithoutExt = FileName;
            // Example: "a.b.c" gives "a.b", while ".bashrc" and "readme" come back unchanged
            // because a dot at index 0 or no dot is ignored.
            if (j > 0)
            {
                WithoutExt = WithoutExt.Substring(0, j);
            }
            return WithoutExt;
        }

        /// <summary>
        /// 文件是否通过过滤: 扩展名, 文件类型(typeExts), 大小, 三个日期范围, 只显示硬链接, 标签(tags 为 null 时不按标签过滤)
        /// </summary>
        public static bool FilterYn(FilterDataStruct filter, MyFileInfoClass file, HashSet<string> typeExts, List<short> tags)
        {
            // The extension is lower-cased but extFilter is compared exactly, so it must be lower
            // case without the dot; the first failing test returns false.
            string ext = file.Ext.ToLower();
            if (!string.IsNullOrEmpty(filter.extFilter) && ext != filter.extFilter) return false;
            // A null typeExts skips the type test even when TypeFilterYn is set.
            if (filter.TypeFilterYn && typeExts != null && !typeExts.Contains(ext)) return false;
            // The bounds are inclusive: a size or date equal to a limit passes.
            if (filter.SizeFilterYn && (file.FileSize < filter.Size_Min || file.FileSize > filter.Size_Max)) return false;
            if (filter.ModiDateFilterYn && (file.FileWriteTime < filter.ModiDate_Min || file.FileWriteTime > filter.ModiDate_Max)) return false;
            if (filter.CreateDateFilterYn && (file.FileCreationTime < filter.CreateDate_Min || file.FileCreationTime > filter.CreateDate_Max)) return false;
            if (filter.AccessDateFilterYn)
            {
                // MyFileInfoClass 没有访问时间, 从文件读取
                DateTime access = File.GetLastAccessTime(Path.IsPathRooted(file.FileName) ? file.FileName : GetFullPath(file));
                if (access < filter.AccessDate_Min || access > filter.AccessDate_Max) return false;
            }
            if (filter.OnlyHardLinkYn && !GlobalClass.Main_Mft.MftFiles.HardLinkIds.Contains(file.id)) return false;
            if (filter.tagFilterYn && tags != null)
            {
                FileDateTimeTagStruct st;
                long key = Win32.Tolong((byte)GlobalClass.Main_CurrentDriveLetter[0], file.id);
                // The file passes when any of its tags is in tags; a file with no tag entry fails.
                if (!GlobalClass.MainTagMftIdDicts.TryGetValue(key, out st) || !st.tagLst.Any(t => tags.Contains(t))) return false;
            }
            return true;
        }

        /// <summary>
        /// 选择多个文件, 取消时返回 null
        /// </summary>
        public static string[] OpenFiles()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Multiselect = true;
                // The dialog is disposed by the using block whether the user confirms or cancels.
                return ofd.ShowDialog() == DialogResult.OK ? ofd.FileNames : null;
            }
        }

        /// <summary>
        /// 删除一个文件, 成功返回 null, 否则返回错误消息
        /// </summary>
        public static string MyDeleteFile(string path, bool toRecyclerYn)
        {
            try
            {
                if (toRecyclerYn)
                    SendToRecycleBin(path, false);
                else
                    File.Delete(path);
                // Null means success; callers test it and collect the returned messages.
                return null;
            }
            catch (Exception ex)
            {
                return "删除 " + path + " 发生错误:" + ex.Message;
            }
        }

        /// <summary>
        /// 文件或文件夹放入回收站; 不是 Windows 时放入桌面的回收站(freedesktop.org 格式:
        /// Trash/files 中的文件, Trash/info 中的 NAME.trashinfo), 同名时换一个空闲的名称
        /// </summary>
        public static void SendToRecycleBin(string path, bool dirYn)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // On Windows the VisualBasic file-system helpers send the item to the recycle bin,
                // showing only their error dialogs.
                if (dirYn)
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(path, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                else
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(path, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                return;
            }
            string trash = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Trash");
            // The trailing separator is trimmed so GetFileName yields the folder's name:
            // "/home/u/docs/" gives "docs".
            path = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
            string name = Path.GetFileName(path), trashName = name;
            // A name taken in either files or info is bumped: "a.txt" becomes "a.2.txt", then
            // "a.3.txt".
            for (int i = 2; File.Exists(Path.Combine(trash, "info", trashName + ".trashinfo")) || File.Exists(Path.Combine(trash, "files", trashName)) || Directory.Exists(Path.Combine(trash, "files", trashName)); i++)
                trashName = Path.GetFileNameWithoutExtension(name) + "." + i + Path.GetExtension(name);
            Directory.CreateDirectory(Path.Combine(trash, "files"));
            Directory.CreateDirectory(Path.Combine(trash, "info"));
            if (dirYn) Microsoft.VisualBasic.FileIO.FileSystem.MoveDirectory(path, Path.Combine(trash, "files", trashName));
            else File.Move(path, Path.Combine(trash, "files", trashName));
            // The info file is written after the move; the path is URI-escaped and the deletion
            // time is local time without a zone.
            File.WriteAllText(Path.Combine(trash, "info", trashName + ".trashinfo"), "[Trash Info]\nPath=" + Uri.EscapeUriString(path) + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n");
        }

        public static int GetFileIndexFromFileLst(string FullPath, List<MyFileInfoClass> FileLst)
        {
            int i = -1;
            // Linear search that rebuilds each entry's full path; the first exact, case-sensitive
            // match wins and -1 means not found.
            for (int j = 0; j < FileLst.Count; j++)
            {
                if (GetFullPath(FileLst[j]) == FullPath)
                {
                    i = j;
                    break;
                }
            }
            return i;
        }



    }
}
