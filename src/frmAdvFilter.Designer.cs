using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelvaZo
{
    partial class frmAdvFilter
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.OkButton = new System.Windows.Forms.Button();
            this.EscButton = new System.Windows.Forms.Button();
            this.FileSize_groupBox = new System.Windows.Forms.GroupBox();
            this.UnitMin_comboBox = new System.Windows.Forms.ComboBox();
            this.MaxSize_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MinSize_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.UnitMax_comboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ModiDate_groupBox = new System.Windows.Forms.GroupBox();
            this.MaxModi_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.MInModi_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.CreateDate_groupBox = new System.Windows.Forms.GroupBox();
            this.MaxCreate_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.MinCreate_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.FileSize_checkBox = new System.Windows.Forms.CheckBox();
            this.ModiDate_checkBox = new System.Windows.Forms.CheckBox();
            this.CreateDate_checkBox = new System.Windows.Forms.CheckBox();
            this.MinAccess_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.AccessDate_checkBox = new System.Windows.Forms.CheckBox();
            this.AccessDate_groupBox = new System.Windows.Forms.GroupBox();
            this.MaxAccess_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.FileSize_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxSize_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinSize_numericUpDown)).BeginInit();
            this.ModiDate_groupBox.SuspendLayout();
            this.CreateDate_groupBox.SuspendLayout();
            this.AccessDate_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(48, 260);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(81, 25);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "确定(&O)";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // EscButton
            // 
            this.EscButton.Location = new System.Drawing.Point(177, 260);
            this.EscButton.Name = "EscButton";
            this.EscButton.Size = new System.Drawing.Size(81, 25);
            this.EscButton.TabIndex = 2;
            this.EscButton.Text = "取消(&X)";
            this.EscButton.UseVisualStyleBackColor = true;
            this.EscButton.Click += new System.EventHandler(this.EscButton_Click);
            // 
            // FileSize_groupBox
            // 
            this.FileSize_groupBox.Controls.Add(this.UnitMin_comboBox);
            this.FileSize_groupBox.Controls.Add(this.MaxSize_numericUpDown);
            this.FileSize_groupBox.Controls.Add(this.MinSize_numericUpDown);
            this.FileSize_groupBox.Controls.Add(this.UnitMax_comboBox);
            this.FileSize_groupBox.Controls.Add(this.label1);
            this.FileSize_groupBox.Enabled = false;
            this.FileSize_groupBox.Location = new System.Drawing.Point(13, 17);
            this.FileSize_groupBox.Name = "FileSize_groupBox";
            this.FileSize_groupBox.Size = new System.Drawing.Size(299, 50);
            this.FileSize_groupBox.TabIndex = 3;
            this.FileSize_groupBox.TabStop = false;
            // 
            // UnitMin_comboBox
            // 
            this.UnitMin_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UnitMin_comboBox.FormattingEnabled = true;
            this.UnitMin_comboBox.Items.AddRange(new object[] {
            "Bytes",
            "KB",
            "MB"});
            this.UnitMin_comboBox.Location = new System.Drawing.Point(94, 20);
            this.UnitMin_comboBox.Name = "UnitMin_comboBox";
            this.UnitMin_comboBox.Size = new System.Drawing.Size(40, 20);
            this.UnitMin_comboBox.TabIndex = 13;
            // 
            // MaxSize_numericUpDown
            // 
            this.MaxSize_numericUpDown.Location = new System.Drawing.Point(160, 20);
            this.MaxSize_numericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.MaxSize_numericUpDown.Name = "MaxSize_numericUpDown";
            this.MaxSize_numericUpDown.Size = new System.Drawing.Size(85, 21);
            this.MaxSize_numericUpDown.TabIndex = 12;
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
            this.MinSize_numericUpDown.Size = new System.Drawing.Size(85, 21);
            this.MinSize_numericUpDown.TabIndex = 11;
            // 
            // UnitMax_comboBox
            // 
            this.UnitMax_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UnitMax_comboBox.FormattingEnabled = true;
            this.UnitMax_comboBox.Items.AddRange(new object[] {
            "Bytes",
            "KB",
            "MB"});
            this.UnitMax_comboBox.Location = new System.Drawing.Point(246, 19);
            this.UnitMax_comboBox.Name = "UnitMax_comboBox";
            this.UnitMax_comboBox.Size = new System.Drawing.Size(40, 20);
            this.UnitMax_comboBox.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(137, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "到";
            // 
            // ModiDate_groupBox
            // 
            this.ModiDate_groupBox.Controls.Add(this.MaxModi_dateTimePicker);
            this.ModiDate_groupBox.Controls.Add(this.MInModi_dateTimePicker);
            this.ModiDate_groupBox.Controls.Add(this.label2);
            this.ModiDate_groupBox.Enabled = false;
            this.ModiDate_groupBox.Location = new System.Drawing.Point(13, 78);
            this.ModiDate_groupBox.Name = "ModiDate_groupBox";
            this.ModiDate_groupBox.Size = new System.Drawing.Size(299, 50);
            this.ModiDate_groupBox.TabIndex = 4;
            this.ModiDate_groupBox.TabStop = false;
            // 
            // MaxModi_dateTimePicker
            // 
            this.MaxModi_dateTimePicker.Location = new System.Drawing.Point(160, 24);
            this.MaxModi_dateTimePicker.Name = "MaxModi_dateTimePicker";
            this.MaxModi_dateTimePicker.Size = new System.Drawing.Size(123, 21);
            this.MaxModi_dateTimePicker.TabIndex = 12;
            // 
            // MInModi_dateTimePicker
            // 
            this.MInModi_dateTimePicker.Location = new System.Drawing.Point(7, 24);
            this.MInModi_dateTimePicker.Name = "MInModi_dateTimePicker";
            this.MInModi_dateTimePicker.Size = new System.Drawing.Size(123, 21);
            this.MInModi_dateTimePicker.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(137, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "到";
            // 
            // CreateDate_groupBox
            // 
            this.CreateDate_groupBox.Controls.Add(this.MaxCreate_dateTimePicker);
            this.CreateDate_groupBox.Controls.Add(this.MinCreate_dateTimePicker);
            this.CreateDate_groupBox.Controls.Add(this.label3);
            this.CreateDate_groupBox.Enabled = false;
            this.CreateDate_groupBox.Location = new System.Drawing.Point(13, 139);
            this.CreateDate_groupBox.Name = "CreateDate_groupBox";
            this.CreateDate_groupBox.Size = new System.Drawing.Size(299, 50);
            this.CreateDate_groupBox.TabIndex = 5;
            this.CreateDate_groupBox.TabStop = false;
            // 
            // MaxCreate_dateTimePicker
            // 
            this.MaxCreate_dateTimePicker.Location = new System.Drawing.Point(160, 20);
            this.MaxCreate_dateTimePicker.Name = "MaxCreate_dateTimePicker";
            this.MaxCreate_dateTimePicker.Size = new System.Drawing.Size(123, 21);
            this.MaxCreate_dateTimePicker.TabIndex = 15;
            // 
            // MinCreate_dateTimePicker
            // 
            this.MinCreate_dateTimePicker.Location = new System.Drawing.Point(7, 20);
            this.MinCreate_dateTimePicker.Name = "MinCreate_dateTimePicker";
            this.MinCreate_dateTimePicker.Size = new System.Drawing.Size(123, 21);
            this.MinCreate_dateTimePicker.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(137, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "到";
            // 
            // FileSize_checkBox
            // 
            this.FileSize_checkBox.AutoSize = true;
            this.FileSize_checkBox.Location = new System.Drawing.Point(12, 12);
            this.FileSize_checkBox.Name = "FileSize_checkBox";
            this.FileSize_checkBox.Size = new System.Drawing.Size(72, 16);
            this.FileSize_checkBox.TabIndex = 7;
            this.FileSize_checkBox.Text = "文件大小";
            this.FileSize_checkBox.UseVisualStyleBackColor = true;
            this.FileSize_checkBox.CheckedChanged += new System.EventHandler(this.FileSize_checkBox_CheckedChanged);
            // 
            // ModiDate_checkBox
            // 
            this.ModiDate_checkBox.AutoSize = true;
            this.ModiDate_checkBox.Location = new System.Drawing.Point(13, 73);
            this.ModiDate_checkBox.Name = "ModiDate_checkBox";
            this.ModiDate_checkBox.Size = new System.Drawing.Size(72, 16);
            this.ModiDate_checkBox.TabIndex = 8;
            this.ModiDate_checkBox.Text = "修改日期";
            this.ModiDate_checkBox.UseVisualStyleBackColor = true;
            this.ModiDate_checkBox.CheckedChanged += new System.EventHandler(this.ModiDate_checkBox_CheckedChanged);
            // 
            // CreateDate_checkBox
            // 
            this.CreateDate_checkBox.AutoSize = true;
            this.CreateDate_checkBox.Location = new System.Drawing.Point(13, 134);
            this.CreateDate_checkBox.Name = "CreateDate_checkBox";
            this.CreateDate_checkBox.Size = new System.Drawing.Size(72, 16);
            this.CreateDate_checkBox.TabIndex = 9;
            this.CreateDate_checkBox.Text = "创建日期";
            this.CreateDate_checkBox.UseVisualStyleBackColor = true;
            this.CreateDate_checkBox.CheckedChanged += new System.EventHandler(this.CreateDate_checkBox_CheckedChanged);
            // 
            // MinAccess_dateTimePicker
            // 
            this.MinAccess_dateTimePicker.Location = new System.Drawing.Point(7, 20);
            this.MinAccess_dateTimePicker.Name = "MinAccess_dateTimePicker";
            this.MinAccess_dateTimePicker.Size = new System.Drawing.Size(123, 21);
            this.MinAccess_dateTimePicker.TabIndex = 14;
            // 
            // AccessDate_checkBox
            // 
            this.AccessDate_checkBox.AutoSize = true;
            this.AccessDate_checkBox.Location = new System.Drawing.Point(13, 199);
            this.AccessDate_checkBox.Name = "AccessDate_checkBox";
            this.AccessDate_checkBox.Size = new System.Drawing.Size(72, 16);
            this.AccessDate_checkBox.TabIndex = 11;
            this.AccessDate_checkBox.Text = "访问日期";
            this.AccessDate_checkBox.UseVisualStyleBackColor = true;
            this.AccessDate_checkBox.CheckedChanged += new System.EventHandler(this.AccessDate_checkBox_CheckedChanged);
            // 
            // AccessDate_groupBox
            // 
            this.AccessDate_groupBox.Controls.Add(this.MaxAccess_dateTimePicker);
            this.AccessDate_groupBox.Controls.Add(this.MinAccess_dateTimePicker);
            this.AccessDate_groupBox.Controls.Add(this.label4);
            this.AccessDate_groupBox.Enabled = false;
            this.AccessDate_groupBox.Location = new System.Drawing.Point(13, 204);
            this.AccessDate_groupBox.Name = "AccessDate_groupBox";
            this.AccessDate_groupBox.Size = new System.Drawing.Size(299, 50);
            this.AccessDate_groupBox.TabIndex = 10;
            this.AccessDate_groupBox.TabStop = false;
            // 
            // MaxAccess_dateTimePicker
            // 
            this.MaxAccess_dateTimePicker.Location = new System.Drawing.Point(160, 20);
            this.MaxAccess_dateTimePicker.Name = "MaxAccess_dateTimePicker";
            this.MaxAccess_dateTimePicker.Size = new System.Drawing.Size(123, 21);
            this.MaxAccess_dateTimePicker.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(137, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "到";
            // 
            // frmAdvFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 297);
            this.Controls.Add(this.AccessDate_checkBox);
            this.Controls.Add(this.AccessDate_groupBox);
            this.Controls.Add(this.CreateDate_checkBox);
            this.Controls.Add(this.ModiDate_checkBox);
            this.Controls.Add(this.FileSize_checkBox);
            this.Controls.Add(this.CreateDate_groupBox);
            this.Controls.Add(this.ModiDate_groupBox);
            this.Controls.Add(this.FileSize_groupBox);
            this.Controls.Add(this.EscButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdvFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "其他筛选";
            this.Load += new System.EventHandler(this.frmAdvFilter_Load);
            this.FileSize_groupBox.ResumeLayout(false);
            this.FileSize_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxSize_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinSize_numericUpDown)).EndInit();
            this.ModiDate_groupBox.ResumeLayout(false);
            this.ModiDate_groupBox.PerformLayout();
            this.CreateDate_groupBox.ResumeLayout(false);
            this.CreateDate_groupBox.PerformLayout();
            this.AccessDate_groupBox.ResumeLayout(false);
            this.AccessDate_groupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button OkButton;
        private Button EscButton;
        private GroupBox FileSize_groupBox;
        private GroupBox ModiDate_groupBox;
        private GroupBox CreateDate_groupBox;
        private Label label1;
        private ComboBox UnitMax_comboBox;
        private DateTimePicker MaxModi_dateTimePicker;
        private DateTimePicker MInModi_dateTimePicker;
        private Label label2;
        private DateTimePicker MaxCreate_dateTimePicker;
        private DateTimePicker MinCreate_dateTimePicker;
        private Label label3;
        private CheckBox FileSize_checkBox;
        private CheckBox ModiDate_checkBox;
        private CheckBox CreateDate_checkBox;
        private ComboBox UnitMin_comboBox;
        private NumericUpDown MaxSize_numericUpDown;
        private NumericUpDown MinSize_numericUpDown;
        private DateTimePicker MinAccess_dateTimePicker;
        private CheckBox AccessDate_checkBox;
        private GroupBox AccessDate_groupBox;
        private DateTimePicker MaxAccess_dateTimePicker;
        private Label label4;
    }
}
