using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EasyLogUSB.Tests
{
    public class CalibrationPageTests
    {
        private static void Key(Control c, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(key) });
        }

        private static void Click(Control c, string answer)
        {
            Dialogs.Answer(answer);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ScaleSwitchesModeKeysAndAdjustmentsKeepTheirValues()
        {
            using (Logger l = new Logger())
            {
                calibrateUserTC page = l.SetUp();
                Control celsius = page.Controls["tempunit1_h"];

                // A key in the mode box leaves the mode as it is.
                Key(page.Controls["tctext_1"], Keys.Down);
                Assert.Equal("Dual Point", page.Controls["tctext_1"].Text);

                // Two equal readings give no line: the page stays and the logger keeps its slope.
                byte[] before = l.Memory;
                page.Controls["defread2val1_h"].Text = "25.0";
                Dialogs.Answer();
                ((Button)page.Controls["nextFalseButton"]).PerformClick();
                Assert.Equal(new[] { "Invalid Data: You have not entered a valid Point 2 value" }, Dialogs.Seen.ToArray());
                Assert.Same(page, l.Page<calibrateUserTC>());
                Assert.Equal(before, l.Memory);
                page.Controls["defread2val1_h"].Text = "100.0";

                // A click on the °F picture, answered OK, converts; one on °C answered Cancel does not.
                Click(page.Controls["tempf1"], "OK");
                Assert.Equal("77.0", page.Controls["defread1val1_h"].Text);
                Assert.Equal("°F", page.Controls["point1Measure1"].Text);
                Click(page.Controls["tempc1"], "Cancel");
                Assert.Equal("77.0", page.Controls["defread1val1_h"].Text);
                ((CheckBox)celsius).Checked = true;

                // Point 2 is converted on its own, with point 1 empty.
                page.Controls["defread1val1_h"].Text = "";
                ((CheckBox)celsius).Checked = false;
                Assert.Equal("212.0", page.Controls["defread2val1_h"].Text);

                // A reading is held to the limits of its own scale before it is converted.
                page.Controls["defread1val1_h"].Text = "2000.0";
                ((CheckBox)celsius).Checked = true;
                Assert.Equal("1093.3", page.Controls["defread1val1_h"].Text);

                // Adjustments converted into a °F logger are held to ±18 °F: +10 °C is +18 °F.
                page.Controls["defread1val1_h"].Text = "25.0";
                page.Controls["point1adjustval1_h"].Text = "+10.0";
                page.Controls["point2adjustval1_h"].Text = "+10.0";
                globalClass.configBlock[46] |= 1;
                Dialogs.Answer("OK");
                ((Button)page.Controls["nextFalseButton"]).PerformClick();
                Assert.Equal(1f, BitConverter.ToSingle(l.Memory, 236), 4);
                Assert.Equal(18f, BitConverter.ToSingle(l.Memory, 240), 4);

                // Readings stored in °C and shown in °F are converted from °C.
                globalClass.loggertype = 64;
                globalClass.configBlock = new byte[1536];
                globalClass.configBlock[0] = 64;
                globalClass.configBlock[46] = 2;
                Encoding.ASCII.GetBytes("25.0").CopyTo(globalClass.configBlock, 76);
                l.Window.shownextform(0);
                Assert.Equal("77.0", l.Page<calibrateUserTC>().Controls["defread1val1_h"].Text);
            }
        }
    }
}
