// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), a Windows
// host component and renderer that is not available here. It plays nothing: it shows the file it
// was given, so that frmViewVideo runs.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string _url = "";

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        /// <summary> The saved state of the ActiveX control; the stand-in keeps it only. </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary> The file to play. </summary>
        public string URL
        {
            get { return _url; }
            set { _url = value ?? ""; Text = "播放: " + _url; Invalidate(); }
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
