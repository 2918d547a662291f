/*
 * A Windows Forms dialog that collects a source folder, a destination folder, copy options and
 * optional file filters, then hands them to a modal frmShowBackup window. On load it fills the
 * file-type and extension lists from GlobalClass.MainXml and sets default size units. Both action
 * buttons first run BeforeBackup, which checks the folders and writes the shared fields SourceDir,
 * DestDir, filter and TypeExtDicts. The backup button passes all of these on, while the delete
 * button passes only the two folders with the delete flag set.
 */
namespace MelvaZo
{
    using static MelvaZo.xmlData;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class frmFileBackup : Form
    {
        private Button Dest_button;
        private TextBox DestDir_textBox;
        private IContainer components;
        private CheckBox CreateDate_checkBox;
        private GroupBox CreateDate_groupBox;
        /// <summary>
        /// Holds a separator-terminated path only after BeforeBackup succeeds; before that it is
        /// null or stale, as is SourceDir.
        /// </summary>
        private string DestDir;
        private Button DeleteMoreFile_button;
        private Button Exit_button;
        private ComboBox ExtFilter_ComboBox;
        private CheckBox FileSize_checkBox;
        private GroupBox FileSize_groupBox;
        private ComboBox FileType_ComboBox;
        /// <summary>
        /// Rebuilt by the four Get*Filter methods on each BeforeBackup call and handed to
        /// frmShowBackup by StartBackup.
        /// </summary>
        private FilterDataStruct filter;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        /// <summary>
        /// Lower-cased extensions of the chosen file type, or null when the type list is on its
        /// first entry.
        /// </summary>
        private HashSet<string> TypeExtDicts;
        private Label Ext_label;
        private Label FileTypeLabel;
        private Label label1;
        private Label label2;
        private Label label3;
        private DateTimePicker MaxCreate_dateTimePicker;
        private DateTimePicker MaxModi_dateTimePicker;
        private NumericUpDown MaxSize_numericUpDown;
        private DateTimePicker MinCreate_dateTimePicker;
        private DateTimePicker MInModi_dateTimePicker;
        private NumericUpDown MinSize_numericUpDown;
        private CheckBox ModiDate_checkBox;
        private GroupBox ModiDate_groupBox;
        private Button OK_button;
        private CheckBox OverWrite_checkBox;
        private TextBox SourceDir_textBox;
        private CheckBox SameSize_checkBox;
        private string SourceDir;
        private Button Source_button;
        private ToolTip toolTip1;
        private ComboBox UnitMax_comboBox;
        private ComboBox UnitMin_comboBox;

        public frmFileBackup()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Validates both folder boxes and builds the filter; returns false after showing a
        /// message. Later steps rely on SourceDir and DestDir being set and ending in a separator,
        /// so every action must call this first.
        /// </summary>
        private bool BeforeBackup()
        {
            this.SourceDir = this.SourceDir_textBox.Text.Trim();
            this.DestDir = this.DestDir_textBox.Text.Trim();
            if ((this.SourceDir == "") || (this.DestDir == ""))
            {
                MessageBox.Show("源目录或目标目录为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (!Directory.Exists(this.SourceDir))
            {
                MessageBox.Show("源目录路径不正确!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (!Directory.Exists(this.DestDir))
            {
                MessageBox.Show("目标目录路径不正确!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Both folders end in a separator from here on, so a relative file path can be
            // appended directly.
            this.SourceDir = this.SourceDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? this.SourceDir : (this.SourceDir + Path.DirectorySeparatorChar);
            this.DestDir = this.DestDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? this.DestDir : (this.DestDir + Path.DirectorySeparatorChar);
            // Runs on the folders with their trailing separator, so a sibling that only shares a
            // name prefix passes; letter case is ignored, as folder names are on Windows.
            if (this.SourceDir.StartsWith(this.DestDir, StringComparison.OrdinalIgnoreCase) || this.DestDir.StartsWith(this.SourceDir, StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("源目录和目标目录互相包含！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            this.GetTypeExtFilter();
            this.GetFileSizeFilter();
            this.GetModiDateFilter();
            this.GetCreateDateFilter();
            // Reads extFilter, so GetTypeExtFilter must run first; it always leaves extFilter
            // non-null. This flag is true if any one of the five filters is active.
            this.filter.OtherFilerYn = this.filter.extFilter.Length > 0 || this.filter.TypeFilterYn || this.filter.SizeFilterYn || this.filter.ModiDateFilterYn || this.filter.CreateDateFilterYn;
            return true;
        }

        private void CreateDate_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.CreateDate_groupBox.Enabled = this.CreateDate_checkBox.Checked;
        }

        private void DeleteMoreFile_button_Click(object sender, EventArgs e)
        {

            if (!this.BeforeBackup()) return;
            // The prompt shows the separator-terminated DestDir so the user sees exactly which
            // folder will be pruned; any answer other than Yes cancels.
            if (MessageBox.Show("确认要删除目标目录下比源目录多出的文件吗？当前目标目录：" + DestDir, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
            {
                return;
            }

            // Only the two folders and the delete flag are set here; the filter and copy options
            // are not passed on this path.
            frmShowBackup backupf = new frmShowBackup();
            backupf.SourceDir = this.SourceDir;
            backupf.DestDir = this.DestDir;
            backupf.DeleteMoreFileYn = true;
            // Modal, so the form is disposed only after the user closes it.
            backupf.ShowDialog();
            backupf.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Dest_button_Click(object sender, EventArgs e)
        {
            string path = MyIo.SelectPath();
            // A null result leaves the box text unchanged.
            if (path != null)
            {
                this.DestDir_textBox.Text = path;
            }
        }

        private void Exit_button_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Ext_label_Click(object sender, EventArgs e)
        {
        }

        private void FileSize_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.FileSize_groupBox.Enabled = this.FileSize_checkBox.Checked;
        }

        /// <summary>
        /// The first entry's text is what GetTypeExtFilter compares against to mean no extension
        /// filter.
        /// </summary>
        private void FillExtCombox()
        {
            string[] exts = GlobalClass.MainXml.GetFilterExts();
            this.ExtFilter_ComboBox.Items.Clear();
            this.ExtFilter_ComboBox.Items.Add("所有");
            this.ExtFilter_ComboBox.Items.AddRange(exts);
            this.ExtFilter_ComboBox.SelectedIndex = 0;
        }

        private void FillFileTypeCombox()
        {
            List<NameValueClass> types = GlobalClass.MainXml.FileType_GetInfos();
            // The leading entry has an empty value and sits at index 0, which GetTypeExtFilter
            // reads as no type filter.
            types.Insert(0, new NameValueClass("所有文件", ""));
            this.FileType_ComboBox.DataSource = types;
            this.FileType_ComboBox.DisplayMember = "Name";
            this.FileType_ComboBox.ValueMember = "DataValue";
            this.FileType_ComboBox.SelectedIndex = 0;
        }

        private void frmFileBackup_Load(object sender, EventArgs e)
        {
            this.init();
        }

        /// <summary>
        /// Turns two picked days into an inclusive range: Min is midnight of the first day and Max
        /// is 23:59:59 of the last. Picking the same day for both gives that whole day. If the last
        /// day is before the first, the filter is switched off without a message.
        /// </summary>
        private void GetCreateDateFilter()
        {
            this.filter.CreateDateFilterYn = this.CreateDate_checkBox.Checked;
            if (this.CreateDate_checkBox.Checked)
            {
                if (this.MaxCreate_dateTimePicker.Value.Date >= this.MinCreate_dateTimePicker.Value.Date)
                {
                    this.filter.CreateDate_Min = this.MinCreate_dateTimePicker.Value.Date;
                    TimeSpan span = new TimeSpan(23, 59, 59);
                    this.filter.CreateDate_Max = this.MaxCreate_dateTimePicker.Value.Date.Add(span);
                }
                else
                {
                    this.filter.CreateDateFilterYn = false;
                }
            }
        }

        /// <summary>
        /// Unit index 0 is bytes, 1 is KB (×1024) and 2 is MB (×1048576), following the Bytes/KB/MB
        /// item order set in InitializeComponent. For example, a minimum of 5 KB and a maximum of 2
        /// MB give 5120 and 2097152. With the box limit of 99999, the largest value is 99999 ×
        /// 1048576, which fits in a long.
        /// </summary>
        private void GetFileSizeFilter()
        {
            this.filter.SizeFilterYn = this.FileSize_checkBox.Checked;
            if (this.FileSize_checkBox.Checked)
            {
                long maxSize = (long) this.MaxSize_numericUpDown.Value;
                long minSize = (long) this.MinSize_numericUpDown.Value;
                if (this.UnitMin_comboBox.SelectedIndex == 1)
                {
                    minSize *= 1024;
                }
                if (this.UnitMin_comboBox.SelectedIndex == 2)
                {
                    minSize *= 1048576;
                }
                if (this.UnitMax_comboBox.SelectedIndex == 1)
                {
                    maxSize *= 1024;
                }
                if (this.UnitMax_comboBox.SelectedIndex == 2)
                {
                    maxSize *= 1048576;
                }
                // An inverted range turns the size filter off without a message, and the earlier
                // Size values stay as they were.
                if (maxSize >= minSize)
                {
                    this.filter.Size_Max = maxSize;
                    this.filter.Size_Min = minSize;
                    // The unit indexes are stored next to the byte counts, so the chosen units are
                    // kept with the filter.
                    this.filter.MinUnitIndex = this.UnitMin_comboBox.SelectedIndex;
                    this.filter.MaxUnitIndex = this.UnitMax_comboBox.SelectedIndex;
                }
                else
                {
                    this.filter.SizeFilterYn = false;
                }
            }
        }

        /// <summary>
        /// Works like GetCreateDateFilter: midnight of the first day through 23:59:59 of the last,
        /// and the filter is switched off if the range is inverted.
        /// </summary>
        private void GetModiDateFilter()
        {
            this.filter.ModiDateFilterYn = this.ModiDate_checkBox.Checked;
            if (this.ModiDate_checkBox.Checked)
            {
                if (this.MaxModi_dateTimePicker.Value.Date >= this.MInModi_dateTimePicker.Value.Date)
                {
                    this.filter.ModiDate_Min = this.MInModi_dateTimePicker.Value.Date;
                    TimeSpan span = new TimeSpan(23, 59, 59);
                    this.filter.ModiDate_Max = this.MaxModi_dateTimePicker.Value.Date.Add(span);
                }
                else
                {
                    this.filter.ModiDateFilterYn = false;
                }
            }
        }

        private void GetTypeExtFilter()
        {
            // The box can be typed in, so typed text is used even when it matches no list item.
            // Only index 0 with its unchanged first-entry text counts as no filter.
            if ((this.ExtFilter_ComboBox.SelectedIndex != 0) || (this.ExtFilter_ComboBox.Text != "所有"))
            {
                this.filter.extFilter = this.ExtFilter_ComboBox.Text.ToLower();
            }
            else
            {
                this.filter.extFilter = "";
            }
            if (this.FileType_ComboBox.SelectedIndex != 0)
            {
                this.filter.TypeFilterYn = true;
                // The bound value is a comma-separated extension list. Empty pieces are dropped
                // and case is folded, so "TXT,,txt" becomes the single entry "txt".
                string typeExts = this.FileType_ComboBox.SelectedValue.ToString();
                string[] extArray = typeExts.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                this.TypeExtDicts = new HashSet<string>();
                foreach (string ext in extArray)
                {
                    if (!this.TypeExtDicts.Contains(ext.ToLower()))
                    {
                        this.TypeExtDicts.Add(ext.ToLower());
                    }
                }
            }
            else
            {
                this.filter.TypeFilterYn = false;
                this.TypeExtDicts = null;
            }
        }

        /// <summary>
        /// Builds and places the controls and wires their events. The three filter group boxes
        /// start disabled until their check boxes are ticked, and both size boxes accept 0 to
        /// 99999.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox1 = new GroupBox();
            this.DestDir_textBox = new TextBox();
            this.Dest_button = new Button();
            this.SourceDir_textBox = new TextBox();
            this.Source_button = new Button();
            this.groupBox2 = new GroupBox();
            this.SameSize_checkBox = new CheckBox();
            this.OverWrite_checkBox = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            this.FileTypeLabel = new Label();
            this.Ext_label = new Label();
            this.ExtFilter_ComboBox = new ComboBox();
            this.DeleteMoreFile_button = new Button();
            this.groupBox3 = new GroupBox();
            this.FileType_ComboBox = new ComboBox();
            this.CreateDate_checkBox = new CheckBox();
            this.CreateDate_groupBox = new GroupBox();
            this.MaxCreate_dateTimePicker = new DateTimePicker();
            this.MinCreate_dateTimePicker = new DateTimePicker();
            this.label3 = new Label();
            this.ModiDate_checkBox = new CheckBox();
            this.ModiDate_groupBox = new GroupBox();
            this.MaxModi_dateTimePicker = new DateTimePicker();
            this.MInModi_dateTimePicker = new DateTimePicker();
            this.label2 = new Label();
            this.FileSize_checkBox = new CheckBox();
            this.FileSize_groupBox = new GroupBox();
            this.UnitMin_comboBox = new ComboBox();
            this.MaxSize_numericUpDown = new NumericUpDown();
            this.MinSize_numericUpDown = new NumericUpDown();
            this.UnitMax_comboBox = new ComboBox();
            this.label1 = new Label();
            this.OK_button = new Button();
            this.Exit_button = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.CreateDate_groupBox.SuspendLayout();
            this.ModiDate_groupBox.SuspendLayout();
            this.FileSize_groupBox.SuspendLayout();
            this.MaxSize_numericUpDown.BeginInit();
            this.MinSize_numericUpDown.BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.DestDir_textBox);
            this.groupBox1.Controls.Add(this.Dest_button);
            this.groupBox1.Controls.Add(this.SourceDir_textBox);
            this.groupBox1.Controls.Add(this.Source_button);
            this.groupBox1.Location = new Point(7, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(417, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.DestDir_textBox.Location = new Point(82, 45);
            this.DestDir_textBox.Name = "DestDir_textBox";
            this.DestDir_textBox.Size = new Size(329, 21);
            this.DestDir_textBox.TabIndex = 3;
            this.Dest_button.Location = new Point(6, 44);
            this.Dest_button.Name = "Dest_button";
            this.Dest_button.Size = new Size(64, 21);
            this.Dest_button.TabIndex = 2;
            this.Dest_button.Text = "目标目录";
            this.Dest_button.UseVisualStyleBackColor = true;
            this.Dest_button.Click += new EventHandler(this.Dest_button_Click);
            this.SourceDir_textBox.Location = new Point(82, 17);
            this.SourceDir_textBox.Name = "SourceDir_textBox";
            this.SourceDir_textBox.Size = new Size(329, 21);
            this.SourceDir_textBox.TabIndex = 1;
            this.Source_button.Location = new Point(4, 17);
            this.Source_button.Name = "Source_button";
            this.Source_button.Size = new Size(64, 21);
            this.Source_button.TabIndex = 0;
            this.Source_button.Text = "源目录";
            this.Source_button.UseVisualStyleBackColor = true;
            this.Source_button.Click += new EventHandler(this.Source_button_Click);
            this.groupBox2.Controls.Add(this.SameSize_checkBox);
            this.groupBox2.Controls.Add(this.OverWrite_checkBox);
            this.groupBox2.Location = new Point(7, 87);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(251, 43);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "选项";
            this.SameSize_checkBox.AutoSize = true;
            this.SameSize_checkBox.Location = new Point(6, 20);
            this.SameSize_checkBox.Name = "SameSize_checkBox";
            this.SameSize_checkBox.Size = new Size(120, 16);
            this.SameSize_checkBox.TabIndex = 0;
            this.SameSize_checkBox.Text = "文件大小不同覆盖";
            this.toolTip1.SetToolTip(this.SameSize_checkBox, "打勾后,源文件与目标文件大小不同则用源文件覆盖目标文件,否则仅覆盖日期较新的源文件");
            this.SameSize_checkBox.UseVisualStyleBackColor = true;
            this.OverWrite_checkBox.AutoSize = true;
            this.OverWrite_checkBox.Location = new Point(150, 20);
            this.OverWrite_checkBox.Name = "OverWrite_checkBox";
            this.OverWrite_checkBox.Size = new Size(96, 16);
            this.OverWrite_checkBox.TabIndex = 1;
            this.OverWrite_checkBox.Text = "文件覆盖提示";
            this.toolTip1.SetToolTip(this.OverWrite_checkBox, "文件被覆盖时是否提示");
            this.OverWrite_checkBox.UseVisualStyleBackColor = true;
            this.FileTypeLabel.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.FileTypeLabel.AutoSize = true;
            this.FileTypeLabel.Cursor = Cursors.Arrow;
            this.FileTypeLabel.FlatStyle = FlatStyle.Flat;
            this.FileTypeLabel.Location = new Point(346, 30);
            this.FileTypeLabel.Name = "FileTypeLabel";
            this.FileTypeLabel.Size = new Size(53, 12);
            this.FileTypeLabel.TabIndex = 32;
            this.FileTypeLabel.Text = "文件类型";
            this.toolTip1.SetToolTip(this.FileTypeLabel, "点击编辑常用文件类型");
            this.Ext_label.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.Ext_label.AutoSize = true;
            this.Ext_label.Cursor = Cursors.Arrow;
            this.Ext_label.FlatStyle = FlatStyle.Flat;
            this.Ext_label.Location = new Point(350, 146);
            this.Ext_label.Name = "Ext_label";
            this.Ext_label.Size = new Size(41, 12);
            this.Ext_label.TabIndex = 30;
            this.Ext_label.Text = "扩展名";
            this.toolTip1.SetToolTip(this.Ext_label, "点击编辑常用扩展名");
            this.Ext_label.Click += new EventHandler(this.Ext_label_Click);
            this.ExtFilter_ComboBox.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.ExtFilter_ComboBox.FormattingEnabled = true;
            this.ExtFilter_ComboBox.Location = new Point(316, 167);
            this.ExtFilter_ComboBox.Name = "ExtFilter_ComboBox";
            this.ExtFilter_ComboBox.Size = new Size(106, 20);
            this.ExtFilter_ComboBox.TabIndex = 31;
            this.toolTip1.SetToolTip(this.ExtFilter_ComboBox, "筛选扩展名");
            this.DeleteMoreFile_button.Location = new Point(264, 100);
            this.DeleteMoreFile_button.Name = "DeleteMoreFile_button";
            this.DeleteMoreFile_button.Size = new Size(160, 28);
            this.DeleteMoreFile_button.TabIndex = 5;
            this.DeleteMoreFile_button.Text = "删除目标目录下多出的文件";
            this.toolTip1.SetToolTip(this.DeleteMoreFile_button, "删除目标目录比源目录多出的文件，保证与源目录文件一致，请慎用！");
            this.DeleteMoreFile_button.UseVisualStyleBackColor = true;
            this.DeleteMoreFile_button.Click += new EventHandler(this.DeleteMoreFile_button_Click);
            this.groupBox3.Controls.Add(this.FileTypeLabel);
            this.groupBox3.Controls.Add(this.Ext_label);
            this.groupBox3.Controls.Add(this.ExtFilter_ComboBox);
            this.groupBox3.Controls.Add(this.FileType_ComboBox);
            this.groupBox3.Controls.Add(this.CreateDate_checkBox);
            this.groupBox3.Controls.Add(this.CreateDate_groupBox);
            this.groupBox3.Controls.Add(this.ModiDate_checkBox);
            this.groupBox3.Controls.Add(this.ModiDate_groupBox);
            this.groupBox3.Controls.Add(this.FileSize_checkBox);
            this.groupBox3.Controls.Add(this.FileSize_groupBox);
            this.groupBox3.Location = new Point(7, 146);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(428, 207);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "筛选";
            this.FileType_ComboBox.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.FileType_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FileType_ComboBox.FormattingEnabled = true;
            this.FileType_ComboBox.Location = new Point(316, 50);
            this.FileType_ComboBox.Name = "FileType_ComboBox";
            this.FileType_ComboBox.Size = new Size(106, 20);
            this.FileType_ComboBox.TabIndex = 29;
            this.CreateDate_checkBox.AutoSize = true;
            this.CreateDate_checkBox.Location = new Point(5, 141);
            this.CreateDate_checkBox.Name = "CreateDate_checkBox";
            this.CreateDate_checkBox.Size = new Size(72, 16);
            this.CreateDate_checkBox.TabIndex = 19;
            this.CreateDate_checkBox.Text = "创建日期";
            this.CreateDate_checkBox.UseVisualStyleBackColor = true;
            this.CreateDate_checkBox.CheckedChanged += new EventHandler(this.CreateDate_checkBox_CheckedChanged);
            this.CreateDate_groupBox.Controls.Add(this.MaxCreate_dateTimePicker);
            this.CreateDate_groupBox.Controls.Add(this.MinCreate_dateTimePicker);
            this.CreateDate_groupBox.Controls.Add(this.label3);
            this.CreateDate_groupBox.Enabled = false;
            this.CreateDate_groupBox.Location = new Point(5, 146);
            this.CreateDate_groupBox.Name = "CreateDate_groupBox";
            this.CreateDate_groupBox.Size = new Size(299, 50);
            this.CreateDate_groupBox.TabIndex = 18;
            this.CreateDate_groupBox.TabStop = false;
            this.MaxCreate_dateTimePicker.Location = new Point(160, 20);
            this.MaxCreate_dateTimePicker.Name = "MaxCreate_dateTimePicker";
            this.MaxCreate_dateTimePicker.Size = new Size(123, 21);
            this.MaxCreate_dateTimePicker.TabIndex = 15;
            this.MinCreate_dateTimePicker.Location = new Point(7, 20);
            this.MinCreate_dateTimePicker.Name = "MinCreate_dateTimePicker";
            this.MinCreate_dateTimePicker.Size = new Size(123, 21);
            this.MinCreate_dateTimePicker.TabIndex = 14;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(137, 26);
            this.label3.Name = "label3";
            this.label3.Size = new Size(17, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "到";
            this.ModiDate_checkBox.AutoSize = true;
            this.ModiDate_checkBox.Location = new Point(6, 76);
            this.ModiDate_checkBox.Name = "ModiDate_checkBox";
            this.ModiDate_checkBox.Size = new Size(72, 16);
            this.ModiDate_checkBox.TabIndex = 17;
            this.ModiDate_checkBox.Text = "修改日期";
            this.ModiDate_checkBox.UseVisualStyleBackColor = true;
            this.ModiDate_checkBox.CheckedChanged += new EventHandler(this.ModiDate_checkBox_CheckedChanged);
            this.ModiDate_groupBox.Controls.Add(this.MaxModi_dateTimePicker);
            this.ModiDate_groupBox.Controls.Add(this.MInModi_dateTimePicker);
            this.ModiDate_groupBox.Controls.Add(this.label2);
            this.ModiDate_groupBox.Enabled = false;
            this.ModiDate_groupBox.Location = new Point(6, 81);
            this.ModiDate_groupBox.Name = "ModiDate_groupBox";
            this.ModiDate_groupBox.Size = new Size(299, 50);
            this.ModiDate_groupBox.TabIndex = 16;
            this.ModiDate_groupBox.TabStop = false;
            this.MaxModi_dateTimePicker.Location = new Point(160, 24);
            this.MaxModi_dateTimePicker.Name = "MaxModi_dateTimePicker";
            this.MaxModi_dateTimePicker.Size = new Size(123, 21);
            this.MaxModi_dateTimePicker.TabIndex = 12;
            this.MInModi_dateTimePicker.Location = new Point(7, 24);
            this.MInModi_dateTimePicker.Name = "MInModi_dateTimePicker";
            this.MInModi_dateTimePicker.Size = new Size(123, 21);
            this.MInModi_dateTimePicker.TabIndex = 11;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(137, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "到";
            this.FileSize_checkBox.AutoSize = true;
            this.FileSize_checkBox.Location = new Point(5, 15);
            this.FileSize_checkBox.Name = "FileSize_checkBox";
            this.FileSize_checkBox.Size = new Size(72, 16);
            this.FileSize_checkBox.TabIndex = 15;
            this.FileSize_checkBox.Text = "文件大小";
            this.FileSize_checkBox.UseVisualStyleBackColor = true;
            this.FileSize_checkBox.CheckedChanged += new EventHandler(this.FileSize_checkBox_CheckedChanged);
            this.FileSize_groupBox.Controls.Add(this.UnitMin_comboBox);
            this.FileSize_groupBox.Controls.Add(this.MaxSize_numericUpDown);
            this.FileSize_groupBox.Controls.Add(this.MinSize_numericUpDown);
            this.FileSize_groupBox.Controls.Add(this.UnitMax_comboBox);
            this.FileSize_groupBox.Controls.Add(this.label1);
            this.FileSize_groupBox.Enabled = false;
            this.FileSize_groupBox.Location = new Point(6, 20);
            this.FileSize_groupBox.Name = "FileSize_groupBox";
            this.FileSize_groupBox.Size = new Size(299, 50);
            this.FileSize_groupBox.TabIndex = 14;
            this.FileSize_groupBox.TabStop = false;
            this.UnitMin_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.UnitMin_comboBox.FormattingEnabled = true;
            this.UnitMin_comboBox.Items.AddRange(new object[] { "Bytes", "KB", "MB" });
            this.UnitMin_comboBox.Location = new Point(94, 20);
            this.UnitMin_comboBox.Name = "UnitMin_comboBox";
            this.UnitMin_comboBox.Size = new Size(40, 20);
            this.UnitMin_comboBox.TabIndex = 13;
            this.MaxSize_numericUpDown.Location = new Point(160, 20);
            this.MaxSize_numericUpDown.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.MaxSize_numericUpDown.Name = "MaxSize_numericUpDown";
            this.MaxSize_numericUpDown.Size = new Size(85, 21);
            this.MaxSize_numericUpDown.TabIndex = 12;
            this.MinSize_numericUpDown.Location = new Point(7, 20);
            this.MinSize_numericUpDown.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.MinSize_numericUpDown.Name = "MinSize_numericUpDown";
            this.MinSize_numericUpDown.Size = new Size(85, 21);
            this.MinSize_numericUpDown.TabIndex = 11;
            this.UnitMax_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.UnitMax_comboBox.FormattingEnabled = true;
            this.UnitMax_comboBox.Items.AddRange(new object[] { "Bytes", "KB", "MB" });
            this.UnitMax_comboBox.Location = new Point(246, 19);
            this.UnitMax_comboBox.Name = "UnitMax_comboBox";
            this.UnitMax_comboBox.Size = new Size(40, 20);
            this.UnitMax_comboBox.TabIndex = 8;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(137, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(17, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "到";
            this.OK_button.Location = new Point(226, 359);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new Size(79, 28);
            this.OK_button.TabIndex = 3;
            this.OK_button.Text = "开始备份(&O)";
            this.OK_button.UseVisualStyleBackColor = true;
            this.OK_button.Click += new EventHandler(this.OK_button_Click);
            this.Exit_button.Location = new Point(350, 359);
            this.Exit_button.Name = "Exit_button";
            this.Exit_button.Size = new Size(79, 28);
            this.Exit_button.TabIndex = 4;
            this.Exit_button.Text = "退出(&X)";
            this.Exit_button.UseVisualStyleBackColor = true;
            this.Exit_button.Click += new EventHandler(this.Exit_button_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(445, 397);
            base.Controls.Add(this.DeleteMoreFile_button);
            base.Controls.Add(this.Exit_button);
            base.Controls.Add(this.OK_button);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "frmFileBackup";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文件差异备份";
            base.Load += new EventHandler(this.frmFileBackup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.CreateDate_groupBox.ResumeLayout(false);
            this.CreateDate_groupBox.PerformLayout();
            this.ModiDate_groupBox.ResumeLayout(false);
            this.ModiDate_groupBox.PerformLayout();
            this.FileSize_groupBox.ResumeLayout(false);
            this.FileSize_groupBox.PerformLayout();
            this.MaxSize_numericUpDown.EndInit();
            this.MinSize_numericUpDown.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The defaults give an active size range of 0 to 999 MB once the size check box is ticked,
        /// since both units start at MB.
        /// </summary>
        private void init()
        {
            this.FillFileTypeCombox();
            this.FillExtCombox();
            // The unit lists have no selection until set here, and GetFileSizeFilter treats any
            // index other than 1 or 2 as bytes.
            this.UnitMax_comboBox.SelectedIndex = 2;
            this.UnitMin_comboBox.SelectedIndex = 2;
            this.MaxSize_numericUpDown.Value = 999;
        }

        private void ModiDate_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.ModiDate_groupBox.Enabled = this.ModiDate_checkBox.Checked;
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            // The backup runs only when the folders pass validation and the filter has been
            // rebuilt.
            if (this.BeforeBackup())
            {
                this.StartBackup();
            }
        }

        private void Source_button_Click(object sender, EventArgs e)
        {
            string path = MyIo.SelectPath();
            if (path != null)
            {
                this.SourceDir_textBox.Text = path;
            }
        }

        /// <summary>
        /// Must follow a successful BeforeBackup, since it passes on the fields that method sets.
        /// DeleteMoreFileYn is set to false so this path only backs up.
        /// </summary>
        private void StartBackup()
        {
            frmShowBackup backupf = new frmShowBackup();

            backupf.SourceDir = this.SourceDir;
            backupf.DestDir = this.DestDir;
            backupf.SameSzieYn = this.SameSize_checkBox.Checked;
            backupf.OverWritePromptYn = this.OverWrite_checkBox.Checked;
            backupf.DeleteMoreFileYn = false;
            backupf.Filter = this.filter;
            // A null value here means no file-type filter, matching TypeFilterYn being false.
            backupf.TypeExtDicts = this.TypeExtDicts;
            backupf.ShowDialog();
            backupf.Dispose();
        }
    }
}
