/*
 * Shows progress for file work run by a MyIo instance: each public operation stores its arguments
 * in fields, starts a worker thread and lets MyIo events, marshalled to the UI thread with Invoke,
 * update the label and close the window when work ends. The window must be loaded first, since
 * init subscribes those handlers. Cancelling is the static MyIo.CancelYn flag, set by the button
 * or by a blocked close. FindFileContent instead runs on the UI thread, kept responsive with
 * Application.DoEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MelvaZo
{
    public partial class frmShowInfo : Form
    {
        /// <summary>
        /// Input for FindFileContent, set by the caller beforehand and cleared when the search
        /// ends.
        /// </summary>
        public List<MyFileInfoClass> FileLst;
        public bool PasteWithDirYn, PasteOnlyDirYn;
        bool ToRecyclerYn;
        bool ShowChildYn;
        /// <summary>
        /// fnLst and ThePath pass arguments to the parameterless thread entry methods below.
        /// </summary>
        List<string>  fnLst;
        string ThePath;
        // A worker thread reports to this window until its work is completed
        bool WorkingYn;

        MyIo theIo = new MyIo();
        public frmShowInfo()
        {
            InitializeComponent();
        }

        private void frmShowInfo_Load(object sender, EventArgs e)
        {
            init();
        }
        void init()
        {
            theIo.ShowFileNameEvent += new MyIo.ShowFileNameDelegate(theIo_ShowFileNameEvent);
            theIo.FileWorkCompleted+= new Action(theIo_FileWorkCompleted);
        }

        void theIo_ShowFileNameEvent(string info,string FileName)
        {
            Action act = () =>
            {
                InfoLabel.Text = info+FileName;
                InfoLabel.Invalidate();
            };
            // Invoke blocks the worker until the label is updated, since the event comes from a
            // worker thread.
            InfoLabel.Invoke(act);
        }
        void theIo_FileWorkCompleted()
        {
            Action act = () =>
            {
                WorkingYn = false;
                this.Close();
            };
            this.Invoke(act);
        }
        public void PasteFiles()
        {
            theIo.PasteWithDirYn = PasteWithDirYn;
            WorkingYn = true;
            System.Threading.Thread thd1 = new System.Threading.Thread(theIo.PasteFileFromClipborad);
            // Clipboard access needs an STA thread, hence the apartment setting before Start.
            thd1.SetApartmentState(System. Threading.ApartmentState.STA);
            thd1.Start();
        }
        public void PasteOnlyDirs()
        {
            // Same entry point as PasteFiles; only the flag passed to theIo differs.
            theIo.PasteOnlyDirYn = PasteOnlyDirYn;
            WorkingYn = true;
            System.Threading.Thread thd1 = new System.Threading.Thread(theIo.PasteFileFromClipborad);
            thd1.SetApartmentState(System.Threading.ApartmentState.STA);
            thd1.Start();
        }
        public void DeleteFiles(List<string>  _fnLst,bool _showChildYn,bool _toRecyclerYn = true)
        {
            EscButton.Text = "取消删除";
            EscButton.Invalidate();
            this.ToRecyclerYn = _toRecyclerYn;
            this.ShowChildYn = _showChildYn;
            fnLst = _fnLst;
            WorkingYn = true;
            System.Threading.Thread thd = new System.Threading.Thread(StartDeleteFile);
            thd.Start();
        }
        void StartDeleteFile()
        {
            theIo.DeleteFile(fnLst, ShowChildYn, ToRecyclerYn);
        }

        public void DeleteDir(string _thePath,bool _toRecyclerYn)
        {
            // The button is hidden, so this delete cannot be cancelled from the window.
            EscButton.Visible = false;
            this.ThePath = _thePath;
            this.ToRecyclerYn = _toRecyclerYn;
            System.Threading.Thread thd1 = new System.Threading.Thread(StartDeleteDir);
            thd1.Start();
        }
        void StartDeleteDir()
        {
            theIo.DeleteDir(ThePath, ToRecyclerYn);
        }

        public void MoveFile(string _thePath,List<string>  _fnLst)
        {
            EscButton.Text = "取消移动";
            EscButton.Invalidate();
            fnLst = _fnLst;
            ThePath = _thePath;
            WorkingYn = true;
            System.Threading.Thread thd1 = new System.Threading.Thread(StartMoveFile);
            thd1.Start();
        }
        void StartMoveFile()
        {
            theIo.MoveFile(fnLst, ThePath);
        }

        private void EscButton_Click(object sender, EventArgs e)
        {
            // The flag is static, so it reaches whichever MyIo work is running.
            MyIo.CancelYn = true;
        }

        public void FindFileContent(List<MyFileInfoClass> MainFileLst, exGrid MainGrid,
            bool FindOneYn, bool extYn, HashSet<string> extDict, long Size_Max, long Size_Min, 
            bool IgnoreCaseYn = false,bool SpaceSeparatorYn = true)
        {
            int FoundCount = 0;
            // Reset first, since an earlier cancel or close leaves the flag set.
            MyIo.CancelYn = false;
            foreach (MyFileInfoClass key in FileLst)
            {
                if (MyIo.CancelYn) break;

                // Ext is lowercased, so extDict must hold lowercase extensions to match.
                if (extYn && !extDict.Contains(key.Ext.ToLower()))
                    continue;

                //find file size
                if (key.FileSize > Size_Max )
                        continue;
                // Both bounds are inclusive: with Size_Min 100 and Size_Max 1000, a 1000-byte file
                // is searched and a 1001-byte one skipped.
                if(key.FileSize < Size_Min)
                        continue;
                
                InfoLabel.Text = key.FileName;
                Application.DoEvents();
                string[] fltStr = new string[] { GlobalClass.FindContentStr };
                // With spaces as separators, "foo  bar" becomes the terms foo and bar; otherwise
                // the whole string is one term.
                if (SpaceSeparatorYn)
                    fltStr = GlobalClass.FindContentStr.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                if (IFilter.MainFilter.HaveFilterYn(MyIo.GetFullPath(key), fltStr, IgnoreCaseYn))
                {
                    // A match found after cancelling is not added, but FindOneYn still ends the
                    // loop.
                    if (!MyIo.CancelYn)
                    {
                        MainFileLst.Add(key);
                        MainGrid.RowCount += 1;
                        Application.DoEvents();
                    }
                    if (FindOneYn) break;
                    FoundCount++;
                }
            }

            FileLst.Clear();
            // WorkingYn stays false on this path, so the close is not blocked.
            this.Close();
        }

        private void frmShowInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
             MyIo.CancelYn = true;
        }

        private void frmShowInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While a worker still reports here, closing only cancels its work; the worker closes
            // the window when it ends, so it never invokes on a closed window.
            if (WorkingYn)
            {
                MyIo.CancelYn = true;
                e.Cancel = true;
            }
        }

    }
}
