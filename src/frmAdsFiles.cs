/*
 * Scans the current drive for files and directories that carry extra named data streams, lists
 * them, and lets the user view or save a stream. ScanAdsFile gets a map from record id to stream
 * list from MftDataRead, then walks the directory tree in GlobalClass.Main_Mft to build adsFiles
 * in display order. All three grids run in virtual mode: each is given only a row count, and its
 * CellValueNeeded handler reads adsFiles, currentIndex or AdsData on demand. Entering a file row
 * sets currentIndex and fills the stream grid; entering a stream row loads that stream's bytes and
 * shows them as text or as hex rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MelvaZo
{
    public partial class frmAdsFiles : Form
    {
        // 已经扫描出真正的备用数据流
        private List<AdsFileInfoStruct> adsFiles;
        /// <summary>
        /// Maps a record id to its stream list as returned by ReadAdsFiles; GetFileOrDirs looks up
        /// directory and file ids here, and it is empty until the first scan.
        /// </summary>
        private Dictionary<int, List<AdsFileStruct>> AdsIds = new Dictionary<int, List<AdsFileStruct>>();
        /// <summary>
        /// Bytes of the stream shown in binary mode; exGrid_Bin rows are slices of it, and it stays
        /// null while text mode is on.
        /// </summary>
        private byte[] AdsData;
        /// <summary>
        /// Index into adsFiles of the file row last entered; it is -1 until then, and ShowAdsNames
        /// does nothing at -1.
        /// </summary>
        private int currentIndex = -1;
        /// <summary>
        /// Bytes per hex row; a 40-byte stream gives three rows of 16, 16 and 8 bytes.
        /// </summary>
        private int hexNum = 16;
        public frmAdsFiles()
        {
            InitializeComponent();
        }
        private void frmAdsFiles_Load(object sender, EventArgs e)
        {
            init();
        }

        /// <summary>
        /// Runs on Load; the filter text is handed to MftDataRead as AdsNotName on every scan, so
        /// edits take effect at the next scan.
        /// </summary>
        private void init()
        {
            Icon = Properties.Resources.jaltetor;
            adsFiles = new List<AdsFileInfoStruct>();
            InitGrid(exGrid_FIles);
            InitGrid(exGrid_Ads);
            InitGrid(exGrid_Bin);
            NoNamesText_toolStripTextBox.Text = "Zone.Identifier,encryptable,SmartScreen,WofCompressedData";
        }

        /// <summary>
        /// Adds one exColPropertyClass per column in column order, so ExColPros lines up with
        /// Columns by index; every column is typed as string and made unsortable.
        /// </summary>
        private void InitGrid(exGrid grid1)
        {
            grid1.SetGridStyle();
            foreach (DataGridViewTextBoxColumn col in grid1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                exGrid.exColPropertyClass p = new exGrid.exColPropertyClass();
                col.ValueType = typeof(string);
                p.ColumnInputType = GridColumnInputType.TextColumm;
                p.ColMaxLength = col.MaxInputLength;
                grid1.ExColPros.Add(p);
            }
        }
        private void ScanAdsFile()
        {
            // A scan needs the drive index fully read; otherwise it returns and the earlier
            // results stay on screen.
            if (!GlobalClass.Main_Mft.MftFiles.FillDataYn)
            {
                MessageBox.Show("请等待读盘完成后再扫描！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Both virtual grids drop their rows before adsFiles is replaced, so no cell request
            // indexes the old list; with no stream row left, nothing can be saved.
            exGrid_Ads.RowCount = 0;
            exGrid_FIles.RowCount = 0;
            Save_toolStripButton.Enabled = false;
            adsFiles = new List<AdsFileInfoStruct>();
            MftDataRead mdr = new MftDataRead();
            mdr.AdsNotName = NoNamesText_toolStripTextBox.Text;
            AdsIds = mdr.ReadAdsFiles(new DriveInfo(GlobalClass.Main_Mft.DriveLetter));
            GetFileOrDirs(GlobalClass.Main_Mft.MftFiles.MainDir);
            // The row count is set only after the list is complete, so the grid requests no cells
            // while it is being built.
            exGrid_FIles.RowCount = adsFiles.Count;
        }

        private void ShowAdsNames()
        {
            if (adsFiles.Count > 0 && currentIndex >= 0)
            {
                exGrid_Ads.RowCount = adsFiles[currentIndex].AdsDataLst.Count;
            }
        }
        /// <summary>
        /// Recursive pre-order walk: for each directory, its subdirectories that have streams come
        /// first (sorted by CompareMyDirInfo), then its files that have streams, then each
        /// subdirectory is walked in the same sorted order. The starting directory itself is not
        /// looked up, only its children.
        /// </summary>
        private void GetFileOrDirs(MyDirInfo currentDir)
        {
            if (currentDir != null)
            {
                // The child dictionary is copied into a list so the order can be sorted rather
                // than taken from the dictionary.
                List<MyDirInfo> dirs = new List<MyDirInfo>();
                foreach (MyDirInfo dir1 in currentDir.ChildDirDict.Values)
                {
                    dirs.Add(dir1);
                }
                dirs.Sort(MySortClass.CompareMyDirInfo);

                List<AdsFileStruct> adsLst;
                AdsFileInfoStruct ai;
                foreach (MyDirInfo dir1 in dirs)
                {
                    if (AdsIds.TryGetValue(dir1.Id, out adsLst))
                    {
                        ai = new AdsFileInfoStruct();
                        // Directory rows store DirInfo in the same MyFileInfoClass field, so both
                        // kinds share the file grid's columns.
                        ai.fln = dir1.DirInfo;
                        ai.AdsDataLst = adsLst;
                        adsFiles.Add(ai);
                    }
                }

                foreach (MyFileInfoClass fileLn in currentDir.ChildFiles)
                {
                    if (AdsIds.TryGetValue(fileLn.id, out adsLst))
                    {
                        ai = new AdsFileInfoStruct();
                        ai.fln = fileLn;
                        ai.AdsDataLst = adsLst;
                        adsFiles.Add(ai);
                    }
                }

                if (dirs.Count > 0)
                {
                    for (int i = 0; i < dirs.Count; i++)
                    {
                        MyDirInfo dir = dirs[i];
                        GetFileOrDirs(dir);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the previous view first. A stream with a non-empty dsoLst is read from disk by
        /// its offset list; otherwise the Data stored on the entry is used. If the disk cannot be
        /// opened, the stored Data is kept, and nothing is shown when that is null.
        /// </summary>
        private void ShowAdsData(int rowIndex)
        {
            exGrid_Bin.RowCount = 0;
            AdsData = null;
            DataTextBox.Text = "";
            byte[] data = adsFiles[currentIndex].AdsDataLst[rowIndex].Data;
            List<DataSizeOffset> dso = adsFiles[currentIndex].AdsDataLst[rowIndex].dsoLst;

            // Save is offered only for streams that have a disk offset list, since SaveAdsFileData
            // reads from that list.
            Save_toolStripButton.Enabled = dso != null && dso.Count > 0;
            if (dso != null && dso.Count > 0)
            {
                int dataSize = (int)adsFiles[currentIndex].AdsDataLst[rowIndex].Size;
                MftDataRead mdr = new MftDataRead();
                if (mdr.OpenDisk(new DriveInfo(GlobalClass.Main_CurrentDriveLetter)))
                {
                    MemoryStream ms = mdr.ByteDataToMemory(dso, dataSize);
                    data = ms.ToArray();
                }
            }
            if (data != null)
            {
                try
                {
                    if (!Bin_CheckBox.Checked)
                    {
                        // Text mode decodes all bytes with Encoding.Default.
                        string s1 = System.Text.Encoding.Default.GetString(data, 0, data.Length);
                        DataTextBox.Text = s1;
                    }
                    else
                    {
                        AdsData = data;
                        // Ceiling division: 40 bytes gives 40/16 = 2, plus 1 for the 8 left over,
                        // so 3 rows.
                        int n = AdsData.Length / hexNum;
                        if (AdsData.Length % hexNum > 0) n++;
                        exGrid_Bin.RowCount = n;
                    }
                }
                catch (Exception ex)
                {
                    CommClass.ShowErrDialog(ex);
                }
            }
        }

        /// <summary>
        /// Saves the stream under exGrid_Ads.CurrentCell for the file at currentIndex; the Save
        /// button is enabled only after ShowAdsData has run for such a row.
        /// </summary>
        private void SaveAdsFileData()
        {
            SaveFileDialog sf = new SaveFileDialog();
            if (sf.ShowDialog() == DialogResult.OK)
            {
                string flnNamestring = sf.FileName;
                sf.Dispose();
                MftDataRead mdr = new MftDataRead();
                if (mdr.OpenDisk(new DriveInfo(GlobalClass.Main_CurrentDriveLetter)))
                {
                    int rowIndex = exGrid_Ads.CurrentCell.RowIndex;
                    List<DataSizeOffset> lst = adsFiles[currentIndex].AdsDataLst[rowIndex].dsoLst;
                    int dataSize = (int)adsFiles[currentIndex].AdsDataLst[rowIndex].Size;

                    // On success the user may open the target folder; Process.Start on a directory
                    // path opens it in the shell, and errors are shown in a dialog.
                    if (mdr.SaveDataToFile(lst, dataSize, flnNamestring))
                    {
                        if (MessageBox.Show("保存成功，是否转到保存目录!", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            String directoryName = System.IO.Path.GetDirectoryName(flnNamestring);
                            try
                            {
                                System.Diagnostics.Process.Start(directoryName);
                            }
                            catch(Exception ex)
                            {
                                CommClass.ShowErrDialog(ex);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Row r covers bytes 16r to 16r+15, with the last row shortened: for 40 bytes, row 2 gives
        /// k=32, and 32+16 &gt; 40, so k1=8. BitConverter.ToString gives dash-separated hex pairs
        /// such as "4D-5A".
        /// </summary>
        private String GetHexData(int rowIndex)
        {
            int k = hexNum * rowIndex;
            int k1 = hexNum;
            if (k + k1 > AdsData.Length)
            {
                k1 = AdsData.Length - k;
            }
            
            String sk=BitConverter.ToString(AdsData, k, k1);
            return sk;
            
        }

        private void Scan_ToolStripButton_Click(object sender, EventArgs e)
        {
            ScanAdsFile();

        }

        private void exGrid_FIles_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                // The row index maps directly into adsFiles, because the row count was set to
                // adsFiles.Count.
                MyFileInfoClass fln = adsFiles[e.RowIndex].fln;
                if (e.ColumnIndex == 0)
                {
                    e.Value = fln.FileName;
                }
                else if (e.ColumnIndex == 1)
                {
                    e.Value = MyIo.GetFileSize_Long(fln.FileSize);
                }
                else if (e.ColumnIndex == 2)
                {
                    // The path is rebuilt from the drive index on each cell request rather than
                    // stored in the row.
                    e.Value = GlobalClass.Main_Mft.MftFiles.GetPath(fln);
                }
            }
        }

        private void exGrid_FIles_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The stream grid is emptied before currentIndex changes, so it never reads another
            // file's list; Save waits for a stream row to be shown again.
            exGrid_Ads.RowCount = 0;
            Save_toolStripButton.Enabled = false;
            // RowEnter passes the newly entered row index, which becomes the key for all
            // stream-grid lookups.
            currentIndex = e.RowIndex;
            ShowAdsNames();
        }

        private void exGrid_Ads_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    // The stream grid's row count came from this same file's list in ShowAdsNames,
                    // so e.RowIndex stays in range.
                    e.Value = adsFiles[currentIndex].AdsDataLst[e.RowIndex].Name;
                }
                else if (e.ColumnIndex == 1)
                {
                    e.Value = adsFiles[currentIndex].AdsDataLst[e.RowIndex].Size.ToString();
                }
            }

        }

        private void exGrid_Ads_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Every entry into a stream row reloads its data, including a fresh disk read for
            // streams with an offset list.
            ShowAdsData(e.RowIndex);
        }

        private void frmAdsFiles_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void Save_toolStripButton_Click(object sender, EventArgs e)
        {
            SaveAdsFileData();
        }

        private void Bin_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // After switching views, the current stream is reloaded so the visible control gets
            // its data: text, or AdsData for the hex grid.
            exGrid_Bin.Visible = Bin_CheckBox.Checked;
            DataTextBox.Visible = !Bin_CheckBox.Checked;
            if (exGrid_Ads.CurrentCell != null)
            {
                ShowAdsData(exGrid_Ads.CurrentCell.RowIndex);
            }
        }

        private void Exit_toolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void exGrid_Bin_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                e.Value = GetHexData(e.RowIndex);
            }
        }

        /// <summary>
        /// Pairs a file or directory entry with the stream list taken from AdsIds for its id.
        /// </summary>
        private struct AdsFileInfoStruct
        {
            public MyFileInfoClass fln;
            public List<AdsFileStruct> AdsDataLst;
        }
    }
}
