/*
 * Shows a print preview of the image in img on a white panel sized to the sheet of paper and
 * scaled by a zoom factor, and prints the same image through the PrintDocument shared in
 * GlobalClass.Print_pd. After construction and after img is set, StartSet must be called: it
 * creates the document if none exists, selects the combo entry matching the zoom, lays out the
 * preview and hooks pd_PrintPage. SetSize does all layout work and runs again on each zoom change
 * and after a saved print setup. GetClip gives the area inside the margins and GetPicRect fits the
 * image into it; printing reuses both at zoom 1. Closing the form disposes the shared document and
 * clears it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using MelvaZo.Properties;

namespace MelvaZo
{
	/// <summary>
	/// 打印预览窗口
	/// </summary>
	internal class PrintPreviewForm : Form
	{
		/// <summary>
		/// 需要打印的图片
		/// </summary>
		public Image img;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Outer panel that scrolls and holds the sheet panel; it is anchored on all sides, so it
        /// resizes with the form.
        /// </summary>
        private Panel PrintWindowPanel;

        /// <summary>
        /// White panel standing for the sheet of paper; SetSize gives it the sheet size times the
        /// zoom.
        /// </summary>
        private Panel PrintViewPanel;

        internal ToolStrip ToolStrip1;

        internal ToolStripButton PrintSet_ToolStripButton;

        private ToolStripSeparator toolStripSeparator2;

        internal ToolStripButton ExitToolStripButton;

        private ToolStripLabel toolStripLabel2;

        private ToolStripComboBox Bl_ToolStripComboBox;

        internal ToolStripButton Print_ToolStripButton;

        /// <summary>
        /// Set to true by the Paint handler and cleared at the start of SetSize; SetSize forces a
        /// repaint only while it is still false.
        /// </summary>
        private Boolean PaintYn = true;

        /// <summary>
        /// Default zoom 0.75 matches the "75%" combo entry, which GetCombo selects at startup.
        /// </summary>
        private float _viewSizeBl = 0.75f;

        private Size currentImgSize;

        /// <summary>
        /// Rectangle on the sheet panel where the image is drawn, in panel pixels; SetSize
        /// recomputes it and PainPic reads it.
        /// </summary>
        private Rectangle currentPageClip;

        private Point ImgPoint;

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
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.Bl_ToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintSet_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Print_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ExitToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PrintWindowPanel = new System.Windows.Forms.Panel();
            this.PrintViewPanel = new System.Windows.Forms.Panel();
            this.ToolStrip1.SuspendLayout();
            this.PrintWindowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.Bl_ToolStripComboBox,
            this.toolStripSeparator2,
            this.PrintSet_ToolStripButton,
            this.Print_ToolStripButton,
            this.ExitToolStripButton});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(977, 25);
            this.ToolStrip1.TabIndex = 13;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(56, 17);
            this.toolStripLabel2.Text = "预览比例";
            // 
            // Bl_ToolStripComboBox
            // 
            this.Bl_ToolStripComboBox.AutoSize = false;
            this.Bl_ToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Bl_ToolStripComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Bl_ToolStripComboBox.Items.AddRange(new object[] {
            "200%",
            "175%",
            "150%",
            "125%",
            "100%",
            "75%",
            "50%",
            "25%"});
            this.Bl_ToolStripComboBox.Name = "Bl_ToolStripComboBox";
            this.Bl_ToolStripComboBox.Size = new System.Drawing.Size(60, 25);
            this.Bl_ToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.Bl_ToolStripComboBox_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // PrintSet_ToolStripButton
            // 
            this.PrintSet_ToolStripButton.ImageTransparentColor = Color.Magenta;
            this.PrintSet_ToolStripButton.Name = "PrintSet_ToolStripButton";
            this.PrintSet_ToolStripButton.Size = new System.Drawing.Size(60, 21);
            this.PrintSet_ToolStripButton.Text = "打印设置";
            this.PrintSet_ToolStripButton.Click += new System.EventHandler(this.PrintSet_ToolStripButton_Click);
            // 
            // Print_ToolStripButton
            // 
            this.Print_ToolStripButton.ImageTransparentColor = Color.Magenta;
            this.Print_ToolStripButton.Name = "Print_ToolStripButton";
            this.Print_ToolStripButton.Size = new System.Drawing.Size(36, 21);
            this.Print_ToolStripButton.Text = "打印";
            this.Print_ToolStripButton.ToolTipText = "直接打印";
            this.Print_ToolStripButton.Click += new System.EventHandler(this.Print_ToolStripButton_Click);
            // 
            // ExitToolStripButton
            // 
            this.ExitToolStripButton.ImageTransparentColor = Color.Magenta;
            this.ExitToolStripButton.Name = "ExitToolStripButton";
            this.ExitToolStripButton.Size = new System.Drawing.Size(36, 21);
            this.ExitToolStripButton.Text = "退出";
            this.ExitToolStripButton.Click += new System.EventHandler(this.ExitToolStripButton_Click);
            // 
            // PrintWindowPanel
            // 
            this.PrintWindowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PrintWindowPanel.AutoScroll = true;
            this.PrintWindowPanel.BackColor = SystemColors.ButtonShadow;
            this.PrintWindowPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PrintWindowPanel.Controls.Add(this.PrintViewPanel);
            this.PrintWindowPanel.Location = new System.Drawing.Point(4, 28);
            this.PrintWindowPanel.Name = "PrintWindowPanel";
            this.PrintWindowPanel.Size = new System.Drawing.Size(970, 629);
            this.PrintWindowPanel.TabIndex = 1;
            this.PrintWindowPanel.Resize += new System.EventHandler(this.PrintWindowPanel_Resize);
            // 
            // PrintViewPanel
            // 
            this.PrintViewPanel.BackColor = Color.White;
            this.PrintViewPanel.Location = new System.Drawing.Point(3, 3);
            this.PrintViewPanel.Name = "PrintViewPanel";
            this.PrintViewPanel.Size = new System.Drawing.Size(962, 456);
            this.PrintViewPanel.TabIndex = 0;
            this.PrintViewPanel.Click += new System.EventHandler(this.PrintViewPanel_Click);
            this.PrintViewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.PrintViewPanel_Paint);
            // 
            // PrintPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(977, 656);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.PrintWindowPanel);
            this.DoubleBuffered = true;
            this.Name = "PrintPreviewForm";
            this.Text = "打印预览";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PrintPreviewForm_FormClosed);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.PrintWindowPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 窗口创建
        /// </summary>
        public PrintPreviewForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 窗口开始启动掉用
		/// 获得打印机信息和打印大小
		/// </summary>
		public void StartSet()
		{
			this.Icon = Resources.jaltetor;

			// A document already in GlobalClass is reused with its page settings; a new one is
			// made only when none exists.
			if (GlobalClass.Print_pd == null)
			{
				GetPrinter();
			}

			// GetCombo runs before SetSize. Selecting the matching item raises
			// SelectedIndexChanged, but the setter sees the same zoom and does nothing, so SetSize
			// runs here only once.
			GetCombo();
			SetSize();

			// Removing before adding leaves exactly one handler when StartSet is called more than
			// once on the same form and document.
			GlobalClass.Print_pd.PrintPage -= new PrintPageEventHandler(pd_PrintPage);
			GlobalClass.Print_pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
		}

		/// <summary>
		/// 控制显示比列下拉框
		/// </summary>
		private void GetCombo()
		{
			foreach (Object o in this.Bl_ToolStripComboBox.Items)
			{
				string percentText = o.ToString();
				// Turns an item such as "75%" into 75, then 0.75, for comparison with the current
				// zoom.
				percentText = percentText.Replace("%", "");

				float zoom;
				// A failed parse leaves 0, which matches no valid zoom, so that item is skipped.
				float.TryParse(percentText, out zoom);
				zoom = zoom / 100f;

				if (zoom == this._viewSizeBl)
				{
					this.Bl_ToolStripComboBox.SelectedItem = o;
					break;
				}
			}
		}

		/// <summary>
		/// 获得默认打印机
		/// </summary>
		private void GetPrinter()
		{
			GlobalClass.Print_pd = new PrintDocument();
		}

		/// <summary>
		/// 设置预览窗口的大小
		/// </summary>
		private void SetSize()
		{
			PaintYn = false;
			int wid, hei, left, top;

			//觉得预览窗口大小
			//预览窗口也应该乘以相应的倍数
			var bounds = PaperSheet();

			wid = bounds.Width;
			hei = bounds.Height;

			this.PrintViewPanel.Size = new Size(wid, hei);
			// The sheet, in hundredths of an inch, is used directly as pixels and then
			// scaled by the zoom. For example, a width of 850 at 0.75 gives a panel about 638
			// wide.
			this.PrintViewPanel.Scale(new SizeF(this.ViewSizeBl, this.ViewSizeBl));

			//当预览窗口大于打印窗口的时候 预览窗口要居中    小的时候要向左靠 预留点边距
			if (this.PrintWindowPanel.Width > this.PrintViewPanel.Width)
			{
				// The panel is centred when it is narrower than the window. For example, a window
				// 970 wide and a panel 638 wide give a left edge of 166.
				this.PrintViewPanel.Left = (this.PrintWindowPanel.Width - this.PrintViewPanel.Width) / 2;
			}
			else
			{
				this.PrintViewPanel.Left = 1;
			}

			//切图图片有效范围 根据图片大小和打印边距一起判断
			currentPageClip = GetPicRect(GetClip(this.ViewSizeBl), this.img, this.ViewSizeBl);

			//获得图片的开始的点
			left = UserFunction.CentiInchesToPiexls(GlobalClass.Print_pd.DefaultPageSettings.Margins.Left);
			top = UserFunction.CentiInchesToPiexls(GlobalClass.Print_pd.DefaultPageSettings.Margins.Top);
			left = 0;
			top = 0;

			ImgPoint = new Point(left, top);

			if (PaintYn == false)
			{
				this.PrintViewPanel.Refresh();
			}
		}

		/// <summary>
		/// 将图片画打印的面板上
		/// </summary>
		private void PainPic(PaintEventArgs e)
		{
			// Draws the whole image stretched into currentPageClip, so the preview shows the same
			// proportions that printing uses.
			e.Graphics.DrawImage(img, currentPageClip);
		}

		/// <summary>
		/// 获得要图片要从什么地方开始截图
		/// </summary>
		private Rectangle GetClip(float ViewSizeBl)
		{
			Margins margins = GlobalClass.Print_pd.DefaultPageSettings.Margins;
			// Margins are converted to pixels and then scaled by the zoom, so the clip stays in
			// step with the scaled sheet panel.
			var left = (int)Math.Round(UserFunction.CentiInchesToPiexls(margins.Left) * ViewSizeBl, 0);
			var top = (int)Math.Round(UserFunction.CentiInchesToPiexls(margins.Top) * ViewSizeBl, 0);
			var right = (int)Math.Round(UserFunction.CentiInchesToPiexls(margins.Right) * ViewSizeBl, 0);
			var bottom = (int)Math.Round(UserFunction.CentiInchesToPiexls(margins.Bottom) * ViewSizeBl, 0);

			int wid;
			int hei;
			Rectangle NowRect;

			//判断边距后整个纸张有效范围
			var bounds = PaperSheet();
			// Usable width is the scaled sheet width minus both scaled side margins. When margins
			// eat the whole sheet, the result is negative and is raised to 50 on the next line.
			wid = (int)Math.Round(bounds.Width * ViewSizeBl, 0) - right - left;
			hei = (int)Math.Round((bounds.Height * ViewSizeBl), 0) - bottom - top;
			wid = wid < 50 ? 50 : wid;
			hei = hei < 50 ? 50 : hei;

			//打印剪切框
			NowRect = new Rectangle(left, top, wid, hei);

			Console.WriteLine(UserFunction.CentiInchesToPiexls(margins.Left));

			return NowRect;
		}

		/// <summary>
		/// 整张纸的大小(百分之一英寸), 横向时宽高互换; PageSettings.Bounds 在 mono 中是去掉边距后的大小
		/// </summary>
		private static Size PaperSheet()
		{
			PageSettings ps = GlobalClass.Print_pd.DefaultPageSettings;
			return ps.Landscape ? new Size(ps.PaperSize.Height, ps.PaperSize.Width) : new Size(ps.PaperSize.Width, ps.PaperSize.Height);
		}

		/// <summary>
		/// 预览界面绘图事件
		/// </summary>
		private void PrintViewPanel_Paint(object sender, PaintEventArgs e)
		{
			this.PaintYn = true;
			this.PainPic(e);
		}

		/// <summary>
		/// 当前窗口大小发生变化
		/// </summary>
		private void PrintWindowPanel_Resize(object sender, EventArgs e)
		{
			// Reapplies the centring rule from SetSize when the window changes size; the sheet
			// size and the clip are not recomputed.
			if (this.PrintWindowPanel.Width > this.PrintViewPanel.Width)
			{
				this.PrintViewPanel.Left = (this.PrintWindowPanel.Width - this.PrintViewPanel.Width) / 2;
			}
			else
			{
				//1防止出现滚动条
				this.PrintViewPanel.Left = 1;
			}
		}

		//预览大小变化
		private void BlComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		#region 其他方法

		/// <summary>
		/// 根据预览区域大小和图片大小按等比例获得图片有效大小
		/// </summary>
		private Rectangle GetPicRect(Rectangle PanelClip, Image img, float ViewSizeBl)
		{
			//打印区域范围大于图片宽度
			//图片高度和打印区域的存在
			//也就是图片能完全显示
			Rectangle retPicRect;

			//预览区域和图片大小有效显示
			float BlWid, BlHei;
			// 图片也按预览比例缩放
			float imgWid = img.Width * ViewSizeBl, imgHei = img.Height * ViewSizeBl;
			//预览区域比图片
			BlWid = imgWid / PanelClip.Width;
			// Each ratio compares the zoomed image to the usable area; a value above 1 means the
			// image overflows that side.
			BlHei = imgHei / PanelClip.Height;

			//有效的显示
			if (BlWid <= 1 && BlHei <= 1)
			{
				// An image that fits is drawn at its own size, scaled by the zoom, at the area's
				// top-left corner.
				retPicRect = new Rectangle(PanelClip.X, PanelClip.Y, (int)imgWid, (int)imgHei);
			}
			else
			{
				//图片大于预览可视区域
				//相应缩小
				var BlSizeImg = BlWid >= BlHei ? BlWid : BlHei;

				// The larger ratio shrinks both sides alike. For example, an area of 650×900 and
				// an image of 1000×800 give ratios 1.54 and 0.89, and the image is drawn at
				// 650×520.
				int Wid = (int)(imgWid / BlSizeImg);
				int Hei = (int)(imgHei / BlSizeImg);

				retPicRect = new Rectangle(PanelClip.X, PanelClip.Y, Wid, Hei);
			}

			//打印打的比例默认是1,2,3
			if (GlobalClass.Print_SizeBl != 1)
			{
				// Print_SizeBl multiplies the fitted size after fitting, so values above 1 can
				// push the image past the margins. Convert.ToInt32 rounds to the nearest whole
				// pixel.
				retPicRect.Width = Convert.ToInt32(retPicRect.Width * GlobalClass.Print_SizeBl);
				retPicRect.Height = Convert.ToInt32(retPicRect.Height * GlobalClass.Print_SizeBl);
			}
			return retPicRect;
		}

		/// <summary>
		/// 返回或设置预览区域比列
		/// </summary>
		private float ViewSizeBl
		{
			set
			{
				//大于0.1小于3
				if (value > 0.1 && value < 3)
				{
					if (_viewSizeBl != value)
					{
						_viewSizeBl = value;
						this.SetSize();
					}
				}
			}
			get
			{
				return _viewSizeBl;
			}
		}
		#endregion

		private void PrintViewPanel_Click(object sender, EventArgs e)
		{
			// Clicking the sheet gives it focus.
			PrintViewPanel.Select();
		}

		/// <summary>
		/// 打印设置
		/// </summary>
		private void PrintSet_ToolStripButton_Click(object sender, EventArgs e)
		{
            PrintSet frm;

            frm = new PrintSet();
            frm.ShowDialog();
            // Layout is recomputed only when the setup dialog reports a save; the dialog is
            // disposed either way.
            if (frm.saveYn)
            {
                this.SetSize();
            }
            frm.Dispose();
		}
		
		/// <summary>
		/// 打印
		/// </summary>
		private void Print_ToolStripButton_Click(object sender, EventArgs e)
		{
			// Print raises PrintPage, which is handled by pd_PrintPage as subscribed in StartSet.
			GlobalClass.Print_pd.Print();
		}

		/// <summary>
		/// 开始打印时，可以设置每页的图片位置
		/// </summary>
		private void pd_PrintPage(object sender, PrintPageEventArgs e)
		{
			Rectangle Rect;
			// Printing uses zoom 1, so the clip and the image are in unscaled units. HasMorePages
			// is left false, so one page is printed.
			Rect = GetPicRect(GetClip(1), this.img, 1);
			e.Graphics.DrawImage(this.img, Rect);
		}

		private void Bl_ToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var percentText = this.Bl_ToolStripComboBox.Text.Replace("%", "");

			float percent;
			float.TryParse(percentText, out percent);

			// The percent must lie between 0.2 and 300; a parse failure gives 0 and is ignored.
			// The ViewSizeBl setter then narrows the range to 0.1–3 after division by 100.
			if (percent > 0.2 && percent < 300)
			{
				this.ViewSizeBl = percent / 100;
			}
		}

		//退出
		private void ExitToolStripButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		//窗口关闭销毁资源
		private void PrintPreviewForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (GlobalClass.Print_pd != null)
			{
				// Setting the shared document to null makes the next StartSet build a fresh
				// PrintDocument with default settings.
				GlobalClass.Print_pd.Dispose();
				GlobalClass.Print_pd = null;
			}
		}

	}
}
