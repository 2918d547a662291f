namespace MelvaZo
{
    partial class frmFindContent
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.Find_textBox = new System.Windows.Forms.TextBox();
            this.Grid_groupBox = new System.Windows.Forms.GroupBox();
            this.exGrid1 = new exGrid();
            this.Col_Ext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FileType_checkBox = new System.Windows.Forms.CheckBox();
            this.FileSize_groupBox = new System.Windows.Forms.GroupBox();
            this.UnitMin_comboBox = new System.Windows.Forms.ComboBox();
            this.MaxSize_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MinSize_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.UnitMax_comboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.EscButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.FindOne_checkBox = new System.Windows.Forms.CheckBox();
            this.IgnoreCaseCheckBox = new System.Windows.Forms.CheckBox();
            this.SpaceSeparatorCheckBox = new System.Windows.Forms.CheckBox();
            this.Grid_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            this.FileSize_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxSize_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinSize_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // Find_textBox
            // 
            this.Find_textBox.Location = new System.Drawing.Point(3, 12);
            this.Find_textBox.Name = "Find_textBox";
            this.Find_textBox.Size = new System.Drawing.Size(200, 21);
            this.Find_textBox.TabIndex = 0;
            // 
            // Grid_groupBox
            // 
            this.Grid_groupBox.Controls.Add(this.exGrid1);
            this.Grid_groupBox.Location = new System.Drawing.Point(5, 46);
            this.Grid_groupBox.Name = "Grid_groupBox";
            this.Grid_groupBox.Size = new System.Drawing.Size(267, 167);
            this.Grid_groupBox.TabIndex = 2;
            this.Grid_groupBox.TabStop = false;
            // 
            // exGrid1
            // 
            this.exGrid1.AllowUserToAddRows = false;
            this.exGrid1.AllowUserToDeleteRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.exGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Ext,
            this.Col_Type,
            this.Col_Select});
            this.exGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exGrid1.Enabled = false;
            this.exGrid1.EnableHeadersVisualStyles = false;
            this.exGrid1.ExCanSelectColumnYn = true;
            this.exGrid1.ExCanSortYn = false;
            this.exGrid1.exCheckDataYn = false;
            this.exGrid1.ExDataView = null;
            this.exGrid1.ExFindColValues = null;
            this.exGrid1.ExFindDefColName = "";
            this.exGrid1.HaveDataViewYn = false;
            this.exGrid1.Location = new System.Drawing.Point(3, 17);
            this.exGrid1.Name = "exGrid1";
            this.exGrid1.PasteCheckYn = true;
            this.exGrid1.PasteYn = true;
            this.exGrid1.RowHeadersVisible = false;
            this.exGrid1.RowTemplate.Height = 23;
            this.exGrid1.Size = new System.Drawing.Size(261, 147);
            this.exGrid1.TabIndex = 3;
            this.exGrid1.VirtualMode = true;
            this.exGrid1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValueNeeded);
            this.exGrid1.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValuePushed);
            // 
            // Col_Ext
            // 
            this.Col_Ext.HeaderText = "扩展名";
            this.Col_Ext.Name = "Col_Ext";
            this.Col_Ext.ReadOnly = true;
            this.Col_Ext.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Col_Ext.Width = 80;
            // 
            // Col_Type
            // 
            this.Col_Type.HeaderText = "文件类型";
            this.Col_Type.Name = "Col_Type";
            this.Col_Type.ReadOnly = true;
            this.Col_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Col_Type.Width = 110;
            // 
            // Col_Select
            // 
            this.Col_Select.HeaderText = "选择";
            this.Col_Select.Name = "Col_Select";
            this.Col_Select.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Select.Width = 50;
            // 
            // FileType_checkBox
            // 
            this.FileType_checkBox.AutoSize = true;
            this.FileType_checkBox.Location = new System.Drawing.Point(7, 40);
            this.FileType_checkBox.Name = "FileType_checkBox";
            this.FileType_checkBox.Size = new System.Drawing.Size(96, 16);
            this.FileType_checkBox.TabIndex = 2;
            this.FileType_checkBox.Text = "选择文件类型";
            this.FileType_checkBox.UseVisualStyleBackColor = true;
            this.FileType_checkBox.CheckedChanged += new System.EventHandler(this.FileType_checkBox_CheckedChanged);
            // 
            // FileSize_groupBox
            // 
            this.FileSize_groupBox.Controls.Add(this.UnitMin_comboBox);
            this.FileSize_groupBox.Controls.Add(this.MaxSize_numericUpDown);
            this.FileSize_groupBox.Controls.Add(this.MinSize_numericUpDown);
            this.FileSize_groupBox.Controls.Add(this.UnitMax_comboBox);
            this.FileSize_groupBox.Controls.Add(this.label1);
            this.FileSize_groupBox.Location = new System.Drawing.Point(8, 219);
            this.FileSize_groupBox.Name = "FileSize_groupBox";
            this.FileSize_groupBox.Size = new System.Drawing.Size(264, 50);
            this.FileSize_groupBox.TabIndex = 4;
            this.FileSize_groupBox.TabStop = false;
            this.FileSize_groupBox.Text = "文件大小";
            // 
            // UnitMin_comboBox
            // 
            this.UnitMin_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UnitMin_comboBox.FormattingEnabled = true;
            this.UnitMin_comboBox.Items.AddRange(new object[] {
            "Bytes",
            "KB",
            "MB"});
            this.UnitMin_comboBox.Location = new System.Drawing.Point(77, 20);
            this.UnitMin_comboBox.Name = "UnitMin_comboBox";
            this.UnitMin_comboBox.Size = new System.Drawing.Size(40, 20);
            this.UnitMin_comboBox.TabIndex = 5;
            // 
            // MaxSize_numericUpDown
            // 
            this.MaxSize_numericUpDown.Location = new System.Drawing.Point(142, 20);
            this.MaxSize_numericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.MaxSize_numericUpDown.Name = "MaxSize_numericUpDown";
            this.MaxSize_numericUpDown.Size = new System.Drawing.Size(66, 21);
            this.MaxSize_numericUpDown.TabIndex = 6;
            this.MaxSize_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // MinSize_numericUpDown
            // 
            this.MinSize_numericUpDown.Location = new System.Drawing.Point(7, 20);
            this.MinSize_numericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.MinSize_numericUpDown.Name = "MinSize_numericUpDown";
            this.MinSize_numericUpDown.Size = new System.Drawing.Size(66, 21);
            this.MinSize_numericUpDown.TabIndex = 4;
            // 
            // UnitMax_comboBox
            // 
            this.UnitMax_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UnitMax_comboBox.FormattingEnabled = true;
            this.UnitMax_comboBox.Items.AddRange(new object[] {
            "Bytes",
            "KB",
            "MB"});
            this.UnitMax_comboBox.Location = new System.Drawing.Point(212, 19);
            this.UnitMax_comboBox.Name = "UnitMax_comboBox";
            this.UnitMax_comboBox.Size = new System.Drawing.Size(40, 20);
            this.UnitMax_comboBox.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(121, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "到";
            // 
            // EscButton
            // 
            this.EscButton.Location = new System.Drawing.Point(179, 297);
            this.EscButton.Name = "EscButton";
            this.EscButton.Size = new System.Drawing.Size(81, 25);
            this.EscButton.TabIndex = 9;
            this.EscButton.Text = "取消(&X)";
            this.EscButton.UseVisualStyleBackColor = true;
            this.EscButton.Click += new System.EventHandler(this.EscButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(44, 297);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(81, 25);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = "确定(&O)";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // FindOne_checkBox
            // 
            this.FindOne_checkBox.AutoSize = true;
            this.FindOne_checkBox.Location = new System.Drawing.Point(12, 275);
            this.FindOne_checkBox.Name = "FindOne_checkBox";
            this.FindOne_checkBox.Size = new System.Drawing.Size(132, 16);
            this.FindOne_checkBox.TabIndex = 10;
            this.FindOne_checkBox.Text = "找到一个文件后停止";
            this.FindOne_checkBox.UseVisualStyleBackColor = true;
            this.FindOne_checkBox.CheckedChanged += new System.EventHandler(this.FindOne_checkBox_CheckedChanged);
            // 
            // IgnoreCaseCheckBox
            // 
            this.IgnoreCaseCheckBox.AutoSize = true;
            this.IgnoreCaseCheckBox.Location = new System.Drawing.Point(150, 275);
            this.IgnoreCaseCheckBox.Name = "IgnoreCaseCheckBox";
            this.IgnoreCaseCheckBox.Size = new System.Drawing.Size(84, 16);
            this.IgnoreCaseCheckBox.TabIndex = 11;
            this.IgnoreCaseCheckBox.Text = "忽略大小写";
            this.IgnoreCaseCheckBox.UseVisualStyleBackColor = true;
            // 
            // SpaceSeparatorCheckBox
            // 
            this.SpaceSeparatorCheckBox.AutoSize = true;
            this.SpaceSeparatorCheckBox.Checked = true;
            this.SpaceSeparatorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SpaceSeparatorCheckBox.Location = new System.Drawing.Point(210, 15);
            this.SpaceSeparatorCheckBox.Name = "SpaceSeparatorCheckBox";
            this.SpaceSeparatorCheckBox.Size = new System.Drawing.Size(72, 16);
            this.SpaceSeparatorCheckBox.TabIndex = 12;
            this.SpaceSeparatorCheckBox.Text = "空格分组";
            this.SpaceSeparatorCheckBox.UseVisualStyleBackColor = true;
            // 
            // frmFindContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 322);
            this.Controls.Add(this.SpaceSeparatorCheckBox);
            this.Controls.Add(this.IgnoreCaseCheckBox);
            this.Controls.Add(this.FindOne_checkBox);
            this.Controls.Add(this.FileType_checkBox);
            this.Controls.Add(this.EscButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.FileSize_groupBox);
            this.Controls.Add(this.Grid_groupBox);
            this.Controls.Add(this.Find_textBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmFindContent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查找文件内容";
            this.Load += new System.EventHandler(this.frmFindContent_Load);
            this.Grid_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            this.FileSize_groupBox.ResumeLayout(false);
            this.FileSize_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxSize_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinSize_numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox Find_textBox;
        private System.Windows.Forms.GroupBox Grid_groupBox;
        private exGrid exGrid1;
        private System.Windows.Forms.GroupBox FileSize_groupBox;
        private System.Windows.Forms.ComboBox UnitMin_comboBox;
        private System.Windows.Forms.NumericUpDown MaxSize_numericUpDown;
        private System.Windows.Forms.NumericUpDown MinSize_numericUpDown;
        private System.Windows.Forms.ComboBox UnitMax_comboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button EscButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.CheckBox FileType_checkBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Ext;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Type;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Col_Select;
        private System.Windows.Forms.CheckBox FindOne_checkBox;
        private System.Windows.Forms.CheckBox IgnoreCaseCheckBox;
        private System.Windows.Forms.CheckBox SpaceSeparatorCheckBox;
    }
}
