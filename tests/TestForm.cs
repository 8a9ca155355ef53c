using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Resource_Management__DRASARIO_;
using Xunit;

// Windows Forms on Mono is not safe for forms on several threads at once
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Resource_Management__DRASARIO_.Tests
{
    // A Form1 working on its own copy of the shipped Excel folder
    internal sealed class TestForm : IDisposable
    {
        public readonly Form1 Form = new Form1();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "drasario-" + Guid.NewGuid().ToString("N"));
        // the settings as they were, put back at the end
        private readonly string config = File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

        /// <summary>
        /// The form's private currentDirectory is set only after Form1 is built, so tests Show the
        /// form once their inputs are written
        /// </summary>
        public TestForm()
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Excel");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                // Keeps subfolders: the shipped path and its separator are cut off
                string copy = Path.Combine(Folder, "Excel", file.Substring(shipped.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            typeof(Form1).GetField("currentDirectory", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, Folder);
        }

        // The titles of the message boxes answered
        public readonly System.Collections.Generic.List<string> Answered = new System.Collections.Generic.List<string>();

        private Timer timer;

        // Answers each message box the form opens, as its user would
        public void Answer(DialogResult answer)
        {
            // A Forms timer ticks on the UI thread, which keeps pumping messages while a modal box
            // is open. It runs until Dispose, so it answers every later box too.
            timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Copied to a list, as closing a dialog changes OpenForms
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Modal).ToList())
                {
                    Answered.Add(dialog.Text);
                    dialog.DialogResult = answer;
                }
            };
            timer.Start();
        }

        public string Excel(string name) => Path.Combine(Folder, "Excel", name);

        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        /// <summary>
        /// Private methods too; exceptions come wrapped in TargetInvocationException
        /// </summary>
        public object Call(string method, params object[] args) =>
            typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(Form, args);

        public void Dispose()
        {
            // The form is disposed before its folder is deleted and the settings are put back
            timer?.Dispose();
            Form.Dispose();
            Directory.Delete(Folder, true);
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, config);
        }

        // The cells of a sheet's used range as text, a row an array
        public static string[][] Read(string path, string sheet)
        {
            using (var book = new XLWorkbook(path))
            {
                IXLRange used = book.Worksheet(sheet).RangeUsed();
                // Null for an empty sheet; each row padded to the used width, blanks as ""
                return used == null ? new string[0][] : used.Rows().Select(r => r.Cells(1, used.ColumnCount()).Select(c => c.GetString()).ToArray()).ToArray();
            }
        }

        // Writes rows into a sheet from row `from` on, null as an empty cell
        public static void Write(string path, string sheet, int from, params string[][] rows)
        {
            using (var book = new XLWorkbook(path))
            {
                for (int r = 0; r < rows.Length; r++)
                {
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        book.Worksheet(sheet).Cell(from + r, c + 1).Value = rows[r][c] == null ? Blank.Value : (XLCellValue)rows[r][c];
                    }
                }
                book.Save();
            }
        }
    }
}
