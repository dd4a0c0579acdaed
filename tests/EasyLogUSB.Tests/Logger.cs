using System;
using System.IO;
using System.Windows.Forms;

namespace EasyLogUSB.Tests
{
    /// <summary>
    /// A copy of the sample logger behind the stand-in driver, and the started main window.
    /// </summary>
    class Logger : IDisposable
    {
        public string Path;
        public outerwin Window;

        public Logger(bool connected = true)
        {
            Path = System.IO.Path.GetTempFileName();
            File.Copy(Sample, Path, true);
            Environment.SetEnvironmentVariable("EASYLOG_LOGGER", connected ? Path : Path + ".none");
            Window = new outerwin();
            Window.Show();
            Application.DoEvents();
        }

        public static string Sample
        {
            get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logger.bin"); }
        }

        public byte[] Memory
        {
            get { return File.ReadAllBytes(Path); }
        }

        /// <summary>
        /// Set up from the menu, answering Yes to stopping the logger; returns the calibration page.
        /// </summary>
        public calibrateUserTC SetUp()
        {
            Dialogs.Answer("Yes");
            Window.menu.Setup();
            return Page<calibrateUserTC>();
        }

        public T Page<T>() where T : Form
        {
            foreach (Control c in Window.Controls)
            {
                if (c is T && c.Visible) return (T)c;
            }
            return null;
        }

        public void Dispose()
        {
            Window.Dispose();
            File.Delete(Path);
        }
    }
}

namespace EasyLogUSB.Tests
{
    /// <summary>
    /// A new folder, the current one while the test runs, removed afterwards.
    /// </summary>
    class Folder : IDisposable
    {
        public string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
        private string before = Environment.CurrentDirectory;

        public Folder()
        {
            Directory.CreateDirectory(Path);
            Environment.CurrentDirectory = Path;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = before;
            Directory.Delete(Path, true);
        }
    }
}
