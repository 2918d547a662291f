/*
 * Tests content search in two ways. First it calls MainFilter directly on a file. Then it runs the
 * main window's find-content command, with Dialogs filling in frmFindContent and pressing OK, and
 * checks which files remain listed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IFilter;
using Xunit;

namespace MelvaZo.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share the AppFixture instance and do not run in parallel with
    /// each other.
    /// </summary>
    [Collection("app")]
    public class ContentSearchTests
    {
        readonly AppFixture app;
        public ContentSearchTests(AppFixture app) { this.app = app; }

        [Fact]
        public void FilterStandInFindsTermsWithAndWithoutCase()
        {
            string dir = app.NewDir("ifl");
            string file = Path.Combine(dir, "a.txt");
            // The 70000-character run puts "tail" far into the file, so the checks for it show
            // that text past that point is still read.
            File.WriteAllText(file, "Hello 世界, a longer text " + new string('x', 70000) + " tail");
            Assert.True(MainFilter.HaveFilterYn(file, new[] { "世界" }, false));
            Assert.False(MainFilter.HaveFilterYn(file, new[] { "missing" }, false));
            Assert.True(MainFilter.HaveFilterYn(file, new[] { "hello" }, true));
            // The third argument turns on case-insensitive matching: "hello" matches "Hello" only
            // when it is true.
            Assert.False(MainFilter.HaveFilterYn(file, new[] { "hello" }, false));
            Assert.True(MainFilter.HaveFilterYn(file, new[] { "Hello", "tail" }, false));
            // Every term must be present, so one missing term makes the result false.
            Assert.False(MainFilter.HaveFilterYn(file, new[] { "Hello", "nope" }, false));
            // A file that does not exist gives false.
            Assert.False(MainFilter.HaveFilterYn(Path.Combine(dir, "none.txt"), new[] { "Hello" }, false));
            Assert.Contains("tail", MainFilter.GetFileText(file));
        }

        [Fact]
        public void SearchFromTheMainWindowKeepsTheFilesFound()
        {
            string dir = app.NewDir("find");
            File.WriteAllText(Path.Combine(dir, "one.txt"), "apple banana");
            File.WriteAllText(Path.Combine(dir, "two.txt"), "apple cherry");
            File.WriteAllText(Path.Combine(dir, "three.log"), "APPLE banana");
            // This file holds "apple" but is about 3 MB. The maximum size of 1 set below keeps it
            // out of every result.
            File.WriteAllText(Path.Combine(dir, "big.txt"), "apple " + new string('z', 3 * 1024 * 1024));
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                // Each call reopens the folder so the grid starts from the full listing. It sets
                // the handler for the find form, runs the menu command and returns the remaining
                // names, sorted.
                Func<string, bool, bool, bool, string[]> find = (text, space, ignoreCase, one) =>
                {
                    f.OpenDir(dir);
                    // Returning false for any other form lets Dialogs drop it from its handled set
                    // and look at it again on the next tick.
                    d.Other = form =>
                    {
                        if (!(form is frmFindContent)) return false;
                        form.Get<TextBox>("Find_textBox").Text = text;
                        form.Get<CheckBox>("SpaceSeparatorCheckBox").Checked = space;
                        form.Get<CheckBox>("IgnoreCaseCheckBox").Checked = ignoreCase;
                        form.Get<CheckBox>("FindOne_checkBox").Checked = one;
                        form.Get<NumericUpDown>("MinSize_numericUpDown").Value = 0;
                        form.Get<NumericUpDown>("MaxSize_numericUpDown").Value = 1;
                        form.Get<Button>("OkButton").PerformClick();
                        return true;
                    };
                    AppFixture.Call(f, "FindContent_ToolStripMenuItem_Click", null, null);
                    return AppFixture.Names(f);
                };
                // This match is case-sensitive, so three.log ("APPLE") is not found, and big.txt
                // is excluded by its size.
                Assert.Equal(new[] { "one.txt", "two.txt" }, find("apple", true, false, false));
                // With the space separator, "apple banana" becomes two terms that must both
                // appear, which leaves only one.txt.
                Assert.Equal(new[] { "one.txt" }, find("apple banana", true, false, false));
                Assert.Equal(new[] { "one.txt", "three.log" }, find("banana", true, true, false));
                // With find-one checked, the search stops after the first match.
                Assert.Single(find("apple", true, false, true));

                d.Other = form =>
                {
                    if (!(form is frmFindContent)) return false;
                    // Blank text is refused: OK leaves the form open and shows a message, which
                    // Dialogs records, so this handler closes the form itself.
                    form.Get<TextBox>("Find_textBox").Text = " ";
                    form.Get<Button>("OkButton").PerformClick();
                    Assert.True(form.Visible);
                    form.Close();
                    return true;
                };
                AppFixture.Call(f, "FindContent_ToolStripMenuItem_Click", null, null);
                Assert.Contains("请输入要查找的文本", d.All);
            }
        }
    }
}
