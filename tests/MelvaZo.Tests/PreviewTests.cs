/*
 * Opens previews from the main window for a text file, an .m file, a video and a picture, and
 * checks what each preview window shows. For the picture it also drives zoom, page setup and
 * printing, and it saves the picture as JPEG and BMP. Each test builds its own folder with
 * note.txt, a 10-byte clip.mp4 and a 400 by 300 green pic.png. The Dialogs callback reads and
 * closes each window as it opens, storing what it saw in locals that the asserts check afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    [Collection("app")]
    public class PreviewTests
    {
        readonly AppFixture app;
        public PreviewTests(AppFixture app) { this.app = app; }

        /// <summary>
        /// Makes the named file the grid's current row, which the preview and save handlers then
        /// act on.
        /// </summary>
        static void Current(frmMain f, string name)
        {
            int r = AppFixture.Row(f.exGrid1, "Col_OldFileName", name);
            f.exGrid1.CurrentCell = f.exGrid1.Rows[r].Cells[0];
        }

        string MakeDir()
        {
            string dir = app.NewDir("pv");
            File.WriteAllText(Path.Combine(dir, "note.txt"), "预览的文本");
            File.WriteAllBytes(Path.Combine(dir, "clip.mp4"), new byte[10]);
            using (Bitmap b = new Bitmap(400, 300))
            {
                // The Graphics is disposed before Save and the Bitmap right after, so nothing
                // holds pic.png open when the window reads it.
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Green);
                b.Save(Path.Combine(dir, "pic.png"), ImageFormat.Png);
            }
            return dir;
        }

        [Fact]
        public void TextAndVideoPreviewsShowTheFile()
        {
            string dir = MakeDir();
            File.WriteAllText(Path.Combine(dir, "calc.m"), "x = 1;");
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                f.OpenDir(dir);
                string seen = null;
                // The callback records the text of frmPrview's box or the player's URL, then
                // closes the window; other forms return false.
                d.Other = form =>
                {
                    if (form is frmPrview) seen = form.Get<TextBox>("PrviewTextBox").Text;
                    else if (form is frmViewVideo) seen = form.Get<AxWMPLib.AxWindowsMediaPlayer>("axWindowsMediaPlayer1").URL;
                    else return false;
                    form.Close();
                    return true;
                };
                Current(f, "note.txt");
                AppFixture.Call(f, "Preview_ToolStripMenuItem_Click", null, null);
                Assert.Equal("预览的文本", seen);
                // calc.m is shown as text the same way note.txt is.
                Current(f, "calc.m");
                AppFixture.Call(f, "Preview_ToolStripMenuItem_Click", null, null);
                Assert.Equal("x = 1;", seen);
                Current(f, "clip.mp4");
                AppFixture.Call(f, "Preview_ToolStripMenuItem_Click", null, null);
                // The video window gets the file's full path as the player URL.
                Assert.Equal(Path.Combine(dir, "clip.mp4"), seen);
            }
        }

        [Fact]
        public void ImagePreviewZoomsSetsUpThePageAndPrints()
        {
            string dir = MakeDir();
            // Counts the PDFs already in the PDF folder under the personal folder, so printing is
            // shown by exactly one more.
            string pdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            int pdfs = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir, "*.pdf").Length : 0;
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                f.OpenDir(dir);
                int w75 = 0, w50 = 0, w150 = 0, pageWidth = 0, landWidth = 0, margin = 0, pic50 = 0, pic100 = 0, sheet = 0, clip = 0, paperHeight = 0;
                bool kept = false;
                d.Other = form =>
                {
                    PrintSet ps = form as PrintSet;
                    if (ps != null)
                    {
                        // Sets every number box to 30 and ticks the only check box before OK. The
                        // asserts below find the left margin equal to mmToInches100(30) and the
                        // page turned to landscape.
                        foreach (NumericUpDown n in ps.Controls.OfType<NumericUpDown>()) n.Value = 30;
                        ps.Controls.OfType<CheckBox>().Single().Checked = true;
                        ps.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                        return true;
                    }
                    PrintPreviewForm p = form as PrintPreviewForm;
                    if (p == null) return false;
                    Panel panel = p.Get<Panel>("PrintViewPanel");
                    ToolStripComboBox zoom = p.Get<ToolStripComboBox>("Bl_ToolStripComboBox");
                    // The panel width is read at the opening zoom, then at 50% and 150%, and must
                    // grow with the zoom.
                    w75 = panel.Width;
                    zoom.SelectedItem = "50%"; w50 = panel.Width;
                    pic50 = p.Get<Rectangle>("currentPageClip").Width;
                    zoom.SelectedItem = "150%"; w150 = panel.Width;
                    // The page width is read before and after page setup to show the turn, and
                    // switching to 100% must keep Landscape set.
                    pageWidth = GlobalClass.Print_pd.DefaultPageSettings.Bounds.Width;
                    AppFixture.Call(p, "PrintSet_ToolStripButton_Click", null, null);
                    landWidth = GlobalClass.Print_pd.DefaultPageSettings.Bounds.Width;
                    margin = GlobalClass.Print_pd.DefaultPageSettings.Margins.Left;
                    zoom.SelectedItem = "100%";
                    kept = GlobalClass.Print_pd.DefaultPageSettings.Landscape;
                    // At 100% the panel is as wide as the turned sheet, which is the paper's
                    // height. GetClip(1f) gives the paper height less one converted margin on each
                    // side, and the picture's clip at 100% is twice its width at 50%.
                    pic100 = p.Get<Rectangle>("currentPageClip").Width;
                    sheet = panel.Width;
                    paperHeight = GlobalClass.Print_pd.DefaultPageSettings.PaperSize.Height;
                    clip = ((Rectangle)AppFixture.Call(p, "GetClip", 1f)).Width;
                    // Printing leaves Print_pd null and, shortly after, one new PDF in the folder.
                    AppFixture.Call(p, "Print_ToolStripButton_Click", null, null);
                    p.Close();
                    return true;
                };
                Current(f, "pic.png");
                AppFixture.Call(f, "Preview_ToolStripMenuItem_Click", null, null);
                Assert.True(w50 < w75 && w75 < w150);
                Assert.True(landWidth > pageWidth);
                Assert.Equal(UserFunction.mmToInches100(30), margin);
                Assert.True(kept);
                // the whole sheet, turned, less the margins on both sides; a small picture follows the zoom
                Assert.Equal(paperHeight, sheet);
                Assert.Equal(paperHeight - 2 * UserFunction.CentiInchesToPiexls(margin), clip);
                Assert.Equal(2 * pic50, pic100);
                Assert.Null(GlobalClass.Print_pd);
                // Polls up to 100 times, 100 ms apart, about 10 seconds, for the PDF count to
                // change.
                for (int i = 0; i < 100 && (!Directory.Exists(pdfDir) || Directory.GetFiles(pdfDir, "*.pdf").Length == pdfs); i++) Thread.Sleep(100);
                Assert.Equal(pdfs + 1, Directory.GetFiles(pdfDir, "*.pdf").Length);
            }
        }

        [Fact]
        public void SaveImageAsWritesTheChosenFormat()
        {
            string dir = MakeDir();
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                f.OpenDir(dir);
                Current(f, "pic.png");
                // Each target pairs a file name with the first two bytes of its format: FF D8
                // opens a JPEG and "BM" opens a bitmap.
                foreach (var c in new[] { Tuple.Create("out.jpg", new byte[] { 0xFF, 0xD8 }), Tuple.Create("out.bmp", new byte[] { (byte)'B', (byte)'M' }) })
                {
                    string target = Path.Combine(dir, c.Item1);
                    // OpenFiles supplies the path the save dialog returns, so the extension of
                    // that path decides the format written.
                    d.OpenFiles = new[] { target };
                    AppFixture.Call(f, "SaveAsPic_ToolStripMenuItem_Click", null, null);
                    Assert.Equal(c.Item2, File.ReadAllBytes(target).Take(2).ToArray());
                    // The saved picture keeps its 400-pixel width, and the image is disposed so
                    // the file is not left open.
                    using (Image img = Image.FromFile(target)) Assert.Equal(400, img.Width);
                    Current(f, "pic.png");
                }
                // A name with no extension is not saved, so the folder's file count stays the
                // same.
                int count = Directory.GetFiles(dir).Length;
                d.OpenFiles = new[] { Path.Combine(dir, "noext") };
                AppFixture.Call(f, "SaveAsPic_ToolStripMenuItem_Click", null, null);
                Assert.Equal(count, Directory.GetFiles(dir).Length);
            }
        }
    }
}
