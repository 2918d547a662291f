/*
 * Runs the rename and replace windows against real folders and checks the files on disk, the
 * history window and the grid's new-name column. Each test makes its own folder through the shared
 * fixture, opens it in a main window, types into grid cells or dialog controls, and then calls the
 * click handlers directly. The Dialogs helper stands in for message boxes: its All text is
 * searched for expected messages, its Seen count shows whether any new message appeared, and its
 * Other callback handles other windows that open during a call.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    [Collection("app")]
    public class RenameTests
    {
        readonly AppFixture app;
        public RenameTests(AppFixture app) { this.app = app; }

        [Fact]
        public void TypedNamesRenameKeepExtensionAndGoToHistory()
        {
            // Four entries give one case each: a plain file, a file whose new name clashes with
            // taken.txt, a folder, and a file with no extension.
            string dir = app.NewDir("rn");
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(dir, "b.txt"), "b");
            File.WriteAllText(Path.Combine(dir, "taken.txt"), "t");
            Directory.CreateDirectory(Path.Combine(dir, "d"));
            File.WriteAllText(Path.Combine(dir, "Makefile"), "m");
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                f.OpenDir(dir);
                // With extensions hidden, the names typed below carry no extension, so "x" must
                // come out as x.txt on disk.
                f.ShowExt_checkBox.Checked = false;
                exGrid g = f.exGrid1;
                g.Rows[AppFixture.Row(g, "Col_OldFileName", "a")].Cells["Col_NewFileName"].Value = "x";
                // "taken" plus the kept extension is taken.txt, which already exists, so b.txt
                // must stay and the clash must be reported.
                g.Rows[AppFixture.Row(g, "Col_OldFileName", "b")].Cells["Col_NewFileName"].Value = "taken";
                g.Rows[AppFixture.Row(g, "Col_OldFileName", "d")].Cells["Col_NewFileName"].Value = "e";
                g.Rows[AppFixture.Row(g, "Col_OldFileName", "Makefile")].Cells["Col_NewFileName"].Value = "Build";
                AppFixture.Call(f, "Rename_ToolStripMenuItem_Click", null, null);
                Assert.Contains("taken.txt", d.All);
                Assert.True(File.Exists(Path.Combine(dir, "Build")));
                Assert.True(File.Exists(Path.Combine(dir, "x.txt")));
                Assert.True(Directory.Exists(Path.Combine(dir, "e")));
                // b.txt still exists because the clashing rename was skipped, not applied.
                Assert.True(File.Exists(Path.Combine(dir, "b.txt")));

                // restored from the main window's history item: the list shows the old name again
                string[] olds = null, paths = null;
                // The callback runs when the history window opens from the menu. It returns false
                // for any other window, so only that window is handled here. It reads the columns,
                // selects only the a.txt rows, restores them and closes the window.
                d.Other = form =>
                {
                    frmHistroy hw = form as frmHistroy;
                    if (hw == null) return false;
                    exGrid hwg = hw.Get<exGrid>("exGrid1");
                    olds = AppFixture.Col(hwg, "Col_OldFileName");
                    paths = AppFixture.Col(hwg, "Col_Path");
                    hwg.ClearSelection();
                    for (int r = 0; r < hwg.RowCount; r++) hwg.Rows[r].Selected = olds[r] == "a.txt";
                    AppFixture.Call(hw, "RestoreName");
                    hw.Close();
                    return true;
                };
                AppFixture.Call(f, "History_ToolStripMenuItem_Click", null, null);
                d.Other = null;
                Assert.Contains("a.txt", olds);
                // Folders are listed with a trailing separator, so folder d shows as "d/" on
                // Linux.
                Assert.Contains("d" + Path.DirectorySeparatorChar, olds);
                Assert.All(paths, p => Assert.Equal(dir + Path.DirectorySeparatorChar, p));
                Assert.True(File.Exists(Path.Combine(dir, "a.txt")));
                // The main list shows names without extensions, so the restored a.txt appears as
                // "a".
                Assert.Contains("a", AppFixture.Names(f));

                frmHistroy h = new frmHistroy();
                h.Show();
                exGrid hg = h.Get<exGrid>("exGrid1");
                // a double click on a row header opens nothing
                AppFixture.Call(h, "exGrid1_CellDoubleClick", null, new DataGridViewCellEventArgs(-1, 0));
                Assert.DoesNotContain("a.txt", AppFixture.Col(hg, "Col_OldFileName"));
                hg.Rows[0].Selected = true;
                int before = hg.RowCount;
                AppFixture.Call(h, "DeleteData");
                // DeleteData removes only the selected row, so the count drops by exactly one.
                Assert.Equal(before - 1, hg.RowCount);
                AppFixture.Call(h, "Clear_ToolStripButton_Click", null, null);
                Assert.Equal(0, hg.RowCount);
                h.Close();

                // after clearing, a new rename is listed with its folder
                g.Rows[AppFixture.Row(g, "Col_OldFileName", "Build")].Cells["Col_NewFileName"].Value = "Make";
                AppFixture.Call(f, "Rename_ToolStripMenuItem_Click", null, null);
                h = new frmHistroy();
                h.Show();
                // The history was emptied just before, so this one rename must be its only row,
                // and that row must carry the folder.
                Assert.Equal(new[] { dir + Path.DirectorySeparatorChar }, AppFixture.Col(h.Get<exGrid>("exGrid1"), "Col_Path"));
                h.Close();

                // on a volume that ignores letter case (as Windows' do), a name may change only its case:
                // the entry itself is no clash
                string img = Path.Combine(app.NewDir("ci"), "ci.img"), mnt = app.NewDir("cimnt");
                // Makes a 16 MB image, formats it as NTFS, mounts it with case folding and writes
                // a.txt with echo. That is why the contents read back below are "a" plus a
                // newline.
                NtfsVolume.Run("truncate -s 16M '" + img + "' && mkntfs -F -f -q '" + img + "' && lowntfs-3g -o ignore_case '" + img + "' '" + mnt + "' && echo a > '" + mnt + "/a.txt'");
                try
                {
                    f.OpenDir(mnt);
                    f.ShowExt_checkBox.Checked = true;
                    g.Rows[AppFixture.Row(g, "Col_OldFileName", "a.txt")].Cells["Col_NewFileName"].Value = "A.txt";
                    // The message count is saved so the next assertion can show that the rename
                    // added none.
                    int said = d.Seen.Count;
                    AppFixture.Call(f, "Rename_ToolStripMenuItem_Click", null, null);
                    // no error list; this volume keeps names in lower case, so the name is still a.txt
                    Assert.Equal(said, d.Seen.Count);
                    // Single() also proves the rename made no second file beside the first.
                    Assert.Equal("a\n", File.ReadAllText(Directory.GetFiles(mnt).Single()));
                }
                finally { NtfsVolume.Run("umount -l '" + mnt + "'"); }
            }
        }

        [Fact]
        public void ReplaceDialogNumbersInsertsAndReplacesFromTheRight()
        {
            // Three files give three rows, so the numbering sequence below runs 1, 2, 3.
            string dir = app.NewDir("rp");
            foreach (string n in new[] { "a.txt", "b.txt", "c.txt" }) File.WriteAllText(Path.Combine(dir, n), n);
            using (frmMain f = AppFixture.Main())
            {
                f.OpenDir(dir);
                frmReplace r = new frmReplace();
                r.theGrid = f.exGrid1;
                r.Show();
                r.Get<CheckBox>("checkBox_Replace").Checked = true;
                // In {xh,1,3} the numbering starts at 1 and is padded to three digits, so the rows
                // become x_001, x_002 and x_003 in grid order.
                r.Get<TextBox>("textBox_Replace").Text = "x_{xh,1,3}";
                AppFixture.Call(r, "OK_ToolStripButton_Click", null, null);
                Assert.Equal(new[] { "x_001", "x_002", "x_003" }, AppFixture.Col(f.exGrid1, "Col_NewFileName"));

                r = new frmReplace();
                r.theGrid = f.exGrid1;
                r.Show();
                r.Get<RadioButton>("AddradioButton").Checked = true;
                r.Get<RadioButton>("radioButton_Add_Left").Checked = true;
                r.Get<TextBox>("textBox_Add").Text = "p";
                AppFixture.Call(r, "OK_ToolStripButton_Click", null, null);
                // Adding "p" on the left turns x_001 into px_001.
                Assert.Equal("px_001", AppFixture.Col(f.exGrid1, "Col_NewFileName")[0]);

                r = new frmReplace();
                r.theGrid = f.exGrid1;
                r.Show();
                r.Get<RadioButton>("Repl_RadioButton").Checked = true;
                r.Get<CheckBox>("checkBox_Replace").Checked = true;
                r.Get<RadioButton>("radioButton_SelectTxt").Checked = true;
                // Positions 2 to 3 counted from the right of px_001 are its two middle zeros.
                // Replacing them with Z leaves "px_" + "Z" + "1" = px_Z1.
                r.Get<RadioButton>("radioButton_Direction_Right").Checked = true;
                r.Get<NumericUpDown>("numericUpDown_Start").Value = 2;
                r.Get<NumericUpDown>("numericUpDown_End").Value = 3;
                r.Get<TextBox>("textBox_Replace").Text = "Z";
                AppFixture.Call(r, "OK_ToolStripButton_Click", null, null);
                Assert.Equal("px_Z1", AppFixture.Col(f.exGrid1, "Col_NewFileName")[0]);
            }
        }
    }
}
