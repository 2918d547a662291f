/*
 * Shows a dialog that loads file paths into a virtual-mode grid, lets the user edit each file's
 * three times and its read-only, hidden and system flags, and writes the edits back to disk. Grid
 * row i is read from and written to FileInfoLst[i]: CellValueNeeded reads the list, and
 * CellValuePushed writes to it and marks the entry changed. For that reason every method that adds
 * or removes rows changes the list in step. AddFiles and the Add button grow the list before
 * raising RowCount, and DeleteRow removes from both, starting at the end. SaveChange walks the
 * list, applies only marked entries to existing files, and redraws the per-row result in the last
 * column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MelvaZo
{
	/// <summary>
	/// 批量更改文件夹或文件属性对话框
	/// </summary>
	public class frmFileAttributes : System.Windows.Forms.Form
	{
		/// <summary>
		/// 保存文件属性的结构类
		/// </summary>
		private class xFileInfoClass
		{
			public string FilePath;				//文件路径
			public DateTime LastWriteTime;		//修改时间
			public DateTime CreateTime;			//创建时间
			public DateTime AccessTime;			//访问时间
			public bool Att_ReadOnly;			//只读
			public bool Att_Hidden;				//隐藏
			public bool Att_System;				//系统
			public string Result;				//处理结果
			/// <summary>
			/// Set by CellValuePushed after an edit to any column of the row, and cleared by
			/// SaveChange only after a successful save; entries from AddFiles or the Add button
			/// start false.
			/// </summary>
			public bool ChangeYn;				//更改标志
		};

		//属性列表
		private System.Collections.Generic.List<xFileInfoClass> FileInfoLst = new List<xFileInfoClass>(); 


        # region 控件定义
		internal System.Windows.Forms.ToolStrip ToolStrip1;
		private System.Windows.Forms.ToolStripComboBox AddNum_toolStripComboBox;
		internal System.Windows.Forms.ToolStripButton Add_ToolStripButton;
		internal System.Windows.Forms.ToolStripButton Del_ToolStripButton;
		private System.Windows.Forms.ToolStripButton AddFiles_toolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton Save_toolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton Exit_ToolStripButton;
		private exGrid exGrid1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridViewTextBoxColumn Col_FilePath;
		private System.Windows.Forms.DataGridViewTextBoxColumn Col_ModiTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn Col_CreateTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn Col_AccessTime;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Col_Att_ReadOnly;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Col_Att_Hidden;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Col_Att_System;
		private System.Windows.Forms.DataGridViewTextBoxColumn Col_result;
        #endregion
		

 
		public frmFileAttributes()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		private void frmFileAttributes_Load(object sender, System.EventArgs e)
		{
			// Index 0 is the item "1", so the Add button inserts one row at a time until another
			// count is picked.
			AddNum_toolStripComboBox.SelectedIndex = 0;	//选择每次加10行
			InitGrid();	//初始化Grid列
		}

		private void InitGrid()
  		{
			exGrid1.SetGridStyle();	//设置表格格式

			// Column settings are appended to ExColPros in column order, so entry i describes
			// column i: 0 is the path, 1 to 3 are the three times, and 4 onward take the check box
			// type.
			for (int i = 0; i < exGrid1.ColumnCount; i++)
			{
				DataGridViewColumn col = exGrid1.Columns[i];	// 设置列
				// Row i is tied to list item i, so the grid must not reorder rows; this also
				// overrides the Automatic sort mode the designer gives the three check box
				// columns.
				col.SortMode = DataGridViewColumnSortMode.NotSortable;	//不可排序

				//设置每列的类型
				exGrid.exColPropertyClass colPro = new exGrid.exColPropertyClass();
				if (i == 0)	//第1列，路径
				{
					col.ValueType = typeof(string);
					colPro.ColumnInputType = GridColumnInputType.TextColumm;
					colPro.ColMaxLength = 1000;
				}
				else if (i < 4)	//时间日期列
				{
					col.ValueType = typeof(DateTime);
					colPro.ColumnInputType = GridColumnInputType.DateColumn;
					colPro.ColMaxLength = 16;
				}
				else //布尔列
				{
					colPro.ColumnInputType = GridColumnInputType.BoolCol;
				}
				exGrid1.ExColPros.Add(colPro);
			}
		}
		

		//逐行增加文件
		private void AddFiles()
		{
            // A null result leaves the list and grid as they were.
            string[] filenames = MyIo.OpenFiles();
			if (filenames == null)
			{
				return;
			}

			//添加文件属性列表
			for (int i = 0; i < filenames.Length; i++)
			{
				// A path that does not exist is still listed, with default times and all flags
				// false; so is one whose times cannot be read, so grid row i stays list item i.
				xFileInfoClass xFileInfo = new xFileInfoClass();
				xFileInfo.FilePath = filenames[i];
				// The entry goes into the list before RowCount is raised below, because
				// CellValueNeeded indexes FileInfoLst by row number and a row with no entry behind
				// it would fail.
				FileInfoLst.Add(xFileInfo);
				try
				{
					// File.Exists is false for a folder, so a folder path keeps default times and
					// cleared flags.
					if (File.Exists(xFileInfo.FilePath))
					{
						xFileInfo.LastWriteTime = File.GetLastWriteTime(xFileInfo.FilePath);
						xFileInfo.CreateTime = File.GetCreationTime(xFileInfo.FilePath);
						xFileInfo.AccessTime = File.GetLastAccessTime(xFileInfo.FilePath);
						FileAttributes att = File.GetAttributes(xFileInfo.FilePath);
						// Each flag is a mask test: with att = ReadOnly | Archive, only
						// Att_ReadOnly becomes true.
						xFileInfo.Att_Hidden = ((att & FileAttributes.Hidden) == FileAttributes.Hidden);
						xFileInfo.Att_ReadOnly = ((att & FileAttributes.ReadOnly) == FileAttributes.ReadOnly);
						xFileInfo.Att_System = ((att & FileAttributes.System) == FileAttributes.System);
                    }
				}
				catch{}
			}
			//列表填好后再增加行
			exGrid1.RowCount = exGrid1.RowCount + filenames.Length;
			// Scrolls so the last appended row is visible.
			exGrid1.FirstDisplayedScrollingRowIndex = exGrid1.RowCount - 1;
		}

		//删除行
		private void DeleteRow()
		{
			// Walking from the last row down keeps the indexes still to visit valid: with rows 1
			// and 3 selected, removing 3 first leaves row 1 at index 1, so RemoveAt(i) hits the
			// matching list item.
			for (int i = exGrid1.RowCount - 1; i >= 0; i--)
			{
				DataGridViewRow row = exGrid1.Rows[i];
				if (row.Selected)
				{
					row.Selected = false;
					exGrid1.Rows.Remove(row);
					FileInfoLst.RemoveAt(i);
				}
			}
		}

		//保存修改内容
		private void SaveChange()
		{
			// Result is reset for every row, so rows that are unmarked, or whose path is not an
			// existing file, show an empty result after a save.
			for (int i = 0; i < FileInfoLst.Count; i++)
			{
				xFileInfoClass xFileInfo = FileInfoLst[i];
				xFileInfo.Result = "";
				if (xFileInfo.ChangeYn)
				{
					// A marked row whose path is missing or a folder, including a blank row with a
					// null path, is skipped without a message and stays marked.
					if (File.Exists(xFileInfo.FilePath))
					{
						try
						{
							// ReadOnly is cleared before the time setters because changing a
							// file's times needs write access; the wanted ReadOnly state is
							// applied again further down.
							FileInfo finfo = new FileInfo(xFileInfo.FilePath);
							//先去掉只读属性
							finfo.Attributes = finfo.Attributes & ~FileAttributes.ReadOnly;							
							//更改时间
							if (finfo.LastWriteTime != xFileInfo.LastWriteTime)
							{
								finfo.LastWriteTime = xFileInfo.LastWriteTime;
							}
							if (finfo.CreationTime != xFileInfo.CreateTime)
							{
								finfo.CreationTime = xFileInfo.CreateTime;
							}
							if (finfo.LastAccessTime != xFileInfo.AccessTime)
							{
								finfo.LastAccessTime = xFileInfo.AccessTime;
							}
							//应用属性
							FileAttributes att = finfo.Attributes;
							if (xFileInfo.Att_Hidden != ((att & FileAttributes.Hidden) == FileAttributes.Hidden))
							{
								// Each branch builds on the file's current attributes rather than
								// on att, so changes stack: making a plain file hidden and system
								// sets Hidden here, then adds System to the Hidden value below.
								finfo.Attributes = xFileInfo.Att_Hidden ? finfo.Attributes | FileAttributes.Hidden : finfo.Attributes & ~FileAttributes.Hidden;
							}
							if (xFileInfo.Att_ReadOnly != ((att & FileAttributes.ReadOnly) == FileAttributes.ReadOnly))
							{
								finfo.Attributes = xFileInfo.Att_ReadOnly ? finfo.Attributes | FileAttributes.ReadOnly : finfo.Attributes & ~FileAttributes.ReadOnly;
							}
							if (xFileInfo.Att_System != ((att & FileAttributes.System) == FileAttributes.System))
							{
								finfo.Attributes = xFileInfo.Att_System ? finfo.Attributes | FileAttributes.System : finfo.Attributes & ~FileAttributes.System;
							}
							// The mark and the cleared flag are set only when every step
							// succeeded; a row that throws keeps ChangeYn and shows the error, so
							// it is tried again on the next save.
							xFileInfo.Result = "已处理";
							xFileInfo.ChangeYn = false;
						}
						catch (Exception ex)
						{
							// Steps done before the throw are not undone; if a time setter fails,
							// the file is left with ReadOnly cleared.
							xFileInfo.Result = "错误:" + ex.Message;
						}
					}
				}
			}
			// Only the result column is repainted, which makes the grid ask CellValueNeeded for
			// the new Result texts.
			exGrid1.InvalidateColumn(7);
		}

		/// <summary>
		/// 把文件属性列表，赋值给DataGrid
		/// </summary>
		private void exGrid1_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
		{
			// Negative indexes belong to header cells, which have no list entry.
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
			{
				// e.RowIndex is used directly as the list index, which depends on the list and
				// RowCount having the same length.
				switch (e.ColumnIndex)
				{
					case 0:	//文件路径
						e.Value = FileInfoLst[e.RowIndex].FilePath;
						break;
					case 1:	//修改时间
						e.Value = FileInfoLst[e.RowIndex].LastWriteTime;
						break;
					case 2:	//创建时间
						e.Value = FileInfoLst[e.RowIndex].CreateTime;
						break;
					case 3:	//访问时间
						e.Value = FileInfoLst[e.RowIndex].AccessTime;
						break;
					case 4:	//只读
						e.Value = FileInfoLst[e.RowIndex].Att_ReadOnly;
						break;
					case 5:	//隐藏
						e.Value = FileInfoLst[e.RowIndex].Att_Hidden;
						break;
					case 6:	//系统
						e.Value = FileInfoLst[e.RowIndex].Att_System;
						break;
					case 7:	//处理结果
						e.Value = FileInfoLst[e.RowIndex].Result;
						break;
				}
			}
		}

		/// <summary>
		/// 把用户修改的单元格的值保存到数据集的对应字段中
		/// </summary>
		private void exGrid1_CellValuePushed(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
		{
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
			{
				switch (e.ColumnIndex)
				{
					case 0:	//文件路径
						FileInfoLst[e.RowIndex].FilePath = e.Value.ToString();
						break;
					case 1:	//修改时间
						FileInfoLst[e.RowIndex].LastWriteTime = Convert.ToDateTime(e.Value);
						break;
					case 2:	//创建时间
						FileInfoLst[e.RowIndex].CreateTime = Convert.ToDateTime(e.Value);
						break;
					case 3:	//访问时间
						FileInfoLst[e.RowIndex].AccessTime = Convert.ToDateTime(e.Value);
						break;
					case 4:	//只读
						FileInfoLst[e.RowIndex].Att_ReadOnly = (bool)e.Value;
						break;
					case 5:	//隐藏
						FileInfoLst[e.RowIndex].Att_Hidden = (bool)e.Value;
						break;
					case 6:	//系统
						FileInfoLst[e.RowIndex].Att_System = (bool)e.Value;
						break;
					case 7:	//处理结果
						FileInfoLst[e.RowIndex].Result = e.Value.ToString();
						break;
				}
				// Any pushed edit marks the row, including a changed path: SaveChange then applies
				// the times and flags loaded from the old file to the new path.
				FileInfoLst[e.RowIndex].ChangeYn = true;
			}
		}

		private void AddFiles_toolStripButton_Click(object sender, System.EventArgs e)
		{
			AddFiles();
		}

		//新增行: 行数取自行数框
		private void Add_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			// The box offers only whole numbers and Load selects the first, so its text converts
			// to a row count.
			int AddNum = Convert.ToInt32(AddNum_toolStripComboBox.Text);
			// New entries have a null path, default times and cleared flags; they are added before
			// RowCount grows, for the same reason as in AddFiles.
			for (int i = 0; i < AddNum; i++)
				FileInfoLst.Add(new xFileInfoClass());
			exGrid1.RowCount += AddNum;
		}

		private void exGrid1_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
		{
			// Handling this event keeps the grid from showing its own error dialog, so a value
			// that fails conversion is reported only on the console.
			Console.WriteLine(e.Exception.Message);
			e.Cancel = true;
		}

		private void Save_toolStripButton_Click(object sender, System.EventArgs e)
		{
			SaveChange();
		}

		private void Del_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			DeleteRow();
		}

		private void Exit_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}


	
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileAttributes));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
			this.AddNum_toolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.Add_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.Del_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.AddFiles_toolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.Save_toolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.Exit_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.exGrid1 = new MelvaZo.exGrid();
			this.Col_FilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Col_ModiTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Col_CreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Col_AccessTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Col_Att_ReadOnly = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Col_Att_Hidden = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Col_Att_System = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Col_result = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ToolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// ToolStrip1
			// 
			this.ToolStrip1.AutoSize = false;
			this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddNum_toolStripComboBox,
            this.Add_ToolStripButton,
            this.Del_ToolStripButton,
            this.AddFiles_toolStripButton,
            this.toolStripSeparator3,
            this.Save_toolStripButton,
            this.toolStripSeparator2,
            this.Exit_ToolStripButton});
			this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
			this.ToolStrip1.Name = "ToolStrip1";
			this.ToolStrip1.Size = new System.Drawing.Size(966, 25);
			this.ToolStrip1.TabIndex = 22;
			this.ToolStrip1.Text = "ToolStrip1";
			// 
			// AddNum_toolStripComboBox
			// 
			this.AddNum_toolStripComboBox.AutoSize = false;
			this.AddNum_toolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AddNum_toolStripComboBox.DropDownWidth = 50;
			this.AddNum_toolStripComboBox.Items.AddRange(new object[] {
            "1",
            "5",
            "10",
            "20",
            "50",
            "100",
            "200"});
			this.AddNum_toolStripComboBox.Name = "AddNum_toolStripComboBox";
			this.AddNum_toolStripComboBox.Size = new System.Drawing.Size(50, 25);
			this.AddNum_toolStripComboBox.ToolTipText = "选择新增的行数";
			// 
			// Add_ToolStripButton
			// 
			this.Add_ToolStripButton.AutoSize = false;
			this.Add_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Add_ToolStripButton.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.Add_ToolStripButton.ForeColor = System.Drawing.Color.Magenta;
			this.Add_ToolStripButton.Image = global::MelvaZo.Properties.Resources.add;
			this.Add_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Add_ToolStripButton.Name = "Add_ToolStripButton";
			this.Add_ToolStripButton.Size = new System.Drawing.Size(30, 25);
			this.Add_ToolStripButton.Text = "2";
			this.Add_ToolStripButton.ToolTipText = "新增表格行\u007F";
			this.Add_ToolStripButton.Click += new System.EventHandler(this.Add_ToolStripButton_Click);
			// 
			// Del_ToolStripButton
			// 
			this.Del_ToolStripButton.AutoSize = false;
			this.Del_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Del_ToolStripButton.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.Del_ToolStripButton.ForeColor = System.Drawing.Color.Red;
			this.Del_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Del_ToolStripButton.Name = "Del_ToolStripButton";
			this.Del_ToolStripButton.Size = new System.Drawing.Size(30, 25);
			this.Del_ToolStripButton.Text = "r";
			this.Del_ToolStripButton.ToolTipText = "删除所选的行";
			this.Del_ToolStripButton.Click += new System.EventHandler(this.Del_ToolStripButton_Click);
			// 
			// AddFiles_toolStripButton
			// 
			this.AddFiles_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.AddFiles_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("AddFiles_toolStripButton.Image")));
			this.AddFiles_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.AddFiles_toolStripButton.Name = "AddFiles_toolStripButton";
			this.AddFiles_toolStripButton.Size = new System.Drawing.Size(76, 21);
			this.AddFiles_toolStripButton.Text = "添加文件(&A)";
			this.AddFiles_toolStripButton.ToolTipText = "添加文件路径列表";
			this.AddFiles_toolStripButton.Click += new System.EventHandler(this.AddFiles_toolStripButton_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
			// 
			// Save_toolStripButton
			// 
			this.Save_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Save_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Save_toolStripButton.Image")));
			this.Save_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Save_toolStripButton.Name = "Save_toolStripButton";
			this.Save_toolStripButton.Size = new System.Drawing.Size(75, 21);
			this.Save_toolStripButton.Text = "保存更改(&S)";
			this.Save_toolStripButton.ToolTipText = "根据新文件路径批量新建文件夹";
			this.Save_toolStripButton.Click += new System.EventHandler(this.Save_toolStripButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
			// 
			// Exit_ToolStripButton
			// 
			this.Exit_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Exit_ToolStripButton.Image")));
			this.Exit_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Exit_ToolStripButton.Name = "Exit_ToolStripButton";
			this.Exit_ToolStripButton.Size = new System.Drawing.Size(68, 21);
			this.Exit_ToolStripButton.Text = "退出(&X)";
			this.Exit_ToolStripButton.Click += new System.EventHandler(this.Exit_ToolStripButton_Click);
			// 
			// exGrid1
			// 
			this.exGrid1.AllowUserToAddRows = false;
			this.exGrid1.AllowUserToDeleteRows = false;
			this.exGrid1.AllowUserToOrderColumns = true;
			this.exGrid1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
			this.exGrid1.ColumnHeadersHeight = 30;
			this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_FilePath,
            this.Col_ModiTime,
            this.Col_CreateTime,
            this.Col_AccessTime,
            this.Col_Att_ReadOnly,
            this.Col_Att_Hidden,
            this.Col_Att_System,
            this.Col_result});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(178)))), ((int)(((byte)(202)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGrid1.DefaultCellStyle = dataGridViewCellStyle1;
			this.exGrid1.EnableHeadersVisualStyles = false;
			this.exGrid1.ExCanSelectColumnYn = true;
			this.exGrid1.ExCanSortYn = true;
			this.exGrid1.exCheckDataYn = true;
			this.exGrid1.ExDataView = null;
			this.exGrid1.ExFindColValues = null;
			this.exGrid1.ExFindDefColName = "";
			this.exGrid1.HaveDataViewYn = false;
			this.exGrid1.Location = new System.Drawing.Point(0, 28);
			this.exGrid1.Name = "exGrid1";
			this.exGrid1.PasteCheckYn = true;
			this.exGrid1.PasteYn = true;
			this.exGrid1.RowTemplate.Height = 23;
			this.exGrid1.Size = new System.Drawing.Size(966, 636);
			this.exGrid1.TabIndex = 23;
			this.exGrid1.VirtualMode = true;
			this.exGrid1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValueNeeded);
			this.exGrid1.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValuePushed);
			this.exGrid1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.exGrid1_DataError);
			// 
			// Col_FilePath
			// 
			this.Col_FilePath.HeaderText = "文件路径";
			this.Col_FilePath.MaxInputLength = 1000;
			this.Col_FilePath.Name = "Col_FilePath";
			this.Col_FilePath.Width = 300;
			// 
			// Col_ModiTime
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Col_ModiTime.DefaultCellStyle = dataGridViewCellStyle2;
			this.Col_ModiTime.HeaderText = "修改时间";
			this.Col_ModiTime.Name = "Col_ModiTime";
			this.Col_ModiTime.Width = 130;
			// 
			// Col_CreateTime
			// 
			this.Col_CreateTime.HeaderText = "创建时间";
			this.Col_CreateTime.Name = "Col_CreateTime";
			this.Col_CreateTime.Width = 130;
			// 
			// Col_AccessTime
			// 
			this.Col_AccessTime.HeaderText = "访问时间";
			this.Col_AccessTime.Name = "Col_AccessTime";
			this.Col_AccessTime.Width = 130;
			// 
			// Col_Att_ReadOnly
			// 
			this.Col_Att_ReadOnly.HeaderText = "只读";
			this.Col_Att_ReadOnly.Name = "Col_Att_ReadOnly";
			this.Col_Att_ReadOnly.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Col_Att_ReadOnly.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Col_Att_ReadOnly.Width = 60;
			// 
			// Col_Att_Hidden
			// 
			this.Col_Att_Hidden.HeaderText = "隐藏";
			this.Col_Att_Hidden.Name = "Col_Att_Hidden";
			this.Col_Att_Hidden.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Col_Att_Hidden.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Col_Att_Hidden.Width = 60;
			// 
			// Col_Att_System
			// 
			this.Col_Att_System.HeaderText = "系统";
			this.Col_Att_System.Name = "Col_Att_System";
			this.Col_Att_System.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Col_Att_System.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Col_Att_System.Width = 60;
			// 
			// Col_result
			// 
			this.Col_result.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Col_result.HeaderText = "处理结果";
			this.Col_result.Name = "Col_result";
			this.Col_result.ReadOnly = true;
			// 
			// frmFileAttributes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(966, 667);
			this.Controls.Add(this.exGrid1);
			this.Controls.Add(this.ToolStrip1);
			this.Name = "frmFileAttributes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "批量处理文件属性";
			this.Load += new System.EventHandler(this.frmFileAttributes_Load);
			this.ToolStrip1.ResumeLayout(false);
			this.ToolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
