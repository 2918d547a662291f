/*
 * Tests the main window's file operations against real folders: delete, with and without the
 * desktop trash, move with an overwrite question, clipboard copy, cut and paste, and folder
 * creation from a text list. A Dialogs helper answers every prompt and keeps its text. Each test
 * checks both the disk and the grid afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    [Collection("app")]
    public class FileOperationTests
    {
        readonly AppFixture app;
        public FileOperationTests(AppFixture app) { this.app = app; }

        [Fact]
        public void DeleteAsksOnceAndCancelKeepsFiles()
        {
            // This makes four entries: the two files to delete, folder d, and keep.txt.
            string dir = app.NewDir("del");
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(dir, "b.txt"), "b");
            Directory.CreateDirectory(Path.Combine(dir, "d"));
            File.WriteAllText(Path.Combine(dir, "keep.txt"), "k");
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(false))
            {
                f.OpenDir(dir);
                AppFixture.Select(f, "a.txt", "b.txt", "d");
                // With Answer false, one question appears naming the count 3, it is declined, and
                // all four rows stay.
                AppFixture.Call(f, "DeleteFiles", false);
                Assert.Equal(4, f.exGrid1.RowCount);
                Assert.Contains("3", d.All);
                // After a yes, only two questions have been seen in total, so each delete asks
                // once for the whole selection, not once per file.
                d.Answer = true;
                AppFixture.Call(f, "DeleteFiles", false);
                Assert.Equal(2, d.Seen.Count);
                Assert.Equal(new[] { "keep.txt" }, AppFixture.Names(f));
                // Folders in the selection are deleted as well.
                Assert.False(Directory.Exists(Path.Combine(dir, "d")));

                // to the recycle bin: the desktop trash under XDG_DATA_HOME
                System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
                AppFixture.Select(f, "keep.txt");
                AppFixture.Call(f, "DeleteFiles", true);
                Assert.Equal("k", File.ReadAllText(Path.Combine(dir, "Trash", "files", "keep.txt")));
                Assert.Contains("Path=" + Path.Combine(dir, "keep.txt"), File.ReadAllText(Path.Combine(dir, "Trash", "info", "keep.txt.trashinfo")));
                // Clearing the variable keeps later tests from sending deletions to this folder.
                System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            }
        }

        [Fact]
        public void MoveAsksBeforeOverwriting()
        {
            string dir = app.NewDir("mv"), dest = app.NewDir("mvdest");
            File.WriteAllText(Path.Combine(dir, "a.txt"), "new");
            File.WriteAllText(Path.Combine(dir, "b.txt"), "b");
            // This makes a.txt clash in the destination, so the move must ask before overwriting.
            File.WriteAllText(Path.Combine(dest, "a.txt"), "old");
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                // as the main window runs it: on the progress window's worker thread
                AppFixture.Call(f, "RunShowInfo", new System.Action<frmShowInfo>(s => s.MoveFile(dest + Path.DirectorySeparatorChar, new List<string> { Path.Combine(dir, "a.txt"), Path.Combine(dir, "b.txt") })), null);
                // The question names the clashing file. OffUiThread being false shows it was shown
                // on the UI thread, even though the move runs on a worker.
                Assert.Contains("a.txt", d.All);
                Assert.False(d.OffUiThread);
            }
            // The answer was yes, so the moved "new" replaces "old", and both files have left the
            // source.
            Assert.Equal("new", File.ReadAllText(Path.Combine(dest, "a.txt")));
            Assert.True(File.Exists(Path.Combine(dest, "b.txt")));
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void CopyCutAndPasteThroughTheClipboard()
        {
            string src = app.NewDir("cp"), dest = app.NewDir("cpdest"), dirs = app.NewDir("cpdirs");
            File.WriteAllText(Path.Combine(src, "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(src, "d", "e"));
            File.WriteAllText(Path.Combine(src, "d", "in.txt"), "i");
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                // With an empty clipboard, paste does nothing, as the empty listing checks.
                Clipboard.Clear();
                f.OpenDir(dest);
                AppFixture.Call(f, "Paste_ToolStripMenuItem_Click", null, null);
                Assert.Empty(AppFixture.Names(f));
                f.OpenDir(src);
                // Copying a file and a folder brings the folder's contents along, and the copy
                // leaves the source in place.
                AppFixture.Select(f, "a.txt", "d");
                AppFixture.Call(f, "Copy_ToolStripMenuItem_Click", null, null);
                f.OpenDir(dest);
                AppFixture.Call(f, "Paste_ToolStripMenuItem_Click", null, null);
                Assert.Equal(new[] { "a.txt", "d" }, AppFixture.Names(f));
                Assert.True(File.Exists(Path.Combine(dest, "d", "in.txt")));
                Assert.True(File.Exists(Path.Combine(src, "a.txt")));

                f.OpenDir(dirs);
                // This paste rebuilds only the folder tree, d and d/e, and copies none of its
                // files.
                AppFixture.Call(f, "PasteDirs_ToolStripMenuItem_Click", null, null);
                Assert.Equal(new[] { "d" }, AppFixture.Names(f));
                Assert.True(Directory.Exists(Path.Combine(dirs, "d", "e")));
                Assert.Empty(Directory.GetFiles(Path.Combine(dirs, "d")));

                f.OpenDir(src);
                AppFixture.Select(f, "a.txt");
                AppFixture.Call(f, "Copy_ToolStripMenuItem_Click", null, null);
                // Pasting into the same folder does not overwrite; the copy gets the name "a -
                // 副本.txt".
                AppFixture.Call(f, "Paste_ToolStripMenuItem_Click", null, null);
                Assert.Contains("a - 副本.txt", AppFixture.Names(f));

                AppFixture.Select(f, "a.txt");
                // Cut followed by paste moves the file, so it is gone from the source.
                AppFixture.Call(f, "Cut_ToolStripMenuItem_Click", null, null);
                f.OpenDir(dirs);
                AppFixture.Call(f, "Paste_ToolStripMenuItem_Click", null, null);
                Assert.Contains("a.txt", AppFixture.Names(f));
                Assert.False(File.Exists(Path.Combine(src, "a.txt")));

                // a folder pasted into its own sub-folder is refused
                f.OpenDir(src);
                AppFixture.Select(f, "d");
                AppFixture.Call(f, "Copy_ToolStripMenuItem_Click", null, null);
                f.OpenDir(Path.Combine(src, "d", "e"));
                AppFixture.Call(f, "Paste_ToolStripMenuItem_Click", null, null);
                // The refusal is seen as a message in the recorded text, and nothing is pasted.
                Assert.Contains("自己的子文件夹", d.All);
                Assert.Empty(AppFixture.Names(f));
            }
        }

        [Fact]
        public void NewFoldersListTheBadName()
        {
            string dir = app.NewDir("nd");
            using (Dialogs d = new Dialogs(true))
            {
                // The lines ask for "a", a nested "b/c", and a 300-character name that cannot be
                // created, which shows up in the reported list.
                new MyIo().CreateDirs(CommClass.GetStrLinesArray("a\r\nb" + Path.DirectorySeparatorChar + "c\r\n" + new string('x', 300), true), dir);
                Assert.Contains(new string('x', 300), d.All);
            }
            Assert.True(Directory.Exists(Path.Combine(dir, "a")));
            Assert.True(Directory.Exists(Path.Combine(dir, "b", "c")));
            // Only a and b exist at the top level, so the long name was not created.
            Assert.Equal(2, Directory.GetDirectories(dir).Length);
        }
    }
}
