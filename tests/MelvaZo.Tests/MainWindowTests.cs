/*
 * Drives the main window through a small folder. It lists the rows with their sizes and path,
 * sorts by clicking the name header, and opens a subfolder from a row header. It also checks that
 * a missing folder is refused and that a column's visibility carries from one window to the next.
 * The second window makes the column visible again, because the saved layout is read by the other
 * tests too.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    [Collection("app")]
    public class MainWindowTests
    {
        readonly AppFixture app;
        public MainWindowTests(AppFixture app) { this.app = app; }

        /// <summary>
        /// Reads a grid cell by column name; every cell read here holds a string.
        /// </summary>
        static string Cell(frmMain f, int row, string col)
        {
            return (string)f.exGrid1.Rows[row].Cells[col].Value;
        }

        [Fact]
        public void StartListsFolderSortsAndEntersSubfolder()
        {
            string dir = app.NewDir("list");
            File.WriteAllText(Path.Combine(dir, "a.txt"), "hello");
            File.WriteAllBytes(Path.Combine(dir, "b.bin"), new byte[3000]);
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "c.txt"), "x");
            using (frmMain f = AppFixture.Main())
            using (Dialogs d = new Dialogs(true))
            {
                Assert.True(f.OpenDir(dir));
                Assert.True(f.NameFilter_textBox.TextBox.Width >= 120);
                Assert.Equal(3, f.exGrid1.RowCount);
                // Cells are keyed by name, so the check does not depend on row order: a.txt at 5
                // bytes shows 1 and b.bin at 3000 bytes shows 3 in the size column.
                var sizes = Enumerable.Range(0, 3).ToDictionary(i => Cell(f, i, "Col_OldFileName"), i => Cell(f, i, "Col_FileSize"));
                Assert.Equal("1", sizes["a.txt"]);
                Assert.Equal("3", sizes["b.bin"]);
                Assert.Equal(dir + Path.DirectorySeparatorChar, Cell(f, 0, "Col_Path"));

                int nameCol = f.exGrid1.Columns["Col_OldFileName"].Index;
                var click = new DataGridViewCellMouseEventArgs(nameCol, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The first click puts a.txt first; the second click reverses the order, so sub,
                // last by name, comes to the top.
                AppFixture.Call(f, "exGrid1_ColumnHeaderMouseClick", f.exGrid1, click);
                Assert.Equal("a.txt", Cell(f, 0, "Col_OldFileName"));
                AppFixture.Call(f, "exGrid1_ColumnHeaderMouseClick", f.exGrid1, click);
                Assert.Equal("sub", Cell(f, 0, "Col_OldFileName"));
                // a column MySortClass does not order is not sortable
                AppFixture.Call(f, "exGrid1_ColumnHeaderMouseClick", f.exGrid1, new DataGridViewCellMouseEventArgs(f.exGrid1.Columns["Col_CreationDate"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(SortOrder.None, f.exGrid1.Columns["Col_CreationDate"].HeaderCell.SortGlyphDirection);

                // a double click on the row's header opens it too
                AppFixture.Call(f, "exGrid1_CellDoubleClick", f.exGrid1, new DataGridViewCellEventArgs(-1, 0));
                // Row 0 is sub after the descending sort, so the double click enters it, and the
                // list then holds its one file.
                Assert.Equal(Path.Combine(dir, "sub") + Path.DirectorySeparatorChar, GlobalClass.Main_Current_DirPath);
                Assert.Equal(1, f.exGrid1.RowCount);
                Assert.Equal("c.txt", Cell(f, 0, "Col_OldFileName"));

                // A missing folder makes OpenDir return false and leaves the current list as it
                // was.
                Assert.False(f.OpenDir(Path.Combine(dir, "missing")));
                Assert.Equal("c.txt", Cell(f, 0, "Col_OldFileName"));
                // The hidden state is saved when the window closes and read by the next window;
                // that window sets the column visible again so later tests start with every column
                // shown.
                f.exGrid1.Columns["Col_Id"].Visible = false;
                f.Close();
            }
            using (frmMain f = AppFixture.Main())
            {
                Assert.False(f.exGrid1.Columns["Col_Id"].Visible);
                f.exGrid1.Columns["Col_Id"].Visible = true;
                f.Close();
            }
        }
    }
}
