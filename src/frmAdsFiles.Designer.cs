namespace MelvaZo
{
    partial class frmAdsFiles
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox_File = new System.Windows.Forms.GroupBox();
            this.exGrid_FIles = new exGrid();
            this.Col_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_Ads = new System.Windows.Forms.GroupBox();
            this.exGrid_Ads = new exGrid();
            this.Col_AdsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_AdsSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Scan_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.NoNamesText_toolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.Save_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupBox_Text = new System.Windows.Forms.GroupBox();
            this.exGrid_Bin = new exGrid();
            this.Col_Text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bin_CheckBox = new System.Windows.Forms.CheckBox();
            this.DataTextBox = new System.Windows.Forms.TextBox();
            this.groupBox_File.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_FIles)).BeginInit();
            this.groupBox_Ads.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_Ads)).BeginInit();
            this.ToolStrip1.SuspendLayout();
            this.groupBox_Text.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_Bin)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_File
            // 
            this.groupBox_File.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_File.Controls.Add(this.exGrid_FIles);
            this.groupBox_File.Location = new System.Drawing.Point(10, 28);
            this.groupBox_File.Name = "groupBox_File";
            this.groupBox_File.Size = new System.Drawing.Size(391, 299);
            this.groupBox_File.TabIndex = 0;
            this.groupBox_File.TabStop = false;
            this.groupBox_File.Text = "文件信息";
            // 
            // exGrid_FIles
            // 
            this.exGrid_FIles.AllowUserToAddRows = false;
            this.exGrid_FIles.AllowUserToDeleteRows = false;
            this.exGrid_FIles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exGrid_FIles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_FileName,
            this.Col_FileSize,
            this.Col_Path});
            this.exGrid_FIles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exGrid_FIles.EnableHeadersVisualStyles = false;
            this.exGrid_FIles.ExCanSelectColumnYn = true;
            this.exGrid_FIles.ExCanSortYn = false;
            this.exGrid_FIles.exCheckDataYn = false;
            this.exGrid_FIles.ExDataView = null;
            this.exGrid_FIles.ExFindColValues = null;
            this.exGrid_FIles.ExFindDefColName = "";
            this.exGrid_FIles.HaveDataViewYn = false;
            this.exGrid_FIles.Location = new System.Drawing.Point(3, 17);
            this.exGrid_FIles.Name = "exGrid_FIles";
            this.exGrid_FIles.PasteCheckYn = true;
            this.exGrid_FIles.PasteYn = true;
            this.exGrid_FIles.ReadOnly = true;
            this.exGrid_FIles.RowTemplate.Height = 23;
            this.exGrid_FIles.Size = new System.Drawing.Size(385, 279);
            this.exGrid_FIles.TabIndex = 0;
            this.exGrid_FIles.VirtualMode = true;
            this.exGrid_FIles.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid_FIles_CellValueNeeded);
            this.exGrid_FIles.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid_FIles_RowEnter);
            // 
            // Col_FileName
            // 
            this.Col_FileName.HeaderText = "文件名称";
            this.Col_FileName.Name = "Col_FileName";
            this.Col_FileName.ReadOnly = true;
            this.Col_FileName.Width = 150;
            // 
            // Col_FileSize
            // 
            this.Col_FileSize.HeaderText = "文件大小(K)";
            this.Col_FileSize.Name = "Col_FileSize";
            this.Col_FileSize.ReadOnly = true;
            this.Col_FileSize.Width = 80;
            // 
            // Col_Path
            // 
            this.Col_Path.HeaderText = "文件路径";
            this.Col_Path.Name = "Col_Path";
            this.Col_Path.ReadOnly = true;
            this.Col_Path.Width = 160;
            // 
            // groupBox_Ads
            // 
            this.groupBox_Ads.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Ads.Controls.Add(this.exGrid_Ads);
            this.groupBox_Ads.Location = new System.Drawing.Point(10, 333);
            this.groupBox_Ads.Name = "groupBox_Ads";
            this.groupBox_Ads.Size = new System.Drawing.Size(391, 199);
            this.groupBox_Ads.TabIndex = 1;
            this.groupBox_Ads.TabStop = false;
            this.groupBox_Ads.Text = "备用数据流";
            // 
            // exGrid_Ads
            // 
            this.exGrid_Ads.AllowUserToAddRows = false;
            this.exGrid_Ads.AllowUserToDeleteRows = false;
            this.exGrid_Ads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exGrid_Ads.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_AdsName,
            this.Col_AdsSize});
            this.exGrid_Ads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exGrid_Ads.EnableHeadersVisualStyles = false;
            this.exGrid_Ads.ExCanSelectColumnYn = true;
            this.exGrid_Ads.ExCanSortYn = false;
            this.exGrid_Ads.exCheckDataYn = false;
            this.exGrid_Ads.ExDataView = null;
            this.exGrid_Ads.ExFindColValues = null;
            this.exGrid_Ads.ExFindDefColName = "";
            this.exGrid_Ads.HaveDataViewYn = false;
            this.exGrid_Ads.Location = new System.Drawing.Point(3, 17);
            this.exGrid_Ads.Name = "exGrid_Ads";
            this.exGrid_Ads.PasteCheckYn = true;
            this.exGrid_Ads.PasteYn = true;
            this.exGrid_Ads.ReadOnly = true;
            this.exGrid_Ads.RowTemplate.Height = 23;
            this.exGrid_Ads.Size = new System.Drawing.Size(385, 179);
            this.exGrid_Ads.TabIndex = 1;
            this.exGrid_Ads.VirtualMode = true;
            this.exGrid_Ads.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid_Ads_CellValueNeeded);
            this.exGrid_Ads.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid_Ads_RowEnter);
            // 
            // Col_AdsName
            // 
            this.Col_AdsName.HeaderText = "数据流名称";
            this.Col_AdsName.Name = "Col_AdsName";
            this.Col_AdsName.ReadOnly = true;
            this.Col_AdsName.Width = 150;
            // 
            // Col_AdsSize
            // 
            this.Col_AdsSize.HeaderText = "数据流大小(B)";
            this.Col_AdsSize.Name = "Col_AdsSize";
            this.Col_AdsSize.ReadOnly = true;
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NoNamesText_toolStripTextBox,
            this.Scan_ToolStripButton,
            this.Save_toolStripButton,
            this.Exit_toolStripButton});
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(767, 25);
            this.ToolStrip1.TabIndex = 12;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // Scan_ToolStripButton
            // 
            this.Scan_ToolStripButton.AutoSize = false;
            this.Scan_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Scan_ToolStripButton.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Scan_ToolStripButton.ForeColor = System.Drawing.Color.Magenta;
            this.Scan_ToolStripButton.Image = global::MelvaZo.Properties.Resources.document;
            this.Scan_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Scan_ToolStripButton.Name = "Scan_ToolStripButton";
            this.Scan_ToolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Scan_ToolStripButton.ToolTipText = "扫描备用数据流文件";
            this.Scan_ToolStripButton.Click += new System.EventHandler(this.Scan_ToolStripButton_Click);
            // 
            // NoNamesText_toolStripTextBox
            // 
            this.NoNamesText_toolStripTextBox.Name = "NoNamesText_toolStripTextBox";
            this.NoNamesText_toolStripTextBox.Size = new System.Drawing.Size(220, 25);
            this.NoNamesText_toolStripTextBox.TextBox.MinimumSize = new System.Drawing.Size(220, 0);
            this.NoNamesText_toolStripTextBox.ToolTipText = "过滤系统常用数据流";
            // 
            // Save_toolStripButton
            // 
            this.Save_toolStripButton.AutoSize = false;
            this.Save_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Save_toolStripButton.Enabled = false;
            this.Save_toolStripButton.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Save_toolStripButton.ForeColor = System.Drawing.Color.Sienna;
            this.Save_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Save_toolStripButton.Name = "Save_toolStripButton";
            this.Save_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Save_toolStripButton.Text = "<";
            this.Save_toolStripButton.ToolTipText = "保存当前数据流";
            this.Save_toolStripButton.Click += new System.EventHandler(this.Save_toolStripButton_Click);
            // 
            // Exit_toolStripButton
            // 
            this.Exit_toolStripButton.AutoSize = false;
            this.Exit_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Exit_toolStripButton.Font = new System.Drawing.Font("Wingdings 3", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Exit_toolStripButton.ForeColor = System.Drawing.Color.Fuchsia;
            this.Exit_toolStripButton.Image = global::MelvaZo.Properties.Resources.exitPng;
            this.Exit_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Exit_toolStripButton.Name = "Exit_toolStripButton";
            this.Exit_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Exit_toolStripButton.Text = "R";
            this.Exit_toolStripButton.ToolTipText = "退出";
            this.Exit_toolStripButton.Click += new System.EventHandler(this.Exit_toolStripButton_Click);
            // 
            // groupBox_Text
            // 
            this.groupBox_Text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Text.Controls.Add(this.exGrid_Bin);
            this.groupBox_Text.Controls.Add(this.Bin_CheckBox);
            this.groupBox_Text.Controls.Add(this.DataTextBox);
            this.groupBox_Text.Location = new System.Drawing.Point(407, 28);
            this.groupBox_Text.Name = "groupBox_Text";
            this.groupBox_Text.Size = new System.Drawing.Size(360, 503);
            this.groupBox_Text.TabIndex = 13;
            this.groupBox_Text.TabStop = false;
            this.groupBox_Text.Text = "数据流内容";
            // 
            // exGrid_Bin
            // 
            this.exGrid_Bin.AllowUserToAddRows = false;
            this.exGrid_Bin.AllowUserToDeleteRows = false;
            this.exGrid_Bin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exGrid_Bin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Text});
            this.exGrid_Bin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exGrid_Bin.EnableHeadersVisualStyles = false;
            this.exGrid_Bin.ExCanSelectColumnYn = true;
            this.exGrid_Bin.ExCanSortYn = false;
            this.exGrid_Bin.exCheckDataYn = false;
            this.exGrid_Bin.ExDataView = null;
            this.exGrid_Bin.ExFindColValues = null;
            this.exGrid_Bin.ExFindDefColName = "";
            this.exGrid_Bin.HaveDataViewYn = false;
            this.exGrid_Bin.Location = new System.Drawing.Point(3, 17);
            this.exGrid_Bin.Name = "exGrid_Bin";
            this.exGrid_Bin.PasteCheckYn = true;
            this.exGrid_Bin.PasteYn = true;
            this.exGrid_Bin.ReadOnly = true;
            this.exGrid_Bin.RowTemplate.Height = 23;
            this.exGrid_Bin.Size = new System.Drawing.Size(354, 483);
            this.exGrid_Bin.TabIndex = 2;
            this.exGrid_Bin.VirtualMode = true;
            this.exGrid_Bin.Visible = false;
            this.exGrid_Bin.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid_Bin_CellValueNeeded);
            // 
            // Col_Text
            // 
            this.Col_Text.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_Text.HeaderText = "内容";
            this.Col_Text.Name = "Col_Text";
            this.Col_Text.ReadOnly = true;
            this.Col_Text.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Bin_CheckBox
            // 
            this.Bin_CheckBox.AutoSize = true;
            this.Bin_CheckBox.Location = new System.Drawing.Point(250, 0);
            this.Bin_CheckBox.Name = "Bin_CheckBox";
            this.Bin_CheckBox.Size = new System.Drawing.Size(60, 16);
            this.Bin_CheckBox.TabIndex = 1;
            this.Bin_CheckBox.Text = "二进制";
            this.Bin_CheckBox.UseVisualStyleBackColor = true;
            this.Bin_CheckBox.CheckedChanged += new System.EventHandler(this.Bin_CheckBox_CheckedChanged);
            // 
            // DataTextBox
            // 
            this.DataTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataTextBox.Location = new System.Drawing.Point(3, 17);
            this.DataTextBox.Multiline = true;
            this.DataTextBox.Name = "DataTextBox";
            this.DataTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataTextBox.Size = new System.Drawing.Size(354, 483);
            this.DataTextBox.TabIndex = 0;
            // 
            // frmAdsFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 538);
            this.Controls.Add(this.groupBox_Text);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.groupBox_Ads);
            this.Controls.Add(this.groupBox_File);
            this.Name = "frmAdsFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查看备用数据流文件(ADS)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAdsFiles_FormClosed);
            this.Load += new System.EventHandler(this.frmAdsFiles_Load);
            this.groupBox_File.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_FIles)).EndInit();
            this.groupBox_Ads.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_Ads)).EndInit();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.groupBox_Text.ResumeLayout(false);
            this.groupBox_Text.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_Bin)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox_File;
        private System.Windows.Forms.GroupBox groupBox_Ads;
        private exGrid exGrid_FIles;
        internal System.Windows.Forms.ToolStrip ToolStrip1;
        internal System.Windows.Forms.ToolStripButton Scan_ToolStripButton;
        private System.Windows.Forms.ToolStripTextBox NoNamesText_toolStripTextBox;
        internal System.Windows.Forms.ToolStripButton Save_toolStripButton;
        private System.Windows.Forms.ToolStripButton Exit_toolStripButton;
        private exGrid exGrid_Ads;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_AdsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_AdsSize;
        private System.Windows.Forms.GroupBox groupBox_Text;
        private System.Windows.Forms.TextBox DataTextBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_FileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Path;
        private System.Windows.Forms.CheckBox Bin_CheckBox;
        private exGrid exGrid_Bin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Text;
    }
}
