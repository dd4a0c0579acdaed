// Stand-in for EasyLogGraph.exe, the graph viewer that View starts with a saved file: a window
// titled with the file that it was given, showing that file's text.
using System;
using System.IO;
using System.Windows.Forms;

namespace EasyLogGraph
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form window = new Form();
            window.Width = 640;
            window.Height = 480;
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.Dock = DockStyle.Fill;
            window.Controls.Add(text);
            if (args.Length > 0)
            {
                window.Text = args[0];
                text.Text = File.ReadAllText(args[0]);
            }
            Application.Run(window);
        }
    }
}
