/*
 * Builds a small NTFS image and checks the program's NTFS code against it. The MFT reader must
 * report the right records, parents, sizes, times and hard links, and the stream reader must list
 * alternate data streams and read and save their raw bytes. The main window's index-backed
 * listing, stream window, rename, delete and trash are checked on the same volume. TagTests,
 * further down, sets, shows, filters and removes tags on files of its own volume. Each class that
 * takes NtfsVolume as a class fixture gets one volume for all its tests, made before the first and
 * removed after the last.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    /// <summary>
    /// An NTFS volume made by stubs/ntfs/mount-volume.sh (mkntfs and ntfs-3g), holding files, two
    /// folders, a hard link and two alternate data streams.
    /// </summary>
    public class NtfsVolume : IDisposable
    {
        /// <summary>
        /// Mount is the folder the volume is mounted on, and Image is the image file behind it;
        /// both live in the temp folder.
        /// </summary>
        public readonly string Mount, Image;

        /// <summary>
        /// Runs a command through bash -c, escaping its double quotes so it stays one argument.
        /// Standard output and error are read to the end before waiting, and a non-zero exit throws
        /// with both, so a failed setup step stops the fixture.
        /// </summary>
        public static string Run(string cmd)
        {
            var p = Process.Start(new ProcessStartInfo("bash", "-c \"" + cmd.Replace("\"", "\\\"") + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception(cmd + ": " + output);
            return output;
        }

        public NtfsVolume()
        {
            // Eight hex digits of a new GUID make the image and mount paths unique to this
            // instance, so two fixtures never share a volume.
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            Image = Path.Combine(Path.GetTempPath(), "melvazo-vol-" + id + ".img");
            Mount = Path.Combine(Path.GetTempPath(), "melvazo-ntfs-" + id);
            // The script is found five folders above the base directory of the test binaries.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/ntfs/mount-volume.sh"));
            // Makes a 16M volume, then a.txt of 5 bytes, d1/big.bin of 100000 random bytes,
            // d2/link.txt as a hard link to a.txt, the Zone.Identifier and note streams on a.txt,
            // and a 3000-byte secret stream on big.bin. Every step is joined by &&, so the first
            // failure ends the command and Run throws.
            Run("bash '" + script + "' '" + Image + "' '" + Mount + "' 16M && cd '" + Mount + "' && mkdir d1 d2 && printf hello > a.txt" +
                " && head -c 100000 /dev/urandom > d1/big.bin && ln a.txt d2/link.txt && printf '[ZoneTransfer]' > 'a.txt:Zone.Identifier'" +
                " && printf small > 'a.txt:note' && head -c 3000 /dev/urandom > 'd1/big.bin:secret'");
            // ntfs-3g writes its records out for sure when unmounted; mount it again to read them
            Run("umount '" + Mount + "' && ntfs-3g -o streams_interface=windows '" + Image + "' '" + Mount + "'");
        }

        /// <summary>
        /// Joins Mount with the given parts; for example, P("d1", "big.bin") gives the path of
        /// big.bin on the volume.
        /// </summary>
        public string P(params string[] parts) { return Path.Combine(new[] { Mount }.Concat(parts).ToArray()); }

        public void Dispose()
        {
            // Unmounts before removing the image; any error is swallowed so cleanup cannot fail a
            // test run.
            try { Run("umount '" + Mount + "'; rm -f '" + Image + "'"); } catch (Exception) { }
        }
    }

    [Collection("app")]
    public class NtfsTests : IClassFixture<NtfsVolume>
    {
        readonly AppFixture app;
        readonly NtfsVolume vol;
        /// <summary>
        /// AppFixture comes from the app collection and NtfsVolume from the class fixture, so every
        /// test in this class reads the same volume.
        /// </summary>
        public NtfsTests(AppFixture app, NtfsVolume vol) { this.app = app; this.vol = vol; }

        /// <summary>
        /// Returns the id GetFileInformation reports for a path, the value the MFT reader's records
        /// must match.
        /// </summary>
        static int Inode(string path)
        {
            MyFileInfoClass f = new MyFileInfoClass();
            Win32.GetFileInformation(path, ref f);
            return f.id;
        }

        [Fact]
        public void ReaderFindsRecordsNamesParentsSizesTimesAndHardLinks()
        {
            // mft_StopYn is static and shared, so it is cleared before each read to start from a
            // known state.
            GlobalClass.mft_StopYn = false;
            MftDataRead mdr = new MftDataRead();
            var files = mdr.ReadAllFiles(new DriveInfo(vol.Mount));
            var a = files.Single(f => f.FileName == "a.txt");
            // link.txt is a second name for a.txt, so it has its own entry but shares a.txt's id,
            // with d2 as its parent.
            var link = files.Single(f => f.FileName == "link.txt");
            var d1 = files.Single(f => f.FileName == "d1");
            var big = files.Single(f => f.FileName == "big.bin");
            Assert.Equal(Inode(vol.P("a.txt")), a.id);
            // Record 5 is the NTFS root folder, where a.txt was made.
            Assert.Equal(5, a.ParentId);
            Assert.Equal(a.id, link.id);
            Assert.Equal(Inode(vol.P("d2")), link.ParentId);
            // a.txt, which has two names, is in HardLinkIds; big.bin, which has one, is not.
            Assert.Contains(a.id, mdr.HardLinkIds);
            Assert.DoesNotContain(big.id, mdr.HardLinkIds);
            Assert.True(d1.DirYn);
            Assert.Equal(d1.id, big.ParentId);
            Assert.Equal(100000, big.FileSize);
            Assert.Equal(5, a.FileSize);
            // Write times must agree within 2 seconds, and the creation time must fall within 10
            // minutes of now, because the volume was made when the fixture started.
            Assert.True(Math.Abs((File.GetLastWriteTime(vol.P("d1", "big.bin")) - big.FileWriteTime).TotalSeconds) < 2);
            Assert.True(Math.Abs((DateTime.Now - big.FileCreationTime).TotalMinutes) < 10);
        }

        [Fact]
        public void ReaderListsResidentAndNonResidentStreamsAndReadsThem()
        {
            GlobalClass.mft_StopYn = false;
            MftDataRead mdr = new MftDataRead();
            // A comma-separated list of stream names to leave out, so a.txt keeps only note and
            // not Zone.Identifier.
            mdr.AdsNotName = "Zone.Identifier,encryptable";
            var ads = mdr.ReadAdsFiles(new DriveInfo(vol.Mount));
            // ads is keyed by file id; Assert.Single fails if the file shows any number of streams
            // other than one.
            var note = Assert.Single(ads[Inode(vol.P("a.txt"))]);
            Assert.Equal("note", note.Name);
            // The five-byte note arrives with its bytes in Data, while the 3000-byte secret stream
            // comes with a non-empty dsoLst that is read from the disk below.
            Assert.Equal("small", Encoding.ASCII.GetString(note.Data));
            var secret = Assert.Single(ads[Inode(vol.P("d1", "big.bin"))]);
            Assert.Equal(3000, secret.Size);
            Assert.NotEmpty(secret.dsoLst);
            // OpenDisk must succeed before ByteDataToMemory or SaveDataToFile read the stream.
            // Both results are compared with the bytes ntfs-3g gives for the file:stream name,
            // which the fixture's streams_interface=windows mount allows.
            Assert.True(mdr.OpenDisk(new DriveInfo(vol.Mount)));
            Assert.Equal(File.ReadAllBytes(vol.P("d1", "big.bin:secret")), mdr.ByteDataToMemory(secret.dsoLst, (int)secret.Size).ToArray());
            string saved = Path.Combine(app.NewDir("ads"), "secret.bin");
            Assert.True(mdr.SaveDataToFile(secret.dsoLst, (int)secret.Size, saved));
            Assert.Equal(File.ReadAllBytes(vol.P("d1", "big.bin:secret")), File.ReadAllBytes(saved));
            // OpenDisk returns false for app.Root, a folder outside the volume.
            Assert.False(new MftDataRead().OpenDisk(new DriveInfo(app.Root)));
        }

        [Fact]
        public void MainWindowShowsMftIdsAndSubFolders()
        {
            using (frmMain f = AppFixture.Main())
            {
                // Waits up to 200 rounds of 50 ms, about 10 seconds, for the window's index to be
                // filled, letting the window handle its pending messages each round. It fails if
                // the index is still not ready.
                Action waitIndex = () =>
                {
                    for (int i = 0; i < 200 && !GlobalClass.Main_Mft.MftFiles.FillDataYn; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    Application.DoEvents();
                    Assert.True(GlobalClass.Main_Mft.MftFiles.FillDataYn);
                };
                f.OpenDir(vol.Mount);
                waitIndex();
                int row = AppFixture.Row(f.exGrid1, "Col_OldFileName", "a.txt");
                // Col_Id shows the id as eight upper-case hex digits; an id of 0x1F would read
                // 0000001F.
                Assert.Equal(string.Format("{0:X8}", Inode(vol.P("a.txt"))), f.exGrid1.Rows[row].Cells["Col_Id"].Value);

                // the stream window: a new scan that finds no stream leaves nothing to save
                using (frmAdsFiles w = new frmAdsFiles())
                {
                    w.Show();
                    AppFixture.Call(w, "ScanAdsFile");
                    exGrid files = w.Get<exGrid>("exGrid_FIles"), streams = w.Get<exGrid>("exGrid_Ads");
                    // Selecting big.bin's row and then its secret stream enables the save button.
                    files.CurrentCell = files[0, AppFixture.Row(files, "Col_FileName", "big.bin")];
                    streams.CurrentCell = streams[0, AppFixture.Row(streams, "Col_AdsName", "secret")];
                    ToolStripButton save = w.Get<ToolStripButton>("Save_toolStripButton");
                    Assert.True(save.Enabled);
                    // A second reader with an empty leave-out list gathers every stream name on
                    // the volume. With all of them in the window's leave-out box, the rescan finds
                    // no file with a stream, so the file grid empties and save turns off.
                    var all = new MftDataRead { AdsNotName = "" }.ReadAdsFiles(new DriveInfo(vol.Mount)).Values.SelectMany(l => l).Select(a => a.Name);
                    w.Get<ToolStripTextBox>("NoNamesText_toolStripTextBox").Text = string.Join(",", all);
                    AppFixture.Call(w, "ScanAdsFile");
                    Assert.Equal(0, files.RowCount);
                    Assert.False(save.Enabled);
                }

                // With subfolders shown, Col_Path gives each row's own folder ending in a
                // separator: big.bin under d1, link.txt under d2, and d1 under the mount.
                f.ShowChild_checkBox.Checked = true;
                var rows = Enumerable.Range(0, f.exGrid1.RowCount).ToDictionary(r => (string)f.exGrid1.Rows[r].Cells["Col_OldFileName"].Value, r => (string)f.exGrid1.Rows[r].Cells["Col_Path"].Value);
                Assert.Equal(vol.P("d1") + Path.DirectorySeparatorChar, rows["big.bin"]);
                Assert.Equal(vol.P("d2") + Path.DirectorySeparatorChar, rows["link.txt"]);
                Assert.Equal(vol.Mount + Path.DirectorySeparatorChar, rows["d1"]);

                // 刷新 reads the index again; the program's own rename and delete show at once
                File.WriteAllText(vol.P("d1", "new.txt"), "n");
                AppFixture.Call(f, "Refresh_toolStripButton_Click", null, null);
                waitIndex();
                exGrid g = f.exGrid1;
                f.KeepHistory_checkBox.Checked = false;
                // The new name goes into the row's Col_NewFileName cell, and the rename handler
                // applies it, so the grid has renamed.txt to select for the delete that follows.
                g.Rows[AppFixture.Row(g, "Col_OldFileName", "new.txt")].Cells["Col_NewFileName"].Value = "renamed.txt";
                AppFixture.Call(f, "Rename_ToolStripMenuItem_Click", null, null);
                AppFixture.Select(f, "renamed.txt");
                // renamed.txt leaves the list at once, with no refresh in between.
                using (Dialogs d = new Dialogs(true)) AppFixture.Call(f, "DeleteFiles", false);
                Assert.DoesNotContain("renamed.txt", AppFixture.Names(f));
                f.ShowChild_checkBox.Checked = false;

                // a folder goes to the trash on another file system, whole
                Directory.CreateDirectory(vol.P("killme", "inner"));
                File.WriteAllText(vol.P("killme", "inner", "k.txt"), "k");
                AppFixture.Call(f, "Refresh_toolStripButton_Click", null, null);
                waitIndex();
                // XDG_DATA_HOME points the trash at a fresh folder, so the Trash/files and
                // Trash/info layout of the freedesktop trash can be checked there. The variable is
                // cleared after the delete, so later code uses the default.
                string home = app.NewDir("ntfstrash");
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
                AppFixture.Select(f, "killme");
                using (Dialogs d = new Dialogs(true)) AppFixture.Call(f, "DeleteFiles", true);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
                Assert.False(Directory.Exists(vol.P("killme")));
                Assert.DoesNotContain("killme", AppFixture.Names(f));
                // The folder arrives in the trash with its inner folder and file, and
                // killme.trashinfo records it.
                Assert.Equal("k", File.ReadAllText(Path.Combine(home, "Trash", "files", "killme", "inner", "k.txt")));
                Assert.True(File.Exists(Path.Combine(home, "Trash", "info", "killme.trashinfo")));
            }
        }
    }
}

namespace MelvaZo.Tests
{
    /// <summary>
    /// TagTests gets its own NtfsVolume, separate from the one NtfsTests uses, because xUnit makes
    /// one class fixture per test class.
    /// </summary>
    [Collection("app")]
    public class TagTests : IClassFixture<NtfsVolume>
    {
        readonly NtfsVolume vol;
        public TagTests(NtfsVolume vol) { this.vol = vol; }

        /// <summary> Runs frmTag from the main window's menu with the given steps. </summary>
        static void InTagWindow(frmMain f, Dialogs d, Action<frmTag> steps)
        {
            // The steps run only while frmTag is open, and returning true marks the form as
            // handled; any other form is left to Dialogs.
            d.Other = form =>
            {
                frmTag t = form as frmTag;
                if (t == null) return false;
                steps(t);
                t.Close();
                return true;
            };
            AppFixture.Call(f, "Tag_ToolStripMenuItem_Click", null, null);
        }

        [Fact]
        public void TagsAreEditedSetShownFilteredAndKept()
        {
            // b.txt joins a.txt at the volume's root, so two files can be tagged at once.
            File.WriteAllText(vol.P("b.txt"), "b");
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                f.OpenDir(vol.Mount);
                InTagWindow(f, d, t =>
                {
                    TreeView tree = t.Get<TreeView>("TagTreeView");
                    exGrid g = t.Get<exGrid>("exGrid_Tag");
                    // Under the first tree node, Add(2) makes two rows named 工作 and 闲置; under that
                    // node's first child, Add(1) makes 项目; SaveData then stores them.
                    tree.SelectedNode = tree.Nodes[0];
                    AppFixture.Call(t, "Add", 2);
                    g.Rows[0].Cells[0].Value = "工作";
                    g.Rows[1].Cells[0].Value = "闲置";
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    AppFixture.Call(t, "Add", 1);
                    g.Rows[0].Cells[0].Value = "项目";
                    AppFixture.Call(t, "SaveData");
                });
                Assert.Equal(new[] { "工作", "闲置", "项目" }, GlobalClass.MainTagNameDicts.Values.OrderBy(v => v).ToArray());
                // The short key of 工作 is the id used below to set, filter and clear the tag.
                short work = GlobalClass.MainTagNameDicts.Single(kv => kv.Value == "工作").Key;

                AppFixture.Select(f, "a.txt", "b.txt");
                // Tags a.txt and b.txt with 工作, and the grid then shows the tag's name in Col_Tag.
                AppFixture.Call(f, "SetSelectedTag", work, true);
                Assert.Equal("工作", f.exGrid1.Rows[AppFixture.Row(f.exGrid1, "Col_OldFileName", "b.txt")].Cells["Col_Tag"].Value);

                // Reloads the file tags from the binary file before filtering. With 工作 in
                // TagFilterLst only a.txt and b.txt remain, and the folders d1 and d2 drop out
                // too.
                GlobalClass.MainXml.GetFileTagDataFromBinaryFile();
                f.TagFilterLst.Add(work);
                f.RefreshList();
                Assert.Equal(2, f.exGrid1.RowCount);
                Assert.Equal("工作", f.exGrid1.Rows[0].Cells["Col_Tag"].Value);
                // Clearing TagFilterLst and refreshing brings the full list back for the later
                // steps.
                f.TagFilterLst.Clear();
                f.RefreshList();

                InTagWindow(f, d, t =>
                {
                    TreeView tree = t.Get<TreeView>("TagTreeView");
                    exGrid g = t.Get<exGrid>("exGrid_Tag");
                    // Selects 工作 and 闲置 on the first node and deletes them. 工作 is still on two
                    // files, so the window shows the 被 2 个文件引用 message and keeps it, while 闲置
                    // goes.
                    tree.SelectedNode = tree.Nodes[0];
                    g.ClearSelection();
                    g.Rows[0].Selected = true;
                    g.Rows[1].Selected = true;
                    AppFixture.Call(t, "Delete");
                    AppFixture.Call(t, "SaveData");
                });
                Assert.Contains("被 2 个文件引用", d.All);
                Assert.Contains("工作", GlobalClass.MainTagNameDicts.Values);
                Assert.DoesNotContain("闲置", GlobalClass.MainTagNameDicts.Values);

                AppFixture.Select(f, "a.txt", "b.txt");
                // Removing 工作 from both files empties Col_Tag. Once the tags are reloaded,
                // MainTagMftIdDicts is empty because no file holds a tag any longer.
                AppFixture.Call(f, "SetSelectedTag", work, false);
                Assert.Equal("", f.exGrid1.Rows[AppFixture.Row(f.exGrid1, "Col_OldFileName", "a.txt")].Cells["Col_Tag"].Value);
                GlobalClass.MainXml.GetFileTagDataFromBinaryFile();
                Assert.Empty(GlobalClass.MainTagMftIdDicts);
            }
        }
    }
}
