using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelvaZo;
using Xunit;

namespace MelvaZo.Tests
{
    /// <summary>
    /// Starts the program's data the way Program.Main does, from a copy of the shipped data folder.
    /// </summary>
    public class AppFixture
    {
        public readonly string Root;

        public AppFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "melvazo-tests-" + Guid.NewGuid().ToString("N"));
            string data = Path.Combine(Root, "data");
            Directory.CreateDirectory(data);
            string src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            foreach (string f in Directory.GetFiles(src)) File.Copy(f, Path.Combine(data, Path.GetFileName(f)));
            Environment.CurrentDirectory = Root;
            Program.LoadData();
        }

        /// <summary> A new empty folder under the fixture's root. </summary>
        public string NewDir(string name)
        {
            string d = Path.Combine(Root, name + Guid.NewGuid().ToString("N").Substring(0, 6));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary> The main window, shown as the program shows it. </summary>
        public static frmMain Main()
        {
            // a main window closed by an earlier test has stopped index reading, as at the program's end
            GlobalClass.mft_StopYn = false;
            frmMain f = new frmMain();
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary> The values of a grid's column, in row order. </summary>
        public static string[] Col(exGrid g, string col)
        {
            return Enumerable.Range(0, g.RowCount).Select(r => (string)g.Rows[r].Cells[col].Value).ToArray();
        }

        /// <summary> The file names listed in the main window, sorted. </summary>
        public static string[] Names(frmMain f)
        {
            return Col(f.exGrid1, "Col_OldFileName").OrderBy(s => s).ToArray();
        }

        /// <summary> The only row whose column holds the value. </summary>
        public static int Row(exGrid g, string col, string value)
        {
            return Enumerable.Range(0, g.RowCount).Single(r => (string)g.Rows[r].Cells[col].Value == value);
        }

        /// <summary> Selects the main window's rows of those file names, and only them. </summary>
        public static void Select(frmMain f, params string[] names)
        {
            f.exGrid1.ClearSelection();
            foreach (string name in names) f.exGrid1.Rows[Row(f.exGrid1, "Col_OldFileName", name)].Selected = true;
        }

        /// <summary> Calls a form's private handler, as the control's event would. </summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}

namespace MelvaZo.Tests
{
    static class FormExt
    {
        /// <summary> A private control or field of a form. </summary>
        public static T Get<T>(this object form, string name)
        {
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(form);
        }
    }
}
