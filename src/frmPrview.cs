/*
 * Window with one text box that shows text passed in through SetText.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelvaZo
{
    public partial class frmPrview : Form
    {
        public frmPrview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If assigning the text throws, the box shows an error prefix followed by the exception
        /// message.
        /// </summary>
        public void SetText(string txt)
        {
            try
            {
                PrviewTextBox.Text = txt;
            }
            catch (Exception s)
            {
                PrviewTextBox.Text = "出现错误："+s.Message;
            }
        }

        private void frmPrview_Load(object sender, EventArgs e)
        {
            // The window icon is set from the project's resources when the form loads.
            Icon = Properties.Resources.jaltetor22;
        }
    }
}
