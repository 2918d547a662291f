/*
 * Dialog that edits a filter of file size and modified, created and accessed date ranges held in
 * the public filter field. The caller assigns filter before the form loads; on Load, init copies
 * its values into the controls. OK reads the controls back into filter, converting sizes to bytes
 * and widening each end date to the end of its day, then closes with DialogResult.OK. Cancel
 * closes without touching filter, so it keeps the caller's values.
 */
using System;
using System.Windows.Forms;

namespace MelvaZo
{
    public partial class frmAdvFilter : Form
    {
         /// <summary>
         /// Read during Load and written only by Ok, so the caller should read it back only after
         /// an OK result.
         /// </summary>
         public FilterDataStruct filter;

        public frmAdvFilter()
        {
            InitializeComponent();
        }

        private void frmAdvFilter_Load(object sender, EventArgs e)
        {
             init();
        }

        private void init()
        {
            // Defaults both unit lists to their last entry (MB); InitFileSize overrides them only
            // when the size filter is on.
            UnitMin_comboBox.SelectedIndex = UnitMin_comboBox.Items.Count - 1;
            UnitMax_comboBox.SelectedIndex = UnitMax_comboBox.Items.Count - 1;
            InitFileSize() ;

            // Setting Checked raises CheckedChanged, which enables the matching group box that the
            // designer starts disabled.
            ModiDate_checkBox.Checked = filter.ModiDateFilterYn;
            CreateDate_checkBox.Checked = filter.CreateDateFilterYn;
            AccessDate_checkBox.Checked = filter.AccessDateFilterYn;
            
            if (ModiDate_checkBox.Checked)
            {
                // Only the date part is shown, so the 23:59:59 added to a stored maximum does not
                // appear in the picker.
                MInModi_dateTimePicker.Value = filter.ModiDate_Min.Date;
                MaxModi_dateTimePicker.Value   = filter.ModiDate_Max.Date;
            }
            if (CreateDate_checkBox.Checked)
            {
                MinCreate_dateTimePicker.Value = filter.CreateDate_Min.Date;
                MaxCreate_dateTimePicker.Value = filter.CreateDate_Max.Date;
            }
            if(AccessDate_checkBox.Checked)
            {
                MinAccess_dateTimePicker.Value = filter.AccessDate_Min.Date;
                MaxAccess_dateTimePicker.Value = filter.AccessDate_Max.Date;
            }
        }

        /// <summary>
        /// Shows the stored byte bounds in each bound's own unit by dividing by 1024 per unit step,
        /// e.g. Size_Min 3145728 with MinUnitIndex 2 shows 3. The up-down boxes accept 0 to 99999.
        /// </summary>
        private void InitFileSize()
        {
            FileSize_checkBox.Checked = filter.SizeFilterYn;
            if (FileSize_checkBox.Checked)
            {
                UnitMax_comboBox.SelectedIndex = filter.MaxUnitIndex;
                UnitMin_comboBox.SelectedIndex = filter.MinUnitIndex;

                if (filter.MinUnitIndex == 0)
                {
                    MinSize_numericUpDown.Value = filter.Size_Min;
                }
                else if (filter.MinUnitIndex == 1)
                {
                    MinSize_numericUpDown.Value = filter.Size_Min/1024; ;
                }
                else if (filter.MinUnitIndex == 2)
                {
                    MinSize_numericUpDown.Value = filter.Size_Min/(1024*1024); ;
                }
                if (filter.MaxUnitIndex == 0)
                {
                    MaxSize_numericUpDown.Value = filter.Size_Max;
                }
                else if (filter.MaxUnitIndex == 1)
                {
                    MaxSize_numericUpDown.Value = filter.Size_Max/1024; ;
                }
                else if (filter.MaxUnitIndex == 2)
                {
                    MaxSize_numericUpDown.Value = filter.Size_Max / (1024*1024); ;
                }
            }
        }

        /// <summary>
        /// The four CheckedChanged handlers keep each group box enabled only while its check box is
        /// ticked.
        /// </summary>
        private void FileSize_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            FileSize_groupBox.Enabled = FileSize_checkBox.Checked;
        }

        private void ModiDate_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            ModiDate_groupBox.Enabled = ModiDate_checkBox.Checked;
        }

        private void CreateDate_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CreateDate_groupBox.Enabled = CreateDate_checkBox.Checked;
        }

        private void AccessDate_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            AccessDate_groupBox.Enabled = AccessDate_checkBox.Checked;
        }

        /// <summary>
        /// Each Get method writes one part of filter independently, so one part's bad range does
        /// not affect the others.
        /// </summary>
        private void Ok()
        {

            GetFileSizeFilter();
            GetModiDateFilter();
            GetCreateDateFilter();
            GetAccessDateFilter();
        }

        /// <summary>
        /// Converts both bounds to bytes before comparing, so mixed units compare correctly: 5 KB
        /// gives 5120 and 2 MB gives 2097152, which passes.
        /// </summary>
        private void GetFileSizeFilter()
        {
            filter.SizeFilterYn = FileSize_checkBox.Checked;
            if (FileSize_checkBox.Checked)
            {
                long max, min;
                max = (long)MaxSize_numericUpDown.Value;
                min = (long)MinSize_numericUpDown.Value;
                if(UnitMin_comboBox.SelectedIndex == 1)
                {
                    min = min * 1024;
                }
                if (UnitMin_comboBox.SelectedIndex == 2)
                {
                    min = min * 1024 * 1024;
                }
                if (UnitMax_comboBox.SelectedIndex == 1)
                {
                    max = max * 1024;
                }
                if (UnitMax_comboBox.SelectedIndex == 2)
                {
                    max = max * 1024 * 1024;
                }
                
                // An inverted range, such as 2 MB to 5 KB, turns the size filter off and leaves
                // the earlier bounds and unit indexes as they were.
                if (max >= min)
                {
                    filter.Size_Max = max;
                    filter.Size_Min = min;
                    // The unit indexes are stored so that InitFileSize can show the same units
                    // next time.
                    filter.MinUnitIndex = UnitMin_comboBox.SelectedIndex;
                    filter.MaxUnitIndex = UnitMax_comboBox.SelectedIndex;
                }
                else
                {
                    filter.SizeFilterYn = false;
                }
            }
        }

        private void GetModiDateFilter()
        {
            filter.ModiDateFilterYn = ModiDate_checkBox.Checked;
            if (ModiDate_checkBox.Checked)
            {
                if (MaxModi_dateTimePicker.Value.Date >= MInModi_dateTimePicker.Value.Date)
                {
                    filter.ModiDate_Min = MInModi_dateTimePicker.Value.Date;
                    // Extending the maximum to 23:59:59 makes the chosen last day inclusive, while
                    // the minimum stays at midnight of its day.
                    TimeSpan span = new TimeSpan(23, 59, 59);
                    filter.ModiDate_Max = MaxModi_dateTimePicker.Value.Date.Add(span);
                }
                else
                {
                    // A start day after the end day turns this filter off instead of storing an
                    // empty range.
                    filter.ModiDateFilterYn = false;
                }
            }
        }

        /// <summary>
        /// Same rule as the modified-date filter, applied to the creation-date pickers.
        /// </summary>
        private void GetCreateDateFilter()
        {
            filter.CreateDateFilterYn = CreateDate_checkBox.Checked;
            if (CreateDate_checkBox.Checked)
            {
                if (MaxCreate_dateTimePicker.Value.Date >= MinCreate_dateTimePicker.Value.Date)
                {
                    filter.CreateDate_Min = MinCreate_dateTimePicker.Value.Date;
                    TimeSpan span = new TimeSpan(23, 59, 59);
                    filter.CreateDate_Max = MaxCreate_dateTimePicker.Value.Date.Add(span);
                }
                else
                {
                    filter.CreateDateFilterYn = false;
                }
            }
        }

        /// <summary>
        /// Same rule again, applied to the access-date pickers.
        /// </summary>
        private void GetAccessDateFilter()
        {
            filter.AccessDateFilterYn = AccessDate_checkBox.Checked;
            if (AccessDate_checkBox.Checked)
            {
                if (MaxAccess_dateTimePicker.Value.Date >= MinAccess_dateTimePicker.Value.Date)
                {
                    filter.AccessDate_Min = MinAccess_dateTimePicker.Value.Date;
                    TimeSpan span = new TimeSpan(23, 59, 59);
                    filter.AccessDate_Max = MaxAccess_dateTimePicker.Value.Date.Add(span);
                }
                else
                {
                    filter.AccessDateFilterYn = false;
                }
            }
        }

        private void EscButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; Ok is not called, so filter keeps
            // its incoming values.
            DialogResult = DialogResult.Cancel;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Ok must run before DialogResult is set, so filter is already updated when the
            // caller's ShowDialog returns.
            Ok();
            DialogResult = DialogResult.OK;
        }     
    }
}
