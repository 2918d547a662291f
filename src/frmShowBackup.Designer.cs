namespace MelvaZo
{
    partial class frmShowBackup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.Exit_button = new System.Windows.Forms.Button();
            this.exGrid1 = new exGrid();
            this.Col_SourceFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DestFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Info_textBox = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // Cancel_button
            // 
            this.Cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_button.Location = new System.Drawing.Point(573, 465);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(83, 24);
            this.Cancel_button.TabIndex = 1;
            this.Cancel_button.Text = "取消(&C)";
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new System.EventHandler(this.Cancel_button_Click);
            // 
            // Exit_button
            // 
            this.Exit_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Exit_button.Location = new System.Drawing.Point(706, 465);
            this.Exit_button.Name = "Exit_button";
            this.Exit_button.Size = new System.Drawing.Size(83, 24);
            this.Exit_button.TabIndex = 2;
            this.Exit_button.Text = "退出(&X)";
            this.Exit_button.UseVisualStyleBackColor = true;
            this.Exit_button.Click += new System.EventHandler(this.Exit_button_Click);
            // 
            // exGrid1
            // 
            this.exGrid1.AllowUserToAddRows = false;
            this.exGrid1.AllowUserToDeleteRows = false;
            this.exGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_SourceFileName,
            this.Col_DestFileName,
            this.Col_result});
            this.exGrid1.EnableHeadersVisualStyles = false;
            this.exGrid1.ExCanSelectColumnYn = true;
            this.exGrid1.ExCanSortYn = false;
            this.exGrid1.exCheckDataYn = false;
            this.exGrid1.ExDataView = null;
            this.exGrid1.ExFindColValues = null;
            this.exGrid1.ExFindDefColName = "";
            this.exGrid1.HaveDataViewYn = false;
            this.exGrid1.Location = new System.Drawing.Point(4, 2);
            this.exGrid1.Name = "exGrid1";
            this.exGrid1.PasteCheckYn = true;
            this.exGrid1.PasteYn = true;
            this.exGrid1.ReadOnly = true;
            this.exGrid1.RowTemplate.Height = 23;
            this.exGrid1.Size = new System.Drawing.Size(795, 431);
            this.exGrid1.TabIndex = 0;
            this.exGrid1.VirtualMode = true;
            this.exGrid1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValueNeeded);
            // 
            // Col_SourceFileName
            // 
            this.Col_SourceFileName.HeaderText = "源文件";
            this.Col_SourceFileName.Name = "Col_SourceFileName";
            this.Col_SourceFileName.ReadOnly = true;
            this.Col_SourceFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_SourceFileName.Width = 300;
            // 
            // Col_DestFileName
            // 
            this.Col_DestFileName.HeaderText = "目标文件";
            this.Col_DestFileName.Name = "Col_DestFileName";
            this.Col_DestFileName.ReadOnly = true;
            this.Col_DestFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_DestFileName.Width = 300;
            // 
            // Col_result
            // 
            this.Col_result.HeaderText = "结果";
            this.Col_result.Name = "Col_result";
            this.Col_result.ReadOnly = true;
            this.Col_result.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_result.Width = 150;
            // 
            // Info_textBox
            // 
            this.Info_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Info_textBox.Location = new System.Drawing.Point(4, 438);
            this.Info_textBox.Name = "Info_textBox";
            this.Info_textBox.Size = new System.Drawing.Size(795, 21);
            this.Info_textBox.TabIndex = 3;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // frmShowBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 495);
            this.Controls.Add(this.Info_textBox);
            this.Controls.Add(this.Exit_button);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.exGrid1);
            this.Name = "frmShowBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文件备份";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShowBackup_FormClosing);
            this.Load += new System.EventHandler(this.frmShowBackup_Load);
            this.Shown += new System.EventHandler(this.frmShowBackup_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private exGrid exGrid1;
        private System.Windows.Forms.Button Cancel_button;
        private System.Windows.Forms.Button Exit_button;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SourceFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DestFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_result;
        private System.Windows.Forms.TextBox Info_textBox;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
