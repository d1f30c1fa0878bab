using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XChainTestTool.Tests
{
    /// <summary>
    /// A working folder holding a copy of sample/ (whose settings.xml names the base path "."),
    /// made the current folder, and the main window started in it.
    /// </summary>
    class Harness : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "xchaintest-" + Guid.NewGuid().ToString("N"));
        public FrmTestTool Form;
        private readonly string _previous = Directory.GetCurrentDirectory();

        public Harness(string settingsXml = null)
        {
            string sample = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(sample, "sample")))
            {
                sample = Path.GetDirectoryName(sample.TrimEnd('/'));
            }
            sample = Path.Combine(sample, "sample");
            foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                Write(file.Substring(sample.Length + 1), File.ReadAllText(file));
            }
            if (settingsXml != null)
            {
                Write("settings.xml", settingsXml);
            }
            Directory.SetCurrentDirectory(Folder);
        }

        /// <summary>
        /// Writes a file below the working folder
        /// </summary>
        public string Write(string name, string text)
        {
            string path = Path.Combine(Folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public string Read(string name)
        {
            return File.ReadAllText(Path.Combine(Folder, name));
        }

        public FrmTestTool Start()
        {
            Form = new FrmTestTool();
            Form.Show();
            return Form;
        }

        public T Get<T>(string name) where T : Control
        {
            return Get<T>(Form, name);
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs one of the main window's event handlers, as a click on its button or menu item does
        /// </summary>
        public void Click(string handler)
        {
            typeof(FrmTestTool).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens is handed to answer, then closed if still
        /// open. Returns the titles of the dialogs.
        /// </summary>
        public static List<string> AnswerDialogs(Action<Form> answer, Action action)
        {
            List<string> titles = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    titles.Add(dialog.Text);
                    answer(dialog);
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return titles;
        }

        /// <summary>
        /// Answers a file dialog as a person does: types the name into it and clicks Open
        /// </summary>
        public static Action<Form> TypeFileName(string name)
        {
            return dialog =>
            {
                foreach (ComboBox box in dialog.Controls.OfType<ComboBox>().Where(c => c.DropDownStyle == ComboBoxStyle.DropDown))
                {
                    box.Text = name;
                }
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            };
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Directory.SetCurrentDirectory(_previous);
            Directory.Delete(Folder, true);
        }
    }
}
