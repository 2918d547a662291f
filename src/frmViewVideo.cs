/*
 * Plays a video file in an embedded Windows Media Player control: LoadViedo sets the player's URL,
 * and the form sets its icon when it loads.
 */
using System;
using System.Windows.Forms;

namespace MelvaZo
{
    public partial class frmViewVideo : Form
    {
        public frmViewVideo()
        {
            InitializeComponent();
        }

        public void LoadViedo(string videoFile)
        {
            axWindowsMediaPlayer1.URL = videoFile;
        }

        private void frmViewVideo_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.jaltetor;
        }
    }

}
