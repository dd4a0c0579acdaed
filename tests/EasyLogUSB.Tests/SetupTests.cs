/*
 * Checks the set-up path through the main menu against a logger file. It covers the menu at start,
 * stopping a logging logger before set-up, and writing the calibration and restarting logging on
 * Next. It also covers the message when no logger is found, and Cancel. Each test answers the
 * dialogs in order through Dialogs and checks the message text, bytes of l.Memory and which page
 * l.Page finds visible.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace EasyLogUSB.Tests
{
    public class SetupTests
    {
        [Fact]
        public void StartShowsTheMenu()
        {
            using (Logger l = new Logger())
            {
                Assert.Same(l.Window.menu, l.Page<mainmenu>());
                Assert.True(l.Window.menu.Visible);
            }
        }

        [Fact]
        public void SetupStopsTheLoggerWritesItAndShowsTheCalibrationPage()
        {
            using (Logger l = new Logger())
            {
                Assert.Equal(1, l.Memory[33] & 1);
                Dialogs.Answer("Yes");
                l.Window.menu.Controls["setupFalse1"].Focus();
                ((Button)l.Window.menu.Controls["setupFalse1"]).PerformClick();

                Assert.Contains("Possible Data Loss: The USB Data Logger is currently logging.", Dialogs.Seen[0]);
                // Yes to the data-loss warning stops the logger, clearing bit 0 of byte 33, and
                // the calibration page replaces the menu.
                Assert.Equal(0, l.Memory[33] & 1);
                Assert.NotNull(l.Page<calibrateUserTC>());
                Assert.Null(l.Page<mainmenu>());
            }
        }

        [Fact]
        public void NextEndsTheSetupWithTheNewCalibrationAndLogging()
        {
            using (Logger l = new Logger())
            {
                calibrateUserTC page = l.SetUp();
                // Adjustments of +1.0 and +2.0 on the two points, which take inputs 25 and 100 to
                // outputs 26 and 102.
                page.Controls["point1adjustval1_h"].Text = "+1.0";
                page.Controls["point2adjustval1_h"].Text = "+2.0";

                Dialogs.Answer("OK");
                ((Button)page.Controls["nextFalseButton"]).PerformClick();

                Assert.Equal("EasyLog USB: The USB Data Logger has been set up and is now logging", Dialogs.Seen[0]);
                byte[] memory = l.Memory;
                // (25, 26) and (100, 102): slope 76/75, offset 2/3.
                Assert.Equal(76f / 75f, BitConverter.ToSingle(memory, 236), 4);
                Assert.Equal(2f / 3f, BitConverter.ToSingle(memory, 240), 4);
                // The first adjustment is stored as its four ASCII characters at offset 84.
                Assert.Equal("+1.0", System.Text.Encoding.ASCII.GetString(memory, 84, 4));
                // Next starts logging again, so the running bit is set once more.
                Assert.Equal(1, memory[33] & 1);
                Assert.Same(l.Window.menu, l.Page<mainmenu>());
            }
        }

        [Fact]
        public void SetupWithNoLoggerSaysSoAndStaysOnTheMenu()
        {
            using (Logger l = new Logger(false))
            {
                Dialogs.Answer();
                l.Window.menu.Setup();

                // Without a logger this box is shown and the page does not change.
                Assert.StartsWith("No Logger: No EasyLog USB Data Logger found", Dialogs.Seen[0]);
                Assert.Same(l.Window.menu, l.Page<mainmenu>());
            }
        }

        [Fact]
        public void CancelAnsweredNoKeepsThePageAndYesGoesBackToTheMenu()
        {
            using (Logger l = new Logger())
            {
                calibrateUserTC page = l.SetUp();
                Button cancel = (Button)page.Controls["cancelFalseButton"];

                // No keeps the same page instance; Yes disposes it and brings back the menu.
                Dialogs.Answer("No");
                cancel.PerformClick();
                Assert.Same(page, l.Page<calibrateUserTC>());

                Dialogs.Answer("Yes");
                cancel.PerformClick();
                Assert.Same(l.Window.menu, l.Page<mainmenu>());
                Assert.True(page.IsDisposed);
            }
        }
    }
}
