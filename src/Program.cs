using System;
using System.Windows.Forms;

namespace EasyLogUSB
{
    static class Program
    {
        /// <summary>
        /// The main window holds the main menu and each page that follows it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new outerwin());
        }
    }
}
