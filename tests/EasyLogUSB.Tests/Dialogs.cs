using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EasyLogUSB.Tests
{
    /// <summary>
    /// Answers the program's message boxes and its file dialog while a test runs: a WinForms Timer,
    /// which ticks inside the dialog's own loop, finds the open dialog form (Mono's), notes what it
    /// says and clicks the button given. A box with no answer left gets OK, No or Cancel.
    /// </summary>
    static class Dialogs
    {
        public static List<string> Seen = new List<string>();
        private static Queue<string> answers = new Queue<string>();
        private static string fileToChoose;
        private static Timer timer;

        public static void Answer(params string[] buttons)
        {
            Seen.Clear();
            answers = new Queue<string>(buttons);
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 50;
                timer.Tick += Tick;
            }
            timer.Start();
        }

        /// <summary>
        /// The file dialog gets this path, or Cancel when it is null.
        /// </summary>
        public static void ChooseFile(string path)
        {
            fileToChoose = path;
        }

        private static void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (!f.Visible) continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Seen.Add(f.Text + ": " + text.GetValue(f));
                    string answer = answers.Count > 0 ? answers.Dequeue() : null;
                    Click(f, answer, "OK", "No", "Cancel");
                    return;
                }
                if (f.GetType().Name == "DialogForm")
                {
                    Seen.Add(f.Text);
                    if (fileToChoose == null)
                    {
                        Click(f, "Cancel");
                        return;
                    }
                    foreach (Control c in All(f))
                    {
                        ComboBox box = c as ComboBox;
                        if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
                            box.Text = fileToChoose;
                    }
                    Click(f, "Open");
                    return;
                }
            }
        }

        private static void Click(Form f, params string[] names)
        {
            foreach (string name in names)
            {
                if (name == null) continue;
                foreach (Control c in All(f))
                {
                    Button b = c as Button;
                    if (b != null && b.Text.Replace("&", "") == name)
                    {
                        b.PerformClick();
                        return;
                    }
                }
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }
    }
}
