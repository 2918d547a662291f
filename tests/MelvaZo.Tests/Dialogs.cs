using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MelvaZo.Tests
{
    /// <summary>
    /// Answers the program's modal dialogs as a user would while a test runs: the yes/no question
    /// (frmDialog_YesNo) with Answer, the error list and message boxes by closing them; what they
    /// said is kept in Seen.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        public bool Answer;
        public bool AllYn;
        /// <summary> Files typed into the next open-file dialog (null: cancel it). </summary>
        public string[] OpenFiles;
        /// <summary> Extra handling of other forms (e.g. fill in and press OK). </summary>
        public Func<Form, bool> Other;
        /// <summary> A question or error list was shown off the thread that made this helper (the UI thread). </summary>
        public bool OffUiThread;
        readonly System.Threading.Thread ui = System.Threading.Thread.CurrentThread;
        readonly System.Threading.Timer timer;
        readonly HashSet<Form> handled = new HashSet<Form>();

        public Dialogs(bool answer)
        {
            Answer = answer;
            timer = new System.Threading.Timer(_ => Tick(), null, 100, 100);
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        void Tick()
        {
            Form[] forms;
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); } catch (Exception) { return; }
            foreach (Form f in forms)
            {
                lock (handled) { if (!f.Visible || handled.Contains(f)) continue; }
                Action act = null;
                if (f is frmDialog_YesNo)
                {
                    act = () =>
                    {
                        lock (Seen) Seen.Add(((frmDialog_YesNo)f).Caption);
                        OffUiThread |= System.Threading.Thread.CurrentThread != ui;
                        if (AllYn) Field<CheckBox>(f, "All_CheckBox").Checked = true;
                        Field<Button>(f, Answer ? "ok_button" : "no_button").PerformClick();
                    };
                }
                else if (f is errListForm || f.GetType().Name.Contains("MessageBox"))
                {
                    act = () =>
                    {
                        // Mono's message box draws its text, kept in a field of the form
                        var texts0 = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f));
                        lock (Seen) Seen.Add(f.Text + " " + string.Join(" ", texts0.Concat(f.Controls.Cast<Control>().Select(c => c.Text))));
                        string[] texts = Answer ? new[] { "Yes", "OK" } : new[] { "No", "Cancel" };
                        Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => texts.Contains(b.Text.Replace("&", "")));
                        if (yes != null) yes.PerformClick(); else f.Close();
                    };
                }
                else if (f.GetType().FullName.Contains("CommonDialog"))
                {
                    act = () =>
                    {
                        ComboBox name = f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        if (OpenFiles == null) { f.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick(); return; }
                        name.Text = OpenFiles.Length == 1 ? OpenFiles[0] : string.Join(" ", OpenFiles.Select(x => "\"" + x + "\""));
                        f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                    };
                }
                else if (Other != null)
                {
                    Form g = f;
                    act = () => { if (!Other(g)) lock (handled) handled.Remove(g); };
                }
                if (act == null) continue;
                lock (handled) handled.Add(f);
                try { f.BeginInvoke(act); } catch (Exception) { }
            }
        }

        public string All { get { lock (Seen) return string.Join("\n", Seen); } }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
