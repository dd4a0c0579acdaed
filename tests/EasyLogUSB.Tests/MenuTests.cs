/*
 * Drives the main menu's Stop, View and gfx1 actions against a logger file. The tests answer the
 * dialogs through Dialogs, then check what the dialogs said, the bytes left in the logger's memory
 * and which page is shown. The View test places a viewer executable beside the program and finds
 * the process it starts by scanning /proc, which ties that test to Linux. The gfx1 test runs with
 * no logger connected, inside a fresh current folder, and saves and reloads a setup file there.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EasyLogUSB.Tests
{
    public class MenuTests
    {
        [Fact]
        public void StopAnsweredYesStopsTheLoggerAndShowsItsReadings()
        {
            using (Logger l = new Logger())
            {
                // Answers are used in order: Yes to the confirmation, then OK to the report that
                // follows it.
                Dialogs.Answer("Yes", "OK");
                l.Window.menu.Stop();

                Assert.StartsWith("Are you sure?: Are you sure you want to STOP", Dialogs.Seen[0]);
                Assert.Equal("Logger Stopped: The USB Data Logger Sample Probe is stopped." + Environment.NewLine + "It holds 300 readings.", Dialogs.Seen[1]);
                // Bit 0 of byte 33 is the running flag, and it must be clear once the logger is
                // stopped.
                Assert.Equal(0, l.Memory[33] & 1);
                Assert.Same(l.Window.menu, l.Page<mainmenu>());
            }
        }

        [Fact]
        public void StopAnsweredNoLeavesTheLoggerLogging()
        {
            using (Logger l = new Logger())
            {
                Dialogs.Answer("No");
                l.Window.menu.Stop();

                // Answering No ends the action after the one question, so no report appears and
                // the running bit stays set.
                Assert.Single(Dialogs.Seen);
                Assert.Equal(1, l.Memory[33] & 1);
            }
        }

        [Fact]
        public void ViewStartsTheViewerWithTheFileAndRemembersItsFolder()
        {
            // Disposed in finally rather than by using, because the last assert must run after the
            // folder is gone.
            Folder temp = new Folder();
            string folder = temp.Path;
            string file = Path.Combine(folder, "run 1.txt");
            File.WriteAllText(file, "Time,Temp\n");
            // Under the test host, the program's folder is the host's, so the viewer goes there.
            string viewer = Path.Combine(Application.StartupPath, "EasyLogGraph.exe");
            // Copied beside the program so the menu finds it, and deleted in finally whatever the
            // outcome.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EasyLogGraph.exe"), viewer, true);
            try
            {
                using (Logger l = new Logger())
                {
                    Dialogs.ChooseFile(file);
                    Dialogs.Answer();
                    l.Window.menu.View();

                    // /proc cmdline separates arguments with NUL bytes, so this matches the file
                    // as one whole argument followed by an argument LA.
                    Assert.True(ViewerStartedWith("\0" + file + "\0LA"));
                    // The chosen file's folder becomes the initial directory for the next View.
                    Assert.Equal(folder, loggerFunctions.GetInitialDirectory());
                }
            }
            finally
            {
                File.Delete(viewer);
                temp.Dispose();
            }
            // The folder is gone, so the next View opens in the default one.
            Assert.Equal(globalClass.DefaultDirectory, loggerFunctions.GetInitialDirectory());
        }

        /// <summary>
        /// Looks for the viewer among the running processes, and ends it.
        /// </summary>
        private static bool ViewerStartedWith(string arguments)
        {
            // Up to 50 scans 100 ms apart, about five seconds, give the started viewer time to
            // appear.
            for (int tries = 0; tries < 50; tries++)
            {
                foreach (string dir in Directory.GetDirectories("/proc"))
                {
                    string line;
                    // Entries that are not process folders, or processes that exit during the
                    // scan, cannot be read and are skipped.
                    try { line = File.ReadAllText(Path.Combine(dir, "cmdline")); }
                    catch { continue; }
                    if (line.Contains("EasyLogGraph.exe") && line.Contains(arguments))
                    {
                        // The folder name under /proc is the process id; the viewer is killed so
                        // that it does not outlive the test.
                        Process.GetProcessById(int.Parse(Path.GetFileName(dir))).Kill();
                        return true;
                    }
                }
                Thread.Sleep(100);
            }
            return false;
        }

        [Fact]
        public void Gfx1SavesTheChangedSetupAndReadsItBack()
        {
            // With no logger connected, gfx1 writes tempconfig64 into the current folder, the
            // temporary one Folder made.
            using (new Folder())
            using (Logger l = new Logger(false))
            {
                ((Button)l.Window.menu.Controls["gfx1"]).PerformClick();
                Assert.True(File.Exists("tempconfig64"));
                calibrateUserTC page = l.Page<calibrateUserTC>();
                page.Controls["probeName_Tb1"].Text = "Gfx probe";
                Dialogs.Answer("OK");
                ((Button)page.Controls["nextFalseButton"]).PerformClick();
                Assert.Equal("EasyLog USB: The set-up has been saved", Dialogs.Seen[0]);

                // Clearing configBlock shows that the second click reloads type 64 and the probe
                // name from the saved file.
                globalClass.configBlock = new byte[1536];
                ((Button)l.Window.menu.Controls["gfx1"]).PerformClick();

                Assert.Equal(64, globalClass.configBlock[0]);
                Assert.Equal("Gfx probe", l.Page<calibrateUserTC>().Controls["probeName_Tb1"].Text);
            }
        }
    }
}
