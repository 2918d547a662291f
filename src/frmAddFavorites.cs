/*
 * A dialog in which the user enters a name and content for a favorite. The caller may preset
 * FavoritesName and FavoritesValue, which fill the two text boxes on Load, and reads them back
 * once the dialog returns OK. The OK button or Enter in either box runs the same check, and Cancel
 * or Esc closes with Cancel. FavoritesXh is only stored here.
 */
using System;
using System.Windows.Forms;

namespace MelvaZo
{
	/// <summary>
	/// 添加收藏窗口
	/// </summary>
	public class frmAddFavorites : Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TextBox Name_TextBox;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.TextBox Value_TextBox;

		private System.Windows.Forms.Button OK_button;

		private System.Windows.Forms.Button Esc_Button;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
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
            Name_TextBox = new TextBox();
            label1 = new Label();
            label2 = new Label();
            Value_TextBox = new TextBox();
            OK_button = new Button();
            Esc_Button = new Button();
            SuspendLayout();
            // 
            // Name_TextBox
            // 
            Name_TextBox.Location = new System.Drawing.Point(56, 12);
            Name_TextBox.MaxLength = 255;
            Name_TextBox.Name = "Name_TextBox";
            Name_TextBox.Size = new System.Drawing.Size(252, 21);
            Name_TextBox.TabIndex = 0;
            Name_TextBox.KeyDown += new KeyEventHandler(this.Name_TextBox_KeyDown);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 16);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 12);
            label1.TabIndex = 1;
            label1.Text = "名称";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 42);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 12);
            label2.TabIndex = 3;
            label2.Text = "内容";
            // 
            // Value_TextBox
            // 
            Value_TextBox.Location = new System.Drawing.Point(56, 39);
            Value_TextBox.MaxLength = 255;
            Value_TextBox.Name = "Value_TextBox";
            Value_TextBox.Size = new System.Drawing.Size(252, 21);
            Value_TextBox.TabIndex = 2;
            Value_TextBox.KeyDown += new KeyEventHandler(this.Value_TextBox_KeyDown);
            // 
            // OK_button
            // 
            OK_button.Location = new System.Drawing.Point(144, 69);
            OK_button.Name = "OK_button";
            OK_button.Size = new System.Drawing.Size(66, 23);
            OK_button.TabIndex = 4;
            OK_button.Text = "确定(&O)";
            OK_button.UseVisualStyleBackColor = true;
            OK_button.Click += new EventHandler(this.OK_button_Click);
            // 
            // Esc_Button
            // 
            Esc_Button.DialogResult = DialogResult.Cancel;
            Esc_Button.Location = new System.Drawing.Point(239, 69);
            Esc_Button.Name = "Esc_Button";
            Esc_Button.Size = new System.Drawing.Size(66, 23);
            Esc_Button.TabIndex = 5;
            Esc_Button.Text = "取消(&C)";
            Esc_Button.UseVisualStyleBackColor = true;
            Esc_Button.Click += new EventHandler(this.Esc_Button_Click);
            // 
            // frmAddFavorites
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Esc_Button;
            ClientSize = new System.Drawing.Size(317, 99);
            Controls.Add(Esc_Button);
            Controls.Add(OK_button);
            Controls.Add(label2);
            Controls.Add(Value_TextBox);
            Controls.Add(label1);
            Controls.Add(Name_TextBox);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddFavorites";
            StartPosition = FormStartPosition.CenterParent;
            Text = "添加收藏";
            Load += new EventHandler(this.frmAddFavorites_Load);
            ResumeLayout(false);
            PerformLayout();
        }

		#endregion

		/// <summary>
		/// 收藏内容
		/// </summary>
		public string FavoritesValue
		{
			set;
			get;
		}

		/// <summary>
		/// 收藏名称
		/// </summary>
		public string FavoritesName
		{
			set;
			get;
		}

		/// <summary>
		/// 收藏序号
		/// </summary>
		public int FavoritesXh
		{
			set;
			get;
		}

		/// <summary>
		/// 窗口创建
		/// </summary>
		public frmAddFavorites()
		{
			InitializeComponent();
		}

		private void frmAddFavorites_Load(object sender, EventArgs e)
		{
			init();
		}

		/// <summary>
		/// 窗口初始化
		/// </summary>
		private void init()
		{
			// Runs on Load, so presets must be set before the dialog is shown.
			this.Name_TextBox.Text = this.FavoritesName;
			this.Value_TextBox.Text = this.FavoritesValue;
		}

		private void Esc_Button_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void OK_button_Click(object sender, EventArgs e)
		{
			AddFavor();
		}

		/// <summary>
		/// 添加文件夹到收藏
		/// </summary>
		private void AddFavor()
		{
			this.FavoritesName = this.Name_TextBox.Text;
			// The properties are overwritten before the check, so they hold the typed text even
			// when the entry is rejected.
			this.FavoritesValue = this.Value_TextBox.Text;

			// Only exactly empty text is rejected; text made only of spaces passes.
			if (this.FavoritesName == "" || this.FavoritesValue == "")
			{
                MessageBox.Show("收藏的名称和内容不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Setting DialogResult on a modal form closes it; on a failed check the dialog stays
			// open.
			this.DialogResult = DialogResult.OK;
		}

		private void Name_TextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter submits from either box, so the user need not reach the OK button.
			if (e.KeyCode == Keys.Return)
			{
				AddFavor();
			}
		}

		private void Value_TextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				AddFavor();
			}
		}
	}
}
