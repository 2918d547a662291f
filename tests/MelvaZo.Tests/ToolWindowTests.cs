/*
 * Drives the batch file tool windows one by one: copy/move/rename/new folder, file attributes,
 * saved commands and folder backup. The file or folder list for each window is filled from
 * Dialogs.OpenFiles through its AddFiles step or typed into its grid cells. Each test then calls
 * the window's action methods directly and checks the files on disk, the grid's result cells and
 * the message text gathered by Dialogs. The command test also reloads the saved settings to prove
 * they persist, and the backup test closes the progress window through the Other callback once it
 * reports completion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    [Collection("app")]
    public class ToolWindowTests
    {
        readonly AppFixture app;
        public ToolWindowTests(AppFixture app) { this.app = app; }

        /// <summary>
        /// Writes the values into the row's cells by column index. A null skips that cell, so
        /// SetRow(g, 0, null, x) changes only column 1 and keeps the old path in column 0.
        /// </summary>
        static void SetRow(exGrid g, int row, params object[] values)
        {
            for (int c = 0; c < values.Length; c++) if (values[c] != null) g.Rows[row].Cells[c].Value = values[c];
        }

        /// <summary>
        /// Column 2 of the batch grid holds each row's outcome text.
        /// </summary>
        static string Result(exGrid g, int row) { return (string)g.Rows[row].Cells[2].Value; }

        [Fact]
        public void BatchFileIoCopiesMovesRenamesAndMakesFolders()
        {
            string dir = app.NewDir("adv"), to = app.NewDir("advto");
            string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt"), c = Path.Combine(dir, "c.txt");
            foreach (string p in new[] { a, b, c }) File.WriteAllText(p, Path.GetFileName(p));
            // An existing b2.txt makes the second copy overwrite a target that is already there.
            File.WriteAllText(Path.Combine(to, "b2.txt"), "old");
            using (Dialogs d = new Dialogs(true))
            {
                frmAdvFileIo f = new frmAdvFileIo();
                f.Show();
                exGrid g = f.Get<exGrid>("exGrid1");
                d.OpenFiles = new[] { a, b };
                AppFixture.Call(f, "AddFiles");
                Assert.Equal(2, g.RowCount);
                SetRow(g, 0, null, Path.Combine(to, "a2.txt"));
                SetRow(g, 1, null, Path.Combine(to, "b2.txt"));
                AppFixture.Call(f, "CopyFile");
                Assert.Equal("复制成功", Result(g, 0));
                Assert.Contains("b2.txt", d.All);
                // b.txt holds its own name, so the target's old contents were replaced, not kept.
                Assert.Equal("b.txt", File.ReadAllText(Path.Combine(to, "b2.txt")));
                Assert.True(File.Exists(a));

                SetRow(g, 0, null, "relative.txt");
                SetRow(g, 1, null, Path.Combine(to, "moved.txt"));
                // The message and flag arguments choose between a plain move and a rename. Row 0's
                // relative target is rejected, while row 1 moves, so b.txt is gone.
                AppFixture.Call(f, "MoveFile", "移动成功", false);
                Assert.Equal("现文件路径不正确!", Result(g, 0));
                Assert.Equal("移动成功", Result(g, 1));
                Assert.False(File.Exists(b));

                SetRow(g, 0, a, Path.Combine(dir, "renamed.txt"));
                SetRow(g, 1, c, Path.Combine(to, "c.txt"));
                // With the rename flag, row 1 fails because its target is in a different folder
                // from its source.
                AppFixture.Call(f, "MoveFile", "改名成功!", true);
                Assert.Equal("改名成功!", Result(g, 0));
                Assert.Equal("新旧文件名路径不相同!", Result(g, 1));

                SetRow(g, 0, "", Path.Combine(to, "n1"));
                // An empty source column with a nested path in column 1 must create both levels.
                SetRow(g, 1, "", Path.Combine(to, "n2", "n3"));
                AppFixture.Call(f, "NewDir");
                Assert.True(Directory.Exists(Path.Combine(to, "n2", "n3")));
                Assert.Equal("新建成功", Result(g, 0));

                frmReplace r = new frmReplace();
                r.theGrid = g;
                r.Show();
                // Index 1 picks the grid's second column (the target path) as the column to
                // replace. With numbering from 1 padded to two digits, row 1 becomes x02.
                r.Get<ToolStripComboBox>("Cols_ToolStripComboBox").SelectedIndex = 1;
                r.Get<CheckBox>("checkBox_Replace").Checked = true;
                r.Get<TextBox>("textBox_Replace").Text = Path.Combine(to, "x{xh,1,2}");
                AppFixture.Call(r, "OK_ToolStripButton_Click", null, null);
                Assert.Equal(Path.Combine(to, "x02"), g.Rows[1].Cells[1].Value);
                g.ClearSelection();
                g.Rows[0].Selected = true;
                // DeleteRow removes only the selected row, leaving one of the two.
                AppFixture.Call(f, "DeleteRow");
                Assert.Equal(1, g.RowCount);
                f.Close();
            }
        }

        [Fact]
        public void FileAttributesSetsTimesAndReadOnly()
        {
            string file = Path.Combine(app.NewDir("att"), "a.txt");
            File.WriteAllText(file, "a");
            using (Dialogs d = new Dialogs(true))
            {
                frmFileAttributes f = new frmFileAttributes();
                f.Show();
                exGrid g = f.Get<exGrid>("exGrid1");
                d.OpenFiles = new[] { file };
                AppFixture.Call(f, "AddFiles");
                DateTime t = new DateTime(2015, 6, 7, 8, 9, 0);
                // Columns 1 to 3 take times: column 1 is checked as the last write time and column
                // 3 as the last access time. Column 4 sets read-only, and column 7 receives the
                // status text.
                g.Rows[0].Cells[1].Value = t;
                g.Rows[0].Cells[2].Value = t.AddDays(-1);
                g.Rows[0].Cells[3].Value = t.AddDays(1);
                g.Rows[0].Cells[4].Value = true;
                AppFixture.Call(f, "Save_toolStripButton_Click", null, null);
                Assert.Equal("已处理", g.Rows[0].Cells[7].Value);
                Assert.Equal(t, File.GetLastWriteTime(file));
                Assert.Equal(t.AddDays(1), File.GetLastAccessTime(file));
                Assert.True((File.GetAttributes(file) & FileAttributes.ReadOnly) != 0);
                g.Rows[0].Selected = true;
                AppFixture.Call(f, "DeleteRow");
                Assert.Equal(0, g.RowCount);

                // a file whose time cannot be read (past year 9999) keeps its row
                string bad = Path.Combine("/dev/shm", "melvazo-" + Guid.NewGuid().ToString("N") + ".txt");
                File.WriteAllText(bad, "b");
                // 400000000000 seconds after 1970 is past year 9999, beyond what DateTime can
                // hold. AddFiles must still list the file, and in the order picked.
                NtfsVolume.Run("touch -d @400000000000 '" + bad + "'");
                d.OpenFiles = new[] { bad, file };
                AppFixture.Call(f, "AddFiles");
                Assert.Equal(new[] { bad, file }, AppFixture.Col(g, "Col_FilePath"));
                File.Delete(bad);
                f.Close();
            }
        }

        [Fact]
        public void CommandsAreSavedWithoutDuplicatesAndRun()
        {
            string outFile = Path.Combine(app.NewDir("cmd"), "ran.sh");
            string script = Path.Combine(Path.GetDirectoryName(outFile), "write.sh");
            File.WriteAllText(script, "#!/bin/sh\necho ok > '" + outFile + "'\n");
            NtfsVolume.Run("chmod +x '" + script + "'");
            using (Dialogs d = new Dialogs(true))
            {
                frmCommand f = new frmCommand();
                f.Show();
                exGrid g = f.Get<exGrid>("exGrid1");
                // The grid may already hold saved commands, so the new rows are addressed from
                // this starting count.
                int start = g.RowCount;
                AppFixture.Call(f, "Add");
                AppFixture.Call(f, "Add");
                g["Col_Command", start].Value = script;
                g["Col_Command", start + 1].Value = script;
                // Two rows with the same command make SaveData return false and report the
                // duplicate.
                Assert.False((bool)AppFixture.Call(f, "SaveData"));
                Assert.Contains("命令重复", d.All);
                g["Col_Command", start + 1].Value = "";
                // An empty command does not count as a duplicate, so saving now succeeds.
                Assert.True((bool)AppFixture.Call(f, "SaveData"));
                g.CurrentCell = g["Col_Command", start];
                AppFixture.Call(f, "RunCommand");
                // The script runs without being waited for, so the test polls for its output for
                // up to 50 × 100 ms = 5 seconds.
                for (int i = 0; i < 50 && !File.Exists(outFile); i++) Thread.Sleep(100);
                Assert.True(File.Exists(outFile));
                g.CurrentCell = g["Col_Command", start + 1];
                AppFixture.Call(f, "RunCommand");
                Assert.Contains("没有命令文本", d.All);
                g.ClearSelection();
                g.Rows[start + 1].Selected = true;
                AppFixture.Call(f, "Delete");
                // Deleting the selected empty row leaves the start rows plus the saved script row.
                Assert.Equal(start + 1, g.RowCount);
                f.Close();
            }
            // A fresh settings object, read again with Init, proves the command was written out
            // and not only held in memory.
            GlobalClass.MainXml = new xmlData();
            GlobalClass.MainXml.Init();
            Assert.Contains(GlobalClass.MainXml.Command_GetInfos(), c => c.Command == script);
        }

        [Fact]
        public void BackupCopiesNewerFilesHonoursFiltersAndDeletesExtras()
        {
            string src = app.NewDir("bsrc"), dest = app.NewDir("bdest");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "a.txt"), "a");
            File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "b");
            // A 3 MiB file is larger than the size limit used later, so it must never reach the
            // target.
            File.WriteAllBytes(Path.Combine(src, "big.log"), new byte[3 * 1024 * 1024]);
            using (Dialogs d = new Dialogs(true))
            {
                // The callback closes the progress window only once it reports completion, so each
                // run below has finished before its checks.
                d.Other = form =>
                {
                    frmShowBackup s = form as frmShowBackup;
                    if (s == null || !s.Get<bool>("DoneYn")) return false;
                    s.Close();
                    return true;
                };
                frmFileBackup f = new frmFileBackup();
                f.Show();
                Action run = () => AppFixture.Call(f, "OK_button_Click", null, null);
                f.Get<TextBox>("SourceDir_textBox").Text = src;
                f.Get<TextBox>("DestDir_textBox").Text = "";
                run();
                Assert.Contains("源目录或目标目录为空", d.All);
                // A target inside the source is refused as folders that contain one another.
                f.Get<TextBox>("DestDir_textBox").Text = Path.Combine(src, "sub");
                run();
                Assert.Contains("互相包含", d.All);
                // a sibling that shares the name's start is no nested folder
                int said = d.Seen.Count;
                // This target sits beside the source and its name begins with the source's name,
                // so a plain prefix check would mistake it for a nested folder. It must raise no
                // message and must receive the copy.
                f.Get<TextBox>("DestDir_textBox").Text = app.NewDir(Path.GetFileName(src));
                run();
                Assert.Equal(said, d.Seen.Count);
                Assert.True(File.Exists(Path.Combine(f.Get<TextBox>("DestDir_textBox").Text, "a.txt")));

                f.Get<TextBox>("DestDir_textBox").Text = dest;
                // The "txt" filter lets sub/b.txt through and keeps big.log out.
                f.Get<ComboBox>("ExtFilter_ComboBox").Text = "txt";
                run();
                Assert.True(File.Exists(Path.Combine(dest, "sub", "b.txt")));
                Assert.False(File.Exists(Path.Combine(dest, "big.log")));

                f.Get<ComboBox>("ExtFilter_ComboBox").SelectedIndex = 0;
                f.Get<CheckBox>("FileSize_checkBox").Checked = true;
                f.Get<ComboBox>("UnitMax_comboBox").SelectedIndex = 1;
                // A maximum of 100 in the second unit still excludes the 3 MiB big.log.
                f.Get<NumericUpDown>("MaxSize_numericUpDown").Value = 100;
                File.WriteAllText(Path.Combine(src, "a.txt"), "changed");
                File.SetLastWriteTime(Path.Combine(src, "a.txt"), DateTime.Now.AddMinutes(5));
                File.SetLastWriteTime(Path.Combine(dest, "sub", "b.txt"), DateTime.Now.AddMinutes(10));
                // The target's b.txt is dated 10 minutes ahead, so it is newer than this source
                // write and must not be overwritten. a.txt is dated 5 minutes ahead in the source,
                // so it is copied.
                File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "not copied");
                run();
                Assert.Equal("changed", File.ReadAllText(Path.Combine(dest, "a.txt")));
                Assert.Equal("b", File.ReadAllText(Path.Combine(dest, "sub", "b.txt")));
                Assert.False(File.Exists(Path.Combine(dest, "big.log")));

                File.WriteAllText(Path.Combine(dest, "extra.txt"), "x");
                // Target files with no source counterpart, such as extra.txt, are removed. Files
                // that match a source file stay.
                AppFixture.Call(f, "DeleteMoreFile_button_Click", null, null);
                Assert.False(File.Exists(Path.Combine(dest, "extra.txt")));
                Assert.True(File.Exists(Path.Combine(dest, "a.txt")));
                f.Close();

                // a source folder gone once the work starts: the error is shown and the window closes
                d.Other = null;
                // A source folder that does not exist makes the work fail after the window opens.
                frmShowBackup s2 = new frmShowBackup { SourceDir = Path.Combine(src, "gone") + Path.DirectorySeparatorChar, DestDir = dest + Path.DirectorySeparatorChar };
                s2.Show();
                // The work runs while the window is open, so events are pumped for up to 100 × 50
                // ms = 5 seconds until the error text appears.
                for (int i = 0; i < 100 && !d.All.Contains("gone"); i++) { Application.DoEvents(); Thread.Sleep(50); }
                s2.Close();
                Assert.Contains("gone", d.All);
                Assert.True(s2.IsDisposed);
            }
        }
    }
}
