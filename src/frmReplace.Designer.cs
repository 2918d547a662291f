using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MelvaZo {
    public class frmReplace : Form {

        #region Variable
        private IContainer components = null;
        private GroupBox groupBox_Replace;
        private GroupBox groupBox4;
        private CheckBox checkBox_Replace;
        private Label label5;
        private NumericUpDown numericUpDown_End;
        private Label label4;
        private NumericUpDown numericUpDown_Start;
        private Label label3;
        private RadioButton radioButton_SelectTxt;
        private RadioButton radioButton_AllTxt;
        private GroupBox groupBox3;
        private RadioButton radioButton_Direction_Right;
        private RadioButton radioButton_Direction_Left;
        private GroupBox groupBox2;
        private TextBox textBox_Replace;
        private Label label2;
        private TextBox textBox_Old;
        private Label label1;
        private GroupBox groupBox_Add;
        private Label label6;
        private TextBox textBox_Add;
        private NumericUpDown numericUpDown_AddNum;
        private RadioButton radioButton_AddAfterNum;
        private RadioButton radioButton_Add_Right;
        private RadioButton radioButton_Add_Left;
        internal ToolStrip ToolStrip1;
        internal ToolStripButton OK_ToolStripButton;
        private ToolStripButton Exit_ToolStripButton;
        private ToolStripDropDownButton InsertXh_ToolStripButton;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripComboBox Range_ToolStripComboBox;
        private ToolStripComboBox Cols_ToolStripComboBox;
        private RadioButton Repl_RadioButton;
        private RadioButton AddradioButton;
        public exGrid theGrid;
        private List<string> ColNames;
        private Dictionary<string, CodeTitleType> TitleNameDict;
        private struct myRecord
        {
            public DataGridViewRow row;
            public string colName;
            public List<string> ScriptTxts;
            public List<string> XhFields;
            public int xh;
        }
        #endregion
      
        #region 系统默认

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent() {
            this.groupBox_Replace = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox_Replace = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_End = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_Start = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButton_SelectTxt = new System.Windows.Forms.RadioButton();
            this.radioButton_AllTxt = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_Direction_Right = new System.Windows.Forms.RadioButton();
            this.radioButton_Direction_Left = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_Replace = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Old = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Add = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_Add = new System.Windows.Forms.TextBox();
            this.numericUpDown_AddNum = new System.Windows.Forms.NumericUpDown();
            this.radioButton_AddAfterNum = new System.Windows.Forms.RadioButton();
            this.radioButton_Add_Right = new System.Windows.Forms.RadioButton();
            this.radioButton_Add_Left = new System.Windows.Forms.RadioButton();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.Range_ToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.Cols_ToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.InsertXh_ToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.OK_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Repl_RadioButton = new System.Windows.Forms.RadioButton();
            this.AddradioButton = new System.Windows.Forms.RadioButton();
            this.groupBox_Replace.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_Add.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AddNum)).BeginInit();
            this.ToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Replace
            // 
            this.groupBox_Replace.Controls.Add(this.groupBox4);
            this.groupBox_Replace.Controls.Add(this.groupBox3);
            this.groupBox_Replace.Controls.Add(this.groupBox2);
            this.groupBox_Replace.Location = new System.Drawing.Point(12, 29);
            this.groupBox_Replace.Name = "groupBox_Replace";
            this.groupBox_Replace.Size = new System.Drawing.Size(380, 234);
            this.groupBox_Replace.TabIndex = 9;
            this.groupBox_Replace.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox_Replace);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.numericUpDown_End);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.numericUpDown_Start);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.radioButton_SelectTxt);
            this.groupBox4.Controls.Add(this.radioButton_AllTxt);
            this.groupBox4.Location = new System.Drawing.Point(11, 106);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(352, 122);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "起止范围";
            // 
            // checkBox_Replace
            // 
            this.checkBox_Replace.AutoSize = true;
            this.checkBox_Replace.Location = new System.Drawing.Point(17, 92);
            this.checkBox_Replace.Name = "checkBox_Replace";
            this.checkBox_Replace.Size = new System.Drawing.Size(285, 18);
            this.checkBox_Replace.TabIndex = 8;
            this.checkBox_Replace.Text = "直接替换文本内容,不判断是否存在原内容";
            this.checkBox_Replace.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(198, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "—";
            // 
            // numericUpDown_End
            // 
            this.numericUpDown_End.Enabled = false;
            this.numericUpDown_End.Location = new System.Drawing.Point(262, 59);
            this.numericUpDown_End.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_End.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_End.Name = "numericUpDown_End";
            this.numericUpDown_End.Size = new System.Drawing.Size(48, 23);
            this.numericUpDown_End.TabIndex = 6;
            this.numericUpDown_End.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(221, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "终止";
            // 
            // numericUpDown_Start
            // 
            this.numericUpDown_Start.Enabled = false;
            this.numericUpDown_Start.Location = new System.Drawing.Point(142, 57);
            this.numericUpDown_Start.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Start.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Start.Name = "numericUpDown_Start";
            this.numericUpDown_Start.Size = new System.Drawing.Size(48, 23);
            this.numericUpDown_Start.TabIndex = 4;
            this.numericUpDown_Start.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(102, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "起始";
            // 
            // radioButton_SelectTxt
            // 
            this.radioButton_SelectTxt.AutoSize = true;
            this.radioButton_SelectTxt.Location = new System.Drawing.Point(17, 57);
            this.radioButton_SelectTxt.Name = "radioButton_SelectTxt";
            this.radioButton_SelectTxt.Size = new System.Drawing.Size(81, 18);
            this.radioButton_SelectTxt.TabIndex = 1;
            this.radioButton_SelectTxt.Text = "选择起止";
            this.radioButton_SelectTxt.UseVisualStyleBackColor = true;
            this.radioButton_SelectTxt.CheckedChanged += new System.EventHandler(this.radioButton_SelectTxt_CheckedChanged);
            // 
            // radioButton_AllTxt
            // 
            this.radioButton_AllTxt.AutoSize = true;
            this.radioButton_AllTxt.Checked = true;
            this.radioButton_AllTxt.Location = new System.Drawing.Point(17, 26);
            this.radioButton_AllTxt.Name = "radioButton_AllTxt";
            this.radioButton_AllTxt.Size = new System.Drawing.Size(81, 18);
            this.radioButton_AllTxt.TabIndex = 0;
            this.radioButton_AllTxt.TabStop = true;
            this.radioButton_AllTxt.Text = "所有字符";
            this.radioButton_AllTxt.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_Direction_Right);
            this.groupBox3.Controls.Add(this.radioButton_Direction_Left);
            this.groupBox3.Location = new System.Drawing.Point(258, 23);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(105, 76);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "方向";
            // 
            // radioButton_Direction_Right
            // 
            this.radioButton_Direction_Right.AutoSize = true;
            this.radioButton_Direction_Right.Location = new System.Drawing.Point(8, 50);
            this.radioButton_Direction_Right.Name = "radioButton_Direction_Right";
            this.radioButton_Direction_Right.Size = new System.Drawing.Size(81, 18);
            this.radioButton_Direction_Right.TabIndex = 1;
            this.radioButton_Direction_Right.Text = "从右向左";
            this.radioButton_Direction_Right.UseVisualStyleBackColor = true;
            // 
            // radioButton_Direction_Left
            // 
            this.radioButton_Direction_Left.AutoSize = true;
            this.radioButton_Direction_Left.Checked = true;
            this.radioButton_Direction_Left.Location = new System.Drawing.Point(9, 26);
            this.radioButton_Direction_Left.Name = "radioButton_Direction_Left";
            this.radioButton_Direction_Left.Size = new System.Drawing.Size(81, 18);
            this.radioButton_Direction_Left.TabIndex = 0;
            this.radioButton_Direction_Left.TabStop = true;
            this.radioButton_Direction_Left.Text = "从左向右";
            this.radioButton_Direction_Left.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox_Replace);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBox_Old);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(11, 28);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(240, 76);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "内容";
            // 
            // textBox_Replace
            // 
            this.textBox_Replace.Location = new System.Drawing.Point(61, 46);
            this.textBox_Replace.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Replace.Name = "textBox_Replace";
            this.textBox_Replace.Size = new System.Drawing.Size(169, 23);
            this.textBox_Replace.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 46);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "替换为";
            // 
            // textBox_Old
            // 
            this.textBox_Old.Location = new System.Drawing.Point(61, 15);
            this.textBox_Old.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Old.Name = "textBox_Old";
            this.textBox_Old.Size = new System.Drawing.Size(169, 23);
            this.textBox_Old.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "原内容";
            // 
            // groupBox_Add
            // 
            this.groupBox_Add.Controls.Add(this.label6);
            this.groupBox_Add.Controls.Add(this.textBox_Add);
            this.groupBox_Add.Controls.Add(this.numericUpDown_AddNum);
            this.groupBox_Add.Controls.Add(this.radioButton_AddAfterNum);
            this.groupBox_Add.Controls.Add(this.radioButton_Add_Right);
            this.groupBox_Add.Controls.Add(this.radioButton_Add_Left);
            this.groupBox_Add.Enabled = false;
            this.groupBox_Add.Location = new System.Drawing.Point(12, 269);
            this.groupBox_Add.Name = "groupBox_Add";
            this.groupBox_Add.Size = new System.Drawing.Size(380, 104);
            this.groupBox_Add.TabIndex = 10;
            this.groupBox_Add.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 32);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 7;
            this.label6.Text = "添加内容";
            // 
            // textBox_Add
            // 
            this.textBox_Add.Location = new System.Drawing.Point(98, 28);
            this.textBox_Add.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Add.Name = "textBox_Add";
            this.textBox_Add.Size = new System.Drawing.Size(265, 23);
            this.textBox_Add.TabIndex = 6;
            // 
            // numericUpDown_AddNum
            // 
            this.numericUpDown_AddNum.Location = new System.Drawing.Point(315, 58);
            this.numericUpDown_AddNum.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_AddNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_AddNum.Name = "numericUpDown_AddNum";
            this.numericUpDown_AddNum.Size = new System.Drawing.Size(48, 23);
            this.numericUpDown_AddNum.TabIndex = 5;
            this.numericUpDown_AddNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButton_AddAfterNum
            // 
            this.radioButton_AddAfterNum.AutoSize = true;
            this.radioButton_AddAfterNum.Location = new System.Drawing.Point(172, 62);
            this.radioButton_AddAfterNum.Name = "radioButton_AddAfterNum";
            this.radioButton_AddAfterNum.Size = new System.Drawing.Size(137, 18);
            this.radioButton_AddAfterNum.TabIndex = 3;
            this.radioButton_AddAfterNum.Text = "添加在此位置之前";
            this.radioButton_AddAfterNum.UseVisualStyleBackColor = true;
            this.radioButton_AddAfterNum.CheckedChanged += new System.EventHandler(this.radioButton_AddAfterNum_CheckedChanged);
            // 
            // radioButton_Add_Right
            // 
            this.radioButton_Add_Right.AutoSize = true;
            this.radioButton_Add_Right.Location = new System.Drawing.Point(93, 62);
            this.radioButton_Add_Right.Name = "radioButton_Add_Right";
            this.radioButton_Add_Right.Size = new System.Drawing.Size(67, 18);
            this.radioButton_Add_Right.TabIndex = 2;
            this.radioButton_Add_Right.Text = "最后边";
            this.radioButton_Add_Right.UseVisualStyleBackColor = true;
            // 
            // radioButton_Add_Left
            // 
            this.radioButton_Add_Left.AutoSize = true;
            this.radioButton_Add_Left.Checked = true;
            this.radioButton_Add_Left.Location = new System.Drawing.Point(20, 62);
            this.radioButton_Add_Left.Name = "radioButton_Add_Left";
            this.radioButton_Add_Left.Size = new System.Drawing.Size(67, 18);
            this.radioButton_Add_Left.TabIndex = 1;
            this.radioButton_Add_Left.TabStop = true;
            this.radioButton_Add_Left.Text = "最前边";
            this.radioButton_Add_Left.UseVisualStyleBackColor = true;
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton2,
            this.InsertXh_ToolStripButton,
            this.OK_ToolStripButton,
            this.Exit_ToolStripButton,
            this.toolStripSeparator2});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(404, 25);
            this.ToolStrip1.TabIndex = 14;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Range_ToolStripComboBox,
            this.Cols_ToolStripComboBox});
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(61, 21);
            this.toolStripDropDownButton2.Text = "设置";
            // 
            // Range_ToolStripComboBox
            // 
            this.Range_ToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Range_ToolStripComboBox.Name = "Range_ToolStripComboBox";
            this.Range_ToolStripComboBox.Size = new System.Drawing.Size(121, 25);
            this.Range_ToolStripComboBox.ToolTipText = "选择作用范围";
            // 
            // Cols_ToolStripComboBox
            // 
            this.Cols_ToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cols_ToolStripComboBox.Name = "Cols_ToolStripComboBox";
            this.Cols_ToolStripComboBox.Size = new System.Drawing.Size(121, 25);
            this.Cols_ToolStripComboBox.ToolTipText = "选择当前编辑的列";
            // 
            // InsertXh_ToolStripButton
            // 
            this.InsertXh_ToolStripButton.Image = global::MelvaZo.Properties.Resources.add;
            this.InsertXh_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsertXh_ToolStripButton.Name = "InsertXh_ToolStripButton";
            this.InsertXh_ToolStripButton.Size = new System.Drawing.Size(85, 21);
            this.InsertXh_ToolStripButton.Text = "插入序号";
            this.InsertXh_ToolStripButton.Click += new System.EventHandler(this.InsertXh_ToolStripButton_Click);
            // 
            // OK_ToolStripButton
            // 
            this.OK_ToolStripButton.Image = global::MelvaZo.Properties.Resources.document;
            this.OK_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OK_ToolStripButton.Name = "OK_ToolStripButton";
            this.OK_ToolStripButton.Size = new System.Drawing.Size(70, 21);
            this.OK_ToolStripButton.Text = "确定(&O)";
            this.OK_ToolStripButton.ToolTipText = "删除所选的行，不会删除文件";
            this.OK_ToolStripButton.Click += new System.EventHandler(this.OK_ToolStripButton_Click);
            // 
            // Exit_ToolStripButton
            // 
            this.Exit_ToolStripButton.Image = global::MelvaZo.Properties.Resources.exitPng;
            this.Exit_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Exit_ToolStripButton.Name = "Exit_ToolStripButton";
            this.Exit_ToolStripButton.Size = new System.Drawing.Size(68, 21);
            this.Exit_ToolStripButton.Text = "取消(&C)";
            this.Exit_ToolStripButton.Click += new System.EventHandler(this.Exit_ToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // Repl_RadioButton
            // 
            this.Repl_RadioButton.AutoSize = true;
            this.Repl_RadioButton.Checked = true;
            this.Repl_RadioButton.Location = new System.Drawing.Point(12, 28);
            this.Repl_RadioButton.Name = "Repl_RadioButton";
            this.Repl_RadioButton.Size = new System.Drawing.Size(81, 18);
            this.Repl_RadioButton.TabIndex = 15;
            this.Repl_RadioButton.TabStop = true;
            this.Repl_RadioButton.Text = "文本替换";
            this.Repl_RadioButton.UseVisualStyleBackColor = true;
            this.Repl_RadioButton.CheckedChanged += new System.EventHandler(this.Repl_RadioButton_CheckedChanged);
            // 
            // AddradioButton
            // 
            this.AddradioButton.AutoSize = true;
            this.AddradioButton.Location = new System.Drawing.Point(12, 270);
            this.AddradioButton.Name = "AddradioButton";
            this.AddradioButton.Size = new System.Drawing.Size(81, 18);
            this.AddradioButton.TabIndex = 16;
            this.AddradioButton.TabStop = true;
            this.AddradioButton.Text = "添加文本";
            this.AddradioButton.UseVisualStyleBackColor = true;
            this.AddradioButton.CheckedChanged += new System.EventHandler(this.AddradioButton_CheckedChanged);
            // 
            // frmReplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 381);
            this.Controls.Add(this.AddradioButton);
            this.Controls.Add(this.Repl_RadioButton);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.groupBox_Add);
            this.Controls.Add(this.groupBox_Replace);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReplace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文本高级操作";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReplace_FormClosed);
            this.Load += new System.EventHandler(this.frmReplace_Load);
            this.groupBox_Replace.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_Add.ResumeLayout(false);
            this.groupBox_Add.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AddNum)).EndInit();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public frmReplace() {
            this.InitializeComponent(); 
        }        
        #endregion
        #region 初始化网格

        private void frmReplace_Load(object sender, EventArgs e) {
            init();
        }
        private void init()
        {
            this.Icon = global::MelvaZo.Properties.Resources.jaltetor;
            this.Range_ToolStripComboBox.Items.Add("所有行");
            this.Range_ToolStripComboBox.Items.Add("选中的行");
            this.Range_ToolStripComboBox.SelectedIndex = 0;
            FillColsCombox();
            FillCodeTileType();
            this.Cols_ToolStripComboBox.SelectedIndex = 0;
            textBox_Replace.Text = DefineClass.ReplaceTxt_LastReplTxt;
            this.textBox_Add.Text = DefineClass.ReplaceTxt_LastAddTxt;

        }
        /// <summary>
        /// 只管理列名和列标题的映射
        /// </summary>
        private void FillCodeTileType() {
            TitleNameDict = new Dictionary<string, CodeTitleType>();
            foreach (DataGridViewColumn col in theGrid.Columns) {
                string strType = "文本";
                if (col.ValueType == typeof(int)) {
                    strType = "整数";
                } else if (col.ValueType == typeof(DateTime)) {
                    strType = "日期";
                }
                TitleNameDict.Add(col.HeaderText, new CodeTitleType(col.Name, col.HeaderText,strType ));
            }
        }
        public void FillColsCombox()
        {
            try
            {
                ColNames = new List<string>();
                foreach (DataGridViewColumn col in theGrid.Columns)
                {
                    if ((col.ReadOnly == false) && (col.Visible == true))
                    {
                        this.Cols_ToolStripComboBox.Items.Add(col.HeaderText);
                        ColNames.Add(col.Name);
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion

        private void ChangeColValue() {
            //页面准备操作变量
            myRecord theFlags = new myRecord();
            //初始化变量
            bool AllRange = this.Range_ToolStripComboBox.SelectedIndex == 0;
            theFlags.colName = ColNames[this.Cols_ToolStripComboBox.SelectedIndex];
            int StartNum = (int)numericUpDown_Start.Value;
            int EndNum = (int)numericUpDown_End.Value;
            bool DirLeftYn = radioButton_Direction_Left.Checked;
            string txtValue = "";
            if (groupBox_Replace.Enabled == true)
                txtValue = textBox_Replace.Text;
            else
                txtValue = textBox_Add.Text;
            theFlags.XhFields = FuncRegClass.GetScriptTxts(txtValue, @"{xh,\d{1,6},\d{1}}");
            //开始操作
            theFlags.xh = 1;
            foreach (DataGridViewRow row in theGrid.Rows) {
                if (AllRange || row.Selected) {
                    theFlags.row = row;
                    if (groupBox_Replace.Enabled == true)
                        ReplaceTxt(theFlags, StartNum, EndNum, DirLeftYn);
                    else
                        AddTxt(theFlags);
                    theFlags.xh++;
                }
            }
        }


        /// <summary>
        /// 修改字符
        /// </summary>
        private void ReplaceTxt(myRecord theFlags, int StartNum, int EndNum, bool DirLeftYn ) {
            string txtValue = this.textBox_Replace.Text;
            txtValue = ReplaceXh(theFlags, txtValue);
            //得到fields的内容
            string cellValue = "";
            if (theFlags.row.Cells[theFlags.colName].Value != null)
                cellValue = theFlags.row.Cells[theFlags.colName].Value.ToString();
            int txtLen = cellValue.Length;
            //开始替换
            if (this.radioButton_AllTxt.Checked) {
                //全部字符
                if (this.checkBox_Replace.Checked) {
                    cellValue = txtValue;   //直接替换为新的值
                }else if (this.textBox_Old.Text != "") {
                    cellValue = cellValue.Replace(this.textBox_Old.Text, txtValue);
                }
            }else {
                //不超过文本长度
                if (DirLeftYn) //选择了从左向右
                    EndNum = EndNum > txtLen ? txtLen : EndNum;
                else { //选择了从右向左
                    int s = -1, e = -1;
                    if (StartNum <= txtLen)
                        e = (txtLen - StartNum + 1);
                    if (EndNum <= txtLen)
                        s = (txtLen - EndNum + 1);
                    else
                        s = 1;
                    StartNum = s;
                    EndNum = e;
                }
                StartNum = StartNum - 1; //从0开始
                EndNum = EndNum - 1; //从0开始
                if ((StartNum <= EndNum) && (txtLen > 0)) {  //判断指标的合法性
                    StringBuilder txtBuild = new StringBuilder(cellValue);
                    if (this.checkBox_Replace.Checked) {
                        txtBuild.Remove(StartNum, EndNum - StartNum + 1);
                        txtBuild.Insert(StartNum, txtValue);
                    } else if (this.textBox_Old.Text != "")
                        txtBuild.Replace(this.textBox_Old.Text, txtValue, StartNum, EndNum - StartNum + 1);
                    cellValue = txtBuild.ToString();
                }
            }
            //写入文本
            WriteCellValue(theFlags.row.Cells[theFlags.colName], cellValue);
        }
        /// <summary>
        /// 添加字符
        /// </summary>
        private void AddTxt(myRecord theFlags) {
            string txtValue = this.textBox_Add.Text;
            txtValue = ReplaceXh(theFlags, txtValue);
            //得到fields的内容
            string cellValue = "";
            if (theFlags.row.Cells[theFlags.colName].Value != null)
                cellValue = theFlags.row.Cells[theFlags.colName].Value.ToString();
            if (this.radioButton_Add_Left.Checked)
                cellValue = txtValue + cellValue;
            else if (this.radioButton_Add_Right.Checked)
                cellValue = cellValue + txtValue;
            else if (this.radioButton_AddAfterNum.Checked) {
                int addNum = (int)this.numericUpDown_AddNum.Value - 1;
                if ((addNum < cellValue.Length) && (addNum >= 0))
                    cellValue = cellValue.Insert(addNum, txtValue);
            }
            //写入文本
            WriteCellValue(theFlags.row.Cells[theFlags.colName], cellValue);
        }
        private void WriteCellValue(DataGridViewCell cell, string txt) {
            try {
                cell.Value = txt;
            } catch (Exception) { }
        }

        /// <summary>
        /// 插入序号
        /// </summary>
        private void AddXh() {
            frmAddNumTxt frmX = new frmAddNumTxt();
            frmX.ShowDialog();
            if (frmX.Xh != "") {
                if (textBox_Replace.Enabled == true)
                    textBox_Replace.SelectedText = frmX.Xh;
                else
                    textBox_Add.SelectedText = frmX.Xh;
            }
            frmX.Dispose();
        }
        /// <summary>
        /// 替换特殊字符
        /// </summary>
        private string ReplaceXh(myRecord theFlags,string txtValue) {
            string rule, txt;
            int iPos, iNum, iWidth;
            string val;
            foreach (string f in theFlags.XhFields) {
                rule = f.Replace("{xh,", "");
                rule = rule.Replace("}", "");
                iPos = rule.IndexOf(',');
                iNum = Convert.ToInt32(rule.Substring(0, iPos));
                iWidth = Convert.ToInt32(rule.Substring(iPos + 1));
                iNum = theFlags.xh + iNum - 1;
                val = iNum.ToString().PadLeft(iWidth, '0');
                txtValue = txtValue.Replace(f, val);
            }
            return txtValue;
        }
        private string TitleToField(myRecord theFlags,string txtValue) {
            //先计算序号字段，包括方法中的字段
            txtValue = ReplaceXh(theFlags, txtValue);
            //再替换列名的字段
            List<string> fields = FuncRegClass.GetScriptTxts(txtValue, @"\[\w{1,20}\]");
            foreach (string f in fields) {
                string code = f.Substring(1, f.Length - 2).ToLower();
                if (TitleNameDict.ContainsKey(code) ) {
                    string field = this.TitleNameDict[code].Code;
                    string fValue = theFlags.row.Cells[field].FormattedValue.ToString();
                    if (TitleNameDict[code].ColType == "文本")
                        fValue = "'" + fValue + "'";
                    else if(TitleNameDict[code].ColType =="日期")
                        fValue = "#" + fValue + "#";
                    txtValue = txtValue.Replace(f, fValue);
                }
            }
            return txtValue;
        }

        #region 点击按钮

        private void Exit_ToolStripButton_Click(object sender, EventArgs e) {
            this.Close();
        }
        private void radioButton_SelectTxt_CheckedChanged(object sender, EventArgs e) {
            this.numericUpDown_End.Enabled = this.radioButton_SelectTxt.Checked;
            this.numericUpDown_Start.Enabled = this.radioButton_SelectTxt.Checked;
        }
        private void radioButton_AddAfterNum_CheckedChanged(object sender, EventArgs e) {
            this.numericUpDown_AddNum.Enabled = radioButton_AddAfterNum.Checked;
        }
        private void frmReplace_FormClosed(object sender, FormClosedEventArgs e) {
            this.theGrid = null;
        }
        #endregion

        private void OK_ToolStripButton_Click(object sender, EventArgs e) {
            if (this.radioButton_SelectTxt.Checked &&  this.numericUpDown_Start.Value > this.numericUpDown_End.Value) {
                MessageBox.Show("文本选择的起始位置大于终止位置，无法继续！");
                return ;
            }
            ChangeColValue();
            DefineClass.ReplaceTxt_LastAddTxt = this.textBox_Add.Text;
            DefineClass.ReplaceTxt_LastReplTxt = this.textBox_Replace.Text;
            this.Close();
        }

        private void InsertXh_ToolStripButton_Click(object sender, EventArgs e) {
            AddXh();
        }

        private void Repl_RadioButton_CheckedChanged(object sender, EventArgs e) {
            this.groupBox_Replace.Enabled = this.Repl_RadioButton.Checked;
            this.groupBox_Add.Enabled = this.AddradioButton.Checked;
        }
        private void AddradioButton_CheckedChanged(object sender, EventArgs e) {
            this.groupBox_Replace.Enabled = this.Repl_RadioButton.Checked;
            this.groupBox_Add.Enabled = this.AddradioButton.Checked;
        }
    }
}
