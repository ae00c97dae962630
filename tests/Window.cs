using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// One window and one serial line: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SMS_Utility.Tests
{
    /// <summary>
    /// Drives frmMain as a user does: opens it as Program.cs does, runs its handlers as its
    /// controls do, types into the grid and answers the dialogs that open on the way.
    /// </summary>
    sealed class Window : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly frmMain Form = new frmMain();
        /// <summary>The text of every message box answered so far.</summary>
        public readonly List<string> Messages = new List<string>();

        public Window()
        {
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(frmMain).GetField(field, Private | BindingFlags.Public).GetValue(Form);
        }

        public DataGridView Grid { get { return Get<DataGridView>("DataGridView1"); } }

        public string[] Values
        {
            get { return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray(); }
        }

        /// <summary>Selects a tree node by name, as a click on it does.</summary>
        public void Select(string node)
        {
            TreeView tree = Get<TreeView>("tvSysPara");
            tree.SelectedNode = tree.Nodes.Find(node, true)[0];
        }

        /// <summary>Runs a handler as its control does.</summary>
        public void Click(string handler, string fileName = null)
        {
            Answer(() => typeof(frmMain).GetMethod(handler, Private).Invoke(Form, new object[] { Form, EventArgs.Empty }), fileName);
        }

        /// <summary>Types text into the value cell of a row and leaves the cell.</summary>
        public void Type(int row, string text)
        {
            Answer(() =>
            {
                Grid.CurrentCell = Grid.Rows[row].Cells[1];
                Grid.BeginEdit(true);
                Grid.EditingControl.Text = text;
                Grid.EndEdit();
            }, null);
        }

        public void Connect(string port = "/dev/ttyUSB0")
        {
            Get<ToolStripComboBox>("tscbCOM").Text = port;
            Click("tspConnect_Click");
        }

        /// <summary>
        /// Runs the action; each message box it opens is read and answered OK, and the project file
        /// dialog gets fileName and its Open/Save button.
        /// </summary>
        void Answer(Action action, string fileName)
        {
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo text = open.GetType().GetField("msgbox_text", Private);
                    if (text != null && answered.Add(open))
                    {
                        Messages.Add((string)text.GetValue(open));
                        open.DialogResult = DialogResult.OK;
                    }
                }
                FileDialog dialog = Get<FileDialog>("ofdOpenPrj");
                var button = (Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog);
                if (fileName != null && button.Visible)
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = fileName;
                    fileName = null;
                    button.PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
