/*
 * Shared helpers for file lists and the user interface. MySortClass supplies comparison methods
 * for sorting MyFileInfoClass, MyDirInfo and BaseFileInfo lists. Its instance comparer picks the
 * compared field from a grid column name in DefineClass and a direction. CommClass shows errors,
 * splits text into lines, searches lists, turns dates into integers and joins the names of
 * selected tags from GlobalClass.MainTagNameDicts. ShowErrForm and UiThreadForm work together so
 * that an error list raised on a worker thread is shown on the UI thread of the open frmMain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MftDataRead;

namespace MelvaZo
{
    public struct IntStringStruct
    {

        public int Num;
        public string Name;

        public IntStringStruct(int _num, string _name)
        {
            Num = _num;
            Name = _name;
        }
    }
    /// <summary>
    /// FieldName and SortDirection must be set before CompareMyFileInfo is passed to a sort,
    /// because both are read on every comparison.
    /// </summary>
    class MySortClass
    {
        public string FieldName { get; set; }
        public int SortDirection { get; set; }


        /// <summary>
        /// A null file1 is checked first, so it sorts before anything and returns -1 even when
        /// file2 is also null. SortDirection 0 returns 0 for every pair, which leaves the order to
        /// the sort. A FieldName that matches none of the branches also yields 0.
        /// </summary>
        public int CompareMyFileInfo(MyFileInfoClass file1, MyFileInfoClass file2)
        {
            int res = 0;
            if (file1 == null)
            {
                return -1;
            }
            if (file2 == null)
            {
                return 1;
            }

            if (this.SortDirection != 0)
            {


                if (this.FieldName == DefineClass.TbField_OldFileName)
                {
                    res = file1.FileName.CompareTo(file2.FileName);
                }
                else if (this.FieldName == DefineClass.TbField_Ext)
                {
                    res = file1.Ext.CompareTo(file2.Ext);
                }
                else if (this.FieldName == DefineClass.TbField_FileSize)
                {
                    res = file1.FileSize.CompareTo(file2.FileSize);
                }
                else if (this.FieldName == DefineClass.TbField_modiDate)
                {
                    res = file1.FileWriteTime.CompareTo(file2.FileWriteTime);
                }
                else if (this.FieldName == DefineClass.TbField_Path)
                {
                    // Sorting by path compares the folder strings that MyIo.GetPath builds, not
                    // the full names.
                    String Folder1 = MyIo.GetPath(file1);
                    String Folder2 = MyIo.GetPath(file2);
                    res = Folder1.CompareTo(Folder2);
                }

                // Only 1 keeps ascending order. Any other non-zero value negates the result, so 2
                // and -1 both sort descending.
                switch (this.SortDirection)
                {
                    case 1:
                        break;
                    default:
                        res = -res; break;
                }
            }
            return res;
        }

        public static int CompareMyDirInfo(MyDirInfo dir1, MyDirInfo dir2)
        {
            return dir1.Name.CompareTo(dir2.Name);

        }
        public static int CompareFileName(MyFileInfoClass file1, MyFileInfoClass file2)
        {
            return file1.FileName.CompareTo(file2.FileName);
        }
        /// <summary>
        /// Sorting by id makes a list ready for lookup by id rather than by name.
        /// </summary>
        public static int CompareFileId(MyFileInfoClass file1, MyFileInfoClass file2)
        {
            return file1.id.CompareTo(file2.id);

        }
        public static int CompareFileData(MftDataRead.BaseFileInfo file1, MftDataRead.BaseFileInfo file2)
        {
            return file1.fln.FileName.CompareTo(file2.fln.FileName);

        }
    }
    class CommClass
    {
        /// <summary>
        /// 显示错误消息
        /// </summary>
        /// <param name="errColl">错误消息集合</param>
        /// <returns>没有记录为true，否则为false</returns>
        public static bool ShowErrForm(List<string> errColl)
        {

            // An empty list shows nothing and returns true. Any message shows the dialog and
            // returns false.
            if (errColl.Count > 0)
            {
                Form ui = UiThreadForm();
                // On a worker thread this re-enters ShowErrForm through Invoke on the main form's
                // thread. There UiThreadForm returns null, so the dialog is built on the UI
                // thread, and its result is passed back.
                if (ui != null) return (bool)ui.Invoke(new Func<bool>(() => ShowErrForm(errColl)));
                errListForm f = new errListForm();
                f.ShowErrTxt(errColl);
                f.ShowDialog();
                f.Dispose();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 从工作线程调用时返回打开的主窗口, 窗口要通过它(Invoke)在界面线程上显示; 在界面线程上时为 null
        /// </summary>
        public static Form UiThreadForm()
        {
            Form main = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            // Returns null when no frmMain is open, so without a main form the caller shows its
            // dialog on the current thread.
            return main != null && main.InvokeRequired ? main : null;
        }
        /// <summary>
        /// 将文本转为string[]
        /// </summary>
        /// <param name="txt">文本</param>
        /// <param name="notEmpty">不为空</param>
        public static string[] GetStrLinesArray(string txt, bool notEmpty)
        {
            // Only "\r\n" separates lines, so a bare "\n" stays inside a line. For example
            // "a\r\n\r\nb" gives ["a","b"] when notEmpty is true and ["a","","b"] when it is
            // false.
            string[] separator = { "\r\n" };
            string[] lineArr = txt.Split(separator, notEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
            return lineArr;
        }
        /// <summary>
        /// 错误提示
        /// </summary>
        public static void ShowErrDialog(Exception ex)
        {
            MessageBox.Show("发生错误:" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary> 类似于List.IndexOf方法，但findValue是对象 </summary>
        /// <param name="mList">列表</param>
        /// <param name="findValue">查找的值</param>
        public static int ListFindIndex<T>(List<T> mList, T findValue)
        {
            int res = -1;
            for (int i = 0; i < mList.Count; i++)
            {
                // The element's Equals decides a match, so types without an Equals override match
                // only the same instance. The first match wins.
                if (mList[i].Equals(findValue))
                {
                    res = i;
                    break;
                }
            }
            return res;
        }
        /// <summary> 通过日期获得整数，如果早于1900年1月1日则为0，否则通过分钟数加秒数得到整数 </summary>
        public static int GetIntFromDate(DateTime dt)
        {
            DateTime date1900 = new DateTime(1900, 1, 1);
            if (dt < date1900)
            {
                return 0;
            }
            TimeSpan sp = dt - date1900;

            // The whole minutes since 1900 are truncated and the seconds of the time are added.
            // For 1900-01-01 00:02:30, TotalMinutes is 2.5, which becomes 2, plus 30 gives 32.
            int result = (int)(sp.TotalMinutes);
            result += dt.Second;
            return result;
        }
        /// <summary>
        /// 获取选中标签
        /// </summary>
        public static string GetSelectTagText(List<short> SelectTagLst)
        {
            string res = "";
            string tagV;
            foreach (short tagId in SelectTagLst)
            {
                // Ids missing from the dictionary are skipped, so ids 1 and 3, where only 1 maps
                // to "A", give "A". An empty list gives "".
                if (GlobalClass.MainTagNameDicts.TryGetValue(tagId, out tagV))
                {
                    if (res.Length > 0)
                    {
                        res += "," + tagV;
                    }
                    else
                    {
                        res = tagV;
                    }
                }
            }
            return res;
        }
    }


}
