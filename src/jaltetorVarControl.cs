/*
 * Extends WinForms controls for data entry. exText filters keystrokes by its InputType, keeps a
 * date field in a fixed ____-__-__ layout typed in overwrite mode, and checks text against an
 * optional pattern on validation, giving one rejected attempt before restoring the value held when
 * focus arrived. exDateTimePt lays a borderless MaskedTextBox over a DateTimePicker whose own text
 * is blanked, keeps the two in step through Value, and treats MinDate as the empty date. Through
 * IDataGridViewEditingControl it writes the chosen date back to a DataGridView's current cell when
 * it loses focus. exCombox turns plain Tab into its exPressTab event, and exPicturebox is a
 * double-buffered PictureBox that passes key events to its own events first.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Drawing.Imaging;

namespace MelvaZo
{
    /// <summary>
    /// 公共控件部分
    /// </summary>
   public class exText:TextBox
    {
       #region 基本方法/属性
        private string _exErrTxt = "";
        /// <summary>
        /// Set to true by OnValidating when the text first fails exPattern, and reset to false on
        /// each focus gain.
        /// </summary>
        public bool exErrYn
        {
            set { _exErrYn = value; }
            get { return _exErrYn; }
        }
        /// <summary>
        /// Pattern handed to RegClass.regIsMatch in OnValidating; while it is null no check is made
        /// at all.
        /// </summary>
        public string exPattern
        {
            set { _exPattern = value; }
            get { return _exPattern; }
        }
        public string exErrTxt
        {
            set { _exErrTxt = value; }
            get { return _exErrTxt; }
        }
        /// <summary>
        /// Chooses the key filtering in OnKeyPress and, for DateColumn, the mask handling in
        /// OnGotFocus and OnTextChanged; the default TextColumm reaches only the default branches,
        /// which filter nothing.
        /// </summary>
        public GridColumnInputType InputType=GridColumnInputType.TextColumm;

        #region 日期类型专用参数及方法属性
        /// <summary>
        /// Empty date template with dashes at indexes 4 and 7, the same positions OnTextChanged
        /// forces to '-' and DateTextKeyPress steps over.
        /// </summary>
        private const string DateMask = "____-__-__";
        private const char PromptChar = '_';
        #endregion
      #endregion
        #region 事件处理
      
        /// <summary>
        /// 获取焦点事件
        /// </summary>
         private string _oldValue = "";
         private string _exPattern;
         private bool _exErrYn;
         /// <summary>
         /// Failed validations since the last focus gain; it only reaches 0 or 1, which decides
         /// whether validation cancels or restores.
         /// </summary>
         private int _exErrNumber;
         protected override void OnGotFocus(EventArgs e)
         {
             // Saved so that a second failed validation in the same focus round can put this text
             // back.
             _oldValue = this.Text;
             if (this.InputType == GridColumnInputType.DateColumn)
             {
                 // An empty date box shows the mask on focus so the user types over prompt
                 // characters instead of into blank text.
                 if (this.Text=="")
                 {
              
                     this.Text = DateMask;
                  
                 }

             }

             // Each focus gain starts a fresh round, so the next failed check cancels again
             // instead of reverting.
             _exErrYn = false;
             _exErrNumber = 0;
             base.OnGotFocus(e);
         }
        /// <summary>
        /// 验证事件
        /// </summary>
        /// <param name="e"></param>
       
         protected override void OnValidating(CancelEventArgs e)
         {
             // On the first failure focus is held in the box and exErrYn is raised; on a second
             // failure in the same round the text reverts to _oldValue and leaving is allowed.
             // Example: bad text and Tab is cancelled, Tab again reverts.
             if ((exPattern!=null&&!RegClass.regIsMatch(this.Text, exPattern)))
             {
                 if (_exErrNumber == 0)
                 {
                     e.Cancel = true;
                     exErrYn = true;
                     _exErrNumber++;

                 }else
                 {
                     this.Text = _oldValue;
                 }

             }
             base.OnValidating(e);
         }
        /// <summary>
        /// 按键控制
        /// </summary>
        /// <param name="e"></param>

         protected override void OnKeyPress(KeyPressEventArgs e)
         {
            // Backspace (code 8) returns before any filtering and before base.OnKeyPress, so
            // KeyPress subscribers are not told of it while the box still deletes as usual.
            if (e.KeyChar==8)
            {
                return;
            }

        

           
             switch (this.InputType)
             {
                 case GridColumnInputType.Single:
                 case GridColumnInputType.Double:
                 case GridColumnInputType.Decimal:
               
                     // Non-digits are blocked except one decimal point that is not the first
                     // character: '.' after "12" is accepted, into "" or after "1.2" it is
                     // blocked; a minus sign is always blocked.
                     if ((e.KeyChar < '0' || e.KeyChar > '9'))
                     {
                         if ((e.KeyChar == '.') && (!this.Text.Contains(".")) && (this.Text.Length > 0))
                         {
                             e.Handled = false;
                         }
                         else
                         {
                             e.Handled = true; 
                         }
                     }
                     break;
                 // Same rule as the decimal types: digits plus one non-leading point.
                 case GridColumnInputType.PercentCol:
                    
                     if ((e.KeyChar < '0' || e.KeyChar > '9'))
                     {
                         if ((e.KeyChar == '.') && (!this.Text.Contains(".")) && (this.Text.Length > 0))
                         {
                             e.Handled = false;
                         }else
                         {
                             e.Handled = true;
                         }

                     }
                     break;
                 case GridColumnInputType.intCol:
                  // Digits only; '.', '-' and every other character are rejected.
                  if ((e.KeyChar < '0' || e.KeyChar > '9'))
                    {
                         e.Handled = true;
                
                     }
                     break;
                 case GridColumnInputType.yyyymmColumn:
                   // Digits only, with the month checked by caret position so only 01 to 12 can be
                   // typed.
                   if ((e.KeyChar < '0' || e.KeyChar > '9'))
                     {
                         e.Handled = true;
                         return;
                     }else
                     {
                     switch (this.SelectionStart)
                     {
                         // Index 4 is the first month digit, so only 0 or 1 may go there.
                         case 4:
                             if (e.KeyChar > '1')
                             {
                                 e.Handled = true;
                             }
                             break;
                         case 5:
                             // After a month digit 0 the second may not be 0; after 1 it may not
                             // exceed 2. Example: "20241" with the caret at 5 accepts 0, 1 or 2.
                             if (this.Text.Substring(4,1)=="0")
                             {
                                 if (e.KeyChar == '0')
                                 {
                                     e.Handled = true;
                                 }
                             }else
                             {
                                 if (e.KeyChar > '2')
                                 {
                                     e.Handled = true;
                                 }
                             }

                             break;

                        
                     }
                     }
                       
                     break;
                 
                 case GridColumnInputType.DateColumn:
                     // Date input is handled in overwrite mode by DateTextKeyPress.
                     DateTextKeyPress(e);
                     break;
              default:
                     break;
           
             }

             base.OnKeyPress(e);
         }

         protected override void OnTextChanged(EventArgs e)
         {

             switch (this.InputType)
             {
                 case GridColumnInputType.DateColumn:
                     #region
                     /////判断文本长度是否=10，如果小于10，则补全
                     if (this.Text.Length < this.MaxLength)
                     {
                         int aa = this.MaxLength - this.Text.Length;
                         this.SelectedText = DateMask.Substring(this.SelectionStart, aa);
                     }
                     // Every position is rebuilt: 4 and 7 become '-', any other non-digit becomes
                     // '_', so pasted or stray characters cannot break the layout.
                     char[] cArray = this.Text.ToCharArray();
                     for (int index = 0; index < cArray.Length; ++index)
                     {
                         if (index == 4 || index == 7)
                         {
                             if (cArray[index] != '-')
                                 cArray[index] = '-';
                         }
                         else if (cArray[index] < '0' || cArray[index] > '9')
                             cArray[index] = '_';
                     }
                     // Assigning Text moves the caret, so its position is saved before and
                     // restored after.
                     int selectionStart = this.SelectionStart;
                     this.Text = new string(cArray);
                     this.SelectionStart = selectionStart;
                     #endregion
                     break;
                 default:
                     break;                    

             }
             base.OnTextChanged(e);
         }
         protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
         {
             return base.ProcessCmdKey(ref msg, keyData);
         }
        /// <summary>
        /// 对日期类型处理函数
        /// </summary>
        /// <param name="e"></param>
         private void DateTextKeyPress(KeyPressEventArgs e)
         {
             ////修改掩码格式
             if (this.SelectionStart == 4 || this.SelectionStart == 7)
                 ++this.SelectionStart;
             // The dash skip above has already run, so even a rejected key moves the caret past a
             // dash.
             if (e.KeyChar < '0' || e.KeyChar > '9')
             {
                 e.Handled = true;
             }else
             {
             // Positions 5 and 6 are the month, 8 the first day digit: month tens 0-1, month units
             // not 0 after 0 and at most 2 after 1, day tens 0-3. Year and day units are not
             // limited, so "2024-02-31" can still be typed.
             switch (this.SelectionStart)
             {
                 case 5:
                     if (e.KeyChar > '1')
                         e.Handled = true;
                     break;
                 case 6:
                     if (this.Text.Substring(5, 1) == "0")
                     {
                         if (e.KeyChar == '0')
                             e.Handled = true;
                     }
                     else
                     {
                         if (e.KeyChar > '2')
                             e.Handled = true;
                     }
                     break;
                 case 8:
                     if (e.KeyChar > '3')
                         e.Handled = true;
                     break;
             }
             }
             if (!e.Handled)
             {
                 // The digit is written by selecting one character and setting SelectedText, so
                 // the text length stays the same and the caret ends just after it.
                 this.SelectionLength = 1;
                 this.SelectedText = e.KeyChar.ToString();
                 this.SelectionLength = 0;
             }
         }
         #endregion



       
    }
   /// <summary>
   /// 日期选择控件
   /// </summary>
   public class exDateTimePt : DateTimePicker, IDataGridViewEditingControl
   {

       #region	变量声明
       /// <summary>
       /// Grid this control edits for, set through EditingControlDataGridView; OnLeave writes to
       /// its current cell only while it is non-null.
       /// </summary>
       private DataGridView dataGridView;
       /// <summary>
       /// Set on every OnValueChanged and exposed to the grid as EditingControlValueChanged, whose
       /// setter can clear it.
       /// </summary>
       private bool valueChanged;
       private int rowIndex;
       #endregion

       /// <summary>
       /// Borderless masked box laid over the picker; the user types here while the picker's own
       /// text is blanked.
       /// </summary>
       private MaskedTextBox TxtDate;

       /// <summary>
       /// What TxtDate.Text reads when nothing is typed; equality with it means no date. DateFormat
       /// keeps it in step with the Mask.
       /// </summary>
       private string DateMask = "____-__-__";
       /// <summary>
       /// Width left uncovered at the right of the picker, 40 pixels by default.
       /// </summary>
       private int _tmpWidth = 40;//嵌入datetimeInput中的Txt宽度
       /// <summary>
       /// 设置TxtDate的宽度
       /// </summary>
       public int TmpWidth
       {
           get { return _tmpWidth; }
           set
           {
               _tmpWidth = value;
               // Applied only when more than 10 pixels would remain: Width 100 and TmpWidth 40
               // gives 60, while Width 45 keeps the old width.
               if (this.Width - TmpWidth > 10)
               {
                   TxtDate.Width = this.Width - TmpWidth; // 宽度设置
               }
           }
       }
       private string _DateFormat = "yyyy-MM-dd";
       /// <summary>
       /// 格式化字符串
       /// </summary>
       public string DateFormat
       {
           get { return _DateFormat; }
           set
           {
               _DateFormat = value;
               TxtDate.Width = this.Width - TmpWidth; // 宽度设置
               // Three formats are recognised; for any other string the Mask and DateMask stay as
               // they were.
               if (_DateFormat == "yyyy-MM-dd")
               {
                   TxtDate.Mask = "0000-00-00";
                   DateMask = "____-__-__";
               }else if (_DateFormat == "yyyy-MM")
               {
                   TxtDate.Mask = "0000-00";
                   DateMask = "____-__";
               }
               else if (_DateFormat == "HH:mm")
               {
                   TxtDate.Mask = "00:00";
                   DateMask = "__:__";
                   // For HH:mm the box covers the whole control width.
                   TxtDate.Width = this.Width ; // HH:mm类型比较小
               }
           }
       }
       public exDateTimePt()
           : base()
       {
           Format = System.Windows.Forms.DateTimePickerFormat.Custom;
           // 1900-01-01 serves as the "no date" value in every check below.
           this.MinDate = DateTime.Parse("1900-01-01");
           // A blank custom format hides the picker's own date text beneath TxtDate.
           this.CustomFormat = "          ";
           // TxtDate is created here, so the DateFormat and TmpWidth setters, which touch it, work
           // once construction finishes.
           SetDateTxtBox();
       }

       /// <summary>
       /// exValue
       /// </summary>
       private DateTime _exValue;
       /// <summary>
       /// Last value committed to the grid by OnLeave; the setter copies it into Value only inside
       /// the picker's range, since DateTimePicker rejects values outside MinDate and MaxDate.
       /// </summary>
       public DateTime ExValue
       {
           get { return _exValue; }
           set
           {
               _exValue = value;
               if (value >= MinDate && value < MaxDate)
               {
                   Value = value;
               }
           }
       }

       /// <summary>
       /// MaskedTextBox控件赋值
       /// </summary>
       private void SetDateTxtBox()
       {
           TxtDate = new MaskedTextBox();
           TxtDate.Height = this.Height;
           TxtDate.Width = this.Width - TmpWidth; // 宽度设置
           TxtDate.BorderStyle = System.Windows.Forms.BorderStyle.None;//去除边框
           // Placed one pixel inside the border and anchored on all sides so it resizes with the
           // picker.
           TxtDate.Location = new Point(1, 1);
           TxtDate.Mask = "0000-00-00"; //如成日期格式：2008-08-08；如成电话号码格式{(\999) 000-0000};如成社会保险号格式000-00-0000
           // Prompt and literal characters are kept in Text, so an untouched box reads exactly as
           // DateMask.
           TxtDate.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals; //设置为闭合掩码

           TxtDate.Visible = true;
           //设置本控件的锚点
           TxtDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left)
                       | System.Windows.Forms.AnchorStyles.Right));

           TxtDate.Validating -= new System.ComponentModel.CancelEventHandler(this.TxtDate_Validating);
           TxtDate.Validating += new System.ComponentModel.CancelEventHandler(this.TxtDate_Validating);
           TxtDate.GotFocus -= new System.EventHandler(this.TxtDate_GotFocus);
           TxtDate.GotFocus += new System.EventHandler(this.TxtDate_GotFocus);
           TxtDate.Validated += new System.EventHandler(this.TxtDate_Validated);
           TxtDate.LostFocus += new System.EventHandler(this.TxtDate_LostFocus);
           this.Controls.Add(TxtDate);
       }

       /// <summary>
       /// Parses the typed text into Value and never cancels. OnLeave calls it with null arguments,
       /// which it never reads.
       /// </summary>
       private void TxtDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
       {
           #region  
           // An untouched mask clears the date by resetting Value to MinDate.
           if (TxtDate.Text == DateMask)
           {
               if (Value != MinDate)
               {
                   Value = MinDate;
               }
           }
           else
           {
               DateTime tmpDt;
               string tmpStr = TxtDate.Text;

               // Unparseable text such as "2024-13-__" is replaced by the current Value in
               // DateFormat, or by the empty mask when there is no date.
               if (!DateTime.TryParse(tmpStr, out tmpDt))
               {
                   if (Value != MinDate)
                   {
                       TxtDate.Text = Value.ToString(this.DateFormat);
                   }
                   else
                   {
                       TxtDate.Text = DateMask;
                   }
               }
               else
               {
                   // A parsed date is stored only when later than MinDate, so typing 1900-01-01 or
                   // earlier leaves Value as it was.
                   if (tmpDt > MinDate)
                   {
                       if (Value != tmpDt)
                       {
                           Value = tmpDt;
                       }
                   }
               }
           }
           #endregion
       }

       private void TxtDate_Validated(object sender, EventArgs e)
       {

       }
       private void TxtDate_LostFocus(object sender, EventArgs e)
       {

       }

       private void TxtDate_GotFocus(object sender, EventArgs e)
       {
           // Selecting all on focus lets a new date be typed straight over the old one.
           TxtDate.SelectAll();
       }
   
       /// <summary>
       /// Formats Value by DateFormat: 2024-05-06 with "yyyy-MM" gives "2024-05".
       /// </summary>
       private string FormatValue()
       {
           return this.Value.ToString(this.DateFormat);
       }

       #region 事件处理
       protected override void OnGotFocus(EventArgs e)
       {
            
           // Focus goes straight to TxtDate, and base.OnGotFocus is not called, so the picker's
           // own GotFocus subscribers are not raised.
           this.TxtDate.Focus();
       }
       /// <summary>
       /// Value改变，则TxtDate也改
       /// </summary>
       /// <param name="eventargs"></param>
       protected override void OnValueChanged(EventArgs eventargs)
       {
           // Mirrors Value into TxtDate: MinDate shows the empty mask, any other date its
           // DateFormat text; the comparisons skip assignments that would not change the text.
           if (Value != MinDate)
           {
               string tmpStr = FormatValue();
               if (TxtDate.Text != tmpStr)
               {
                   TxtDate.Text = tmpStr;
               }
           }
           else
           {
               if (TxtDate.Text != DateMask)
               {
                   TxtDate.Text = DateMask;
               }
           }
           valueChanged = true;

           base.OnValueChanged(eventargs);
       }

       #region 系统事件
       protected override void OnLeave(EventArgs e)
       {
           // The typed text is committed to Value before it is compared with the last committed
           // date.
           TxtDate_Validating(null, null);

           if (EditingControlDataGridView != null)
           {
               // Writes only when hosted by a grid and the value differs from the last commit:
               // DBNull for MinDate, otherwise the date.
               if (ExValue != Value)
               {
                   // ExValue is set before the day is normalised below, so it keeps the day as it
                   // stood.
                   ExValue = Value;
                   if (EditingControlDataGridView.CurrentCell != null)
                   {
                       if (Value == MinDate)
                       {
                           EditingControlDataGridView.CurrentCell.Value = DBNull.Value;
                       }
                       else
                       {
                           if (DateFormat == "yyyy-MM")
                           {
                             // In yyyy-MM format the stored date moves to the 1st: 2024-05-17
                             // becomes 2024-05-01.
                             if (Value.Day!=1)
                             {
                                 Value = Convert.ToDateTime(Value.Year.ToString() + '-' + Value.Month.ToString() + "-01");
                             }

                             
                           }
                           EditingControlDataGridView.CurrentCell.Value = Value;
                       }
                   }
               }
           }
           base.OnLeave(e);
       }

       protected override void OnValidated(EventArgs e)
       {
           base.OnValidated(e);
       }
       #endregion

       #region IDataGridViewEditingControl 成员
       public object EditingControlFormattedValue
       {
           get
           {
               // MinDate is the empty date, so it is handed on as empty text.
               return Value == MinDate ? "" : FormatValue();
           }
           set
           {
               // Only non-empty strings that parse change Value; empty text and non-string values
               // leave the current date in place.
               if (value is string)
               {
                   string tmpStr = value.ToString();
                   DateTime tmpDt;
                   if (tmpStr != "" && DateTime.TryParse(tmpStr, out tmpDt))
                   {
                       this.Value = tmpDt;
                   }
               }
           }
       }

       public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
       {
           return EditingControlFormattedValue;
       }

       public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
       {
           // Only the font and the drop-down calendar colours follow the cell style.
           this.Font = dataGridViewCellStyle.Font;
           CalendarForeColor = dataGridViewCellStyle.ForeColor;
           CalendarMonthBackground = dataGridViewCellStyle.BackColor;
       }

       public int EditingControlRowIndex
       {
           get
           {
               return rowIndex;
           }
           set
           {
               rowIndex = value;
           }
       }

       public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
       {
           // Arrow, Home, End and paging keys always stay with this control; other keys go to it
           // only when the grid does not want them. Modifiers are masked off, so Shift+Left counts
           // as Left.
           switch (key & Keys.KeyCode)
           {
               case Keys.Left:
               case Keys.Up:
               case Keys.Down:
               case Keys.Right:
               case Keys.Home:
               case Keys.End:
               case Keys.PageDown:
               case Keys.PageUp:
                   return true;
               default:
                   return !dataGridViewWantsInputKey;
           }
       }

       public void PrepareEditingControlForEdit(bool selectAll)
       {
           selectAll = true;
       }

       public bool RepositionEditingControlOnValueChange
       {
           get
           {
               // False tells the grid not to reposition the control when its value changes.
               return false;
           }
       }

       public DataGridView EditingControlDataGridView
       {
           get
           {
               return dataGridView;
           }
           set
           {
               dataGridView = value;
           }
       }

       public bool EditingControlValueChanged
       {
           get
           {
               return valueChanged;
           }
           set
           {
               valueChanged = value;
           }
       }

       public Cursor EditingPanelCursor
       {
           get
           {
               // The grid's editing panel shows the control's own cursor.
               return base.Cursor;
           }
       }
       #endregion
       #endregion
   }

   /// <summary>
   /// 下拉控件
   /// </summary>
   public class exCombox : ComboBox
   {
       /// <summary>
       /// Raised with no arguments whenever plain Tab is pressed in the box.
       /// </summary>
       public event Action exPressTab;
       protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
       {
           // Tab is swallowed: returning true stops focus moving, and exPressTab subscribers
           // decide what happens. Shift+Tab has a different keyData and takes the normal path.
           if (keyData == Keys.Tab)
           {
               if (exPressTab != null)
               {
               exPressTab();

               }
               return true;

           }

           return base.ProcessCmdKey(ref msg, keyData);
       }
   }
   public class exPicturebox : PictureBox
   {
       #region
       public exPicturebox()
       {
           // User painting, double buffering and painting only in WM_PAINT reduce flicker when the
           // image is redrawn.
           this.SetStyle(
         ControlStyles.OptimizedDoubleBuffer |
         ControlStyles.AllPaintingInWmPaint |
         ControlStyles.UserPaint, true);
       }
       #endregion
       #region 委托-键盘事件
       /// <summary>
       /// Handlers run before base processing and receive the same KeyEventArgs that the KeyDown
       /// and KeyUp events then get.
       /// </summary>
       public delegate void KeyDeleGate(KeyEventArgs e);
       public event KeyDeleGate exKeyUp;
       public event KeyDeleGate exKeyDown;


       protected override void OnKeyDown(KeyEventArgs e)
       {
           if (exKeyDown != null)
           {
               exKeyDown(e);
           }
           base.OnKeyDown(e);
       }

       protected override void OnKeyUp(KeyEventArgs e)
       {
           if (exKeyUp != null)
           {
               exKeyUp(e);
           }
           base.OnKeyUp(e);
       }
       #endregion
   }
}
