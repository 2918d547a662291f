/*
 * Checks the main window's list filters against a small folder built for each test: the extension
 * box, the name filter under each logic choice, the file type list, the advanced size and date
 * dialog, and the FilterYn rule for access dates, hard links and tags. It also checks that
 * favourites and style colours survive a reload of the settings. Each test opens its own frmMain
 * and handles pop-up forms through Dialogs.Other, a callback that answers one form type and
 * returns false for the rest. The static GlobalClass state is shared by every test in the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    /// <summary>
    /// The app collection shares one AppFixture and runs its tests one after another, which matters
    /// because they all read and write the static GlobalClass state.
    /// </summary>
    [Collection("app")]
    public class FilterTests
    {
        readonly AppFixture app;
        public FilterTests(AppFixture app) { this.app = app; }

        /// <summary>
        /// Builds a fresh folder with three files that differ in size and date, plus one subfolder:
        /// report.txt is 1 byte, photo.jpg is 5000 bytes, and big.txt is 50000 bytes dated 1 May
        /// 2020, so each filter below can single one of them out.
        /// </summary>
        string MakeDir()
        {
            string dir = app.NewDir("flt");
            File.WriteAllText(Path.Combine(dir, "report.txt"), "r");
            File.WriteAllBytes(Path.Combine(dir, "photo.jpg"), new byte[5000]);
            File.WriteAllBytes(Path.Combine(dir, "big.txt"), new byte[50000]);
            File.SetLastWriteTime(Path.Combine(dir, "big.txt"), new DateTime(2020, 5, 1));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            return dir;
        }

        [Fact]
        public void ExtensionNameAndTypeFiltersShowMatchingRows()
        {
            string dir = MakeDir();
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                f.OpenDir(dir);
                // Only photo.jpg has the extension; sub stays because the filters in this test
                // narrow files, as every expected list that keeps sub shows.
                f.Ext_comboBox.Text = "jpg";
                f.RefreshList();
                Assert.Equal(new[] { "photo.jpg", "sub" }, AppFixture.Names(f));
                // Puts the extension box back on its 所有 entry, so the name filter below is checked
                // on its own.
                f.Ext_comboBox.Text = "所有";

                // Each case pairs a logic index with a pattern that only one file meets: part of a
                // name, a whole name, a name's start, a name's end, and a regular expression that
                // fits big.txt alone.
                var cases = new[] { Tuple.Create(0, "port"), Tuple.Create(1, "report.txt"), Tuple.Create(2, "rep"), Tuple.Create(3, ".jpg"), Tuple.Create(4, "^b.g\\.txt$") };
                string[] expected = { "report.txt", "report.txt", "report.txt", "photo.jpg", "big.txt" };
                for (int i = 0; i < cases.Length; i++)
                {
                    f.Logic_comboBox.SelectedIndex = cases[i].Item1;
                    f.NameFilter_textBox.Text = cases[i].Item2;
                    f.RefreshList();
                    Assert.Equal(new[] { expected[i], "sub" }, AppFixture.Names(f));
                }
                f.Logic_comboBox.SelectedIndex = 0;
                // Under index 0, *.txt acts as a wildcard and keeps both text files.
                f.NameFilter_textBox.Text = "*.txt";
                f.RefreshList();
                Assert.Equal(new[] { "big.txt", "report.txt", "sub" }, AppFixture.Names(f));
                // "([" is not a valid regular expression, so the window shows the 过滤条件不正确 message
                // and keeps the previous list rather than emptying it or dropping the filter,
                // which would also bring back photo.jpg.
                f.Logic_comboBox.SelectedIndex = 4;
                f.NameFilter_textBox.Text = "([";
                f.RefreshList();
                Assert.Contains("过滤条件不正确", d.All);
                Assert.Equal(new[] { "big.txt", "report.txt", "sub" }, AppFixture.Names(f));
                // a wildcard's other characters stand for themselves
                File.WriteAllText(Path.Combine(dir, "a(1)+.txt"), "p");
                // a1.txt would match if "(1)+" were read as regular-expression syntax, so its
                // absence shows the characters are matched literally.
                File.WriteAllText(Path.Combine(dir, "a1.txt"), "p");
                f.NameFilter_textBox.Text = "a(1)+*";
                f.RefreshList();
                Assert.Equal(new[] { "a(1)+.txt", "sub" }, AppFixture.Names(f));
                File.Delete(Path.Combine(dir, "a(1)+.txt"));
                File.Delete(Path.Combine(dir, "a1.txt"));
                // Clears the name filter and logic, so the file type check starts from an
                // unfiltered list.
                f.NameFilter_textBox.Text = "";
                f.Logic_comboBox.SelectedIndex = 0;

                // Finds the 图片 entry by its Name rather than a fixed index. No RefreshList call
                // follows, so setting SelectedIndex must refresh the list by itself.
                f.FileType_comboBox.SelectedIndex = f.FileType_comboBox.Items.Cast<xmlData.NameValueClass>().ToList().FindIndex(t => t.Name == "图片");
                Assert.Equal(new[] { "photo.jpg", "sub" }, AppFixture.Names(f));
                f.FileType_comboBox.SelectedIndex = 0;
            }
        }

        [Fact]
        public void AdvancedFilterNarrowsBySizeAndDateAndInvertedRangeIsOff()
        {
            string dir = MakeDir();
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                f.OpenDir(dir);
                int min = 1, max = 10;
                // The handler reads min and max when it runs, not when it is made, so changing
                // them later changes what the next dialog gets.
                d.Other = form =>
                {
                    if (!(form is frmAdvFilter)) return false;
                    form.Get<CheckBox>("FileSize_checkBox").Checked = true;
                    form.Get<ComboBox>("UnitMin_comboBox").SelectedIndex = 1;
                    form.Get<ComboBox>("UnitMax_comboBox").SelectedIndex = 1;
                    // With unit index 1 on both ends, the range 1 to 10 keeps photo.jpg at 5000
                    // bytes and drops report.txt at 1 byte and big.txt at 50000 bytes.
                    form.Get<NumericUpDown>("MinSize_numericUpDown").Value = min;
                    form.Get<NumericUpDown>("MaxSize_numericUpDown").Value = max;
                    form.Get<Button>("OkButton").PerformClick();
                    return true;
                };
                AppFixture.Call(f, "AdvFilter_ToolStripMenuItem_Click", null, null);
                Assert.Equal(new[] { "photo.jpg", "sub" }, AppFixture.Names(f));
                // A minimum above the maximum turns the size rule off, so the three files and sub
                // all come back as four rows.
                min = 20; max = 10;
                AppFixture.Call(f, "AdvFilter_ToolStripMenuItem_Click", null, null);
                Assert.Equal(4, f.exGrid1.RowCount);

                // Only big.txt carries a 2020 write time (1 May); the other files carry the time
                // MakeDir wrote them.
                d.Other = form =>
                {
                    if (!(form is frmAdvFilter)) return false;
                    form.Get<CheckBox>("ModiDate_checkBox").Checked = true;
                    form.Get<DateTimePicker>("MInModi_dateTimePicker").Value = new DateTime(2020, 1, 1);
                    form.Get<DateTimePicker>("MaxModi_dateTimePicker").Value = new DateTime(2020, 12, 31);
                    form.Get<Button>("OkButton").PerformClick();
                    return true;
                };
                AppFixture.Call(f, "AdvFilter_ToolStripMenuItem_Click", null, null);
                Assert.Equal(new[] { "big.txt", "sub" }, AppFixture.Names(f));
            }
        }

        [Fact]
        public void FilterRulesForAccessDateHardLinksAndTags()
        {
            string dir = MakeDir();
            string file = Path.Combine(dir, "report.txt");
            // The access time is set after the file is written, so the range checks below see 3
            // March 2019.
            File.SetLastAccessTime(file, new DateTime(2019, 3, 3));
            MyFileInfoClass fi = new MyFileInfoClass();
            Win32.GetFileInformation(file, ref fi);
            fi.FileName = file;
            FilterDataStruct flt = new FilterDataStruct { AccessDateFilterYn = true, AccessDate_Min = new DateTime(2019, 1, 1), AccessDate_Max = new DateTime(2019, 12, 31) };
            // 3 March 2019 falls inside the 2019 range, so the rule passes; moved to 2021, the
            // same date fails.
            Assert.True(MyIo.FilterYn(flt, fi, null, null));
            flt.AccessDate_Min = new DateTime(2021, 1, 1); flt.AccessDate_Max = new DateTime(2021, 12, 31);
            Assert.False(MyIo.FilterYn(flt, fi, null, null));

            // A fresh FilterDataStruct turns on the hard link rule alone; with null as the third
            // argument, report.txt does not pass it.
            flt = new FilterDataStruct { OnlyHardLinkYn = true };
            Assert.False(MyIo.FilterYn(flt, fi, null, null));

            // With the tag rule on and no tag list, the file passes; asked for tag 1, report.txt
            // fails.
            flt = new FilterDataStruct { tagFilterYn = true };
            Assert.True(MyIo.FilterYn(flt, fi, null, null));
            Assert.False(MyIo.FilterYn(flt, fi, null, new List<short> { 1 }));
        }

        [Fact]
        public void FavouritesAreKeptAcrossARestart()
        {
            string a = app.NewDir("favA"), b = app.NewDir("favB");
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                // Favourites stored by earlier tests stay in the shared list, so positions below
                // are counted from this starting count.
                int count = GlobalClass.FavoritesLst.Count;
                string name = "A";
                // The handler names each new favourite from the name variable, so changing name
                // before a call sets what the next add or edit saves.
                d.Other = form =>
                {
                    if (!(form is frmAddFavorites)) return false;
                    form.Get<TextBox>("Name_TextBox").Text = name;
                    form.Get<Button>("OK_button").PerformClick();
                    return true;
                };
                f.OpenDir(a);
                AppFixture.Call(f, "AddFavorites_ToolStripMenuItem_Click", null, null);
                // Adding the same folder a second time shows the 已经存在此路径 message and adds nothing,
                // so once B is added the list has grown by exactly two.
                AppFixture.Call(f, "AddFavorites_ToolStripMenuItem_Click", null, null);
                Assert.Contains("已经存在此路径", d.All);
                name = "B";
                f.OpenDir(b);
                AppFixture.Call(f, "AddFavorites_ToolStripMenuItem_Click", null, null);
                Assert.Equal(count + 2, GlobalClass.FavoritesLst.Count);

                f.OpenDir(app.Root);
                // Position count holds A, so opening it moves the window to folder a, stored with
                // a trailing separator.
                AppFixture.Call(f, "OpenFavorite", count);
                Assert.Equal(a + Path.DirectorySeparatorChar, GlobalClass.Main_Current_DirPath);
                name = "B2";
                // The edit goes through the same frmAddFavorites handler, so B becomes B2; moving
                // it by -1 then puts it ahead of A.
                AppFixture.Call(f, "EditFavorite", count + 1);
                AppFixture.Call(f, "MoveFavorite", count + 1, -1);
                // After the reload only what was written out remains: B2 at count and A at count +
                // 1.
                Restart();
                Assert.Equal("B2", GlobalClass.FavoritesLst[count].Name);
                Assert.Equal(a + Path.DirectorySeparatorChar, GlobalClass.FavoritesLst[count + 1].Path);
                // Deleting position count removes B2, so after another reload one favourite from
                // this test is left.
                AppFixture.Call(f, "DeleteFavorite", count);
                Restart();
                Assert.Equal(count + 1, GlobalClass.FavoritesLst.Count);
                Assert.DoesNotContain(GlobalClass.FavoritesLst, n => n.Name == "B2");
            }
        }

        /// <summary> Reads the settings again, as the next start of the program does. </summary>
        static void Restart()
        {
            // Replacing MainXml drops what the old object held in memory, so values read
            // afterwards come from the saved settings, and FillPathFavoritesData rebuilds
            // FavoritesLst from them.
            GlobalClass.MainXml = new xmlData();
            GlobalClass.MainXml.Init();
            GlobalClass.MainXml.FillPathFavoritesData();
        }

        [Fact]
        public void StyleColoursRowsAndFontIsKept()
        {
            string dir = MakeDir();
            // The colour rules are saved before the window opens: jpg files in red, and the 40 to
            // 100 size band in blue, which big.txt meets according to the check below.
            GlobalClass.MainXml.StyleExtColor_Save(new List<xmlData.ExtColor> { new xmlData.ExtColor("jpg", Color.Red.ToArgb()) });
            GlobalClass.MainXml.StyleSizeColor_Save(new List<xmlData.FileSizeColor> { new xmlData.FileSizeColor(40, 100, Color.Blue.ToArgb()) });
            using (frmMain f = AppFixture.Main())
            {
                // Loads the saved colour rules into the window before the folder is listed and
                // formatted.
                AppFixture.Call(f, "LoadStyleColors");
                f.OpenDir(dir);
                // Runs the grid's CellFormatting handler by hand on a blank style for the named
                // row and returns the fore colour it sets. report.txt meets neither rule, so its
                // colour stays empty.
                Func<string, Color> color = n =>
                {
                    int r = AppFixture.Row(f.exGrid1, "Col_OldFileName", n);
                    var e = new DataGridViewCellFormattingEventArgs(0, r, n, typeof(string), new DataGridViewCellStyle());
                    AppFixture.Call(f, "exGrid1_CellFormatting", f.exGrid1, e);
                    return e.CellStyle.ForeColor;
                };
                Assert.Equal(Color.Red.ToArgb(), color("photo.jpg").ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), color("big.txt").ToArgb());
                Assert.True(color("report.txt").IsEmpty);

                // The 13-point font is saved; after Restart a brand new exGrid picks it up through
                // SetGridStyle, which shows the setting outlives the window.
                f.exGrid1.DefaultCellStyle.Font = new Font(FontFamily.GenericSerif, 13f);
                GlobalClass.MainXml.SaveGridStyle(f.exGrid1);
            }
            Restart();
            exGrid g = new exGrid();
            g.SetGridStyle();
            Assert.Equal(13f, g.DefaultCellStyle.Font.Size);
        }
    }
}
