using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyLogUSB
{
    /// <summary>
    /// The main window. It shows one page at a time inside itself, starting with the main menu,
    /// and ends the set-up when Next is pressed on the calibration page.
    /// </summary>
    public class outerwin : Form
    {
        /// <summary>
        /// Set by a page before it moves on; the next page's Shown handler unfreezes it, and this
        /// window does so itself where no page follows.
        /// </summary>
        public FormFreezer ff;
        public mainmenu menu;
        private Form page;

        public outerwin()
        {
            // Entry i is the mask of bit i; every flag change in loggerFunctions reads it.
            for (int i = 0; i < globalClass.bitValues.Length; i++)
            {
                globalClass.bitValues[i] = (ushort)(1 << i);
            }

            // Scaled with the font, as the pages are, so that a page always fills the window.
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "EasyLog USB";
            this.BackColor = Color.Black;
            this.ClientSize = new Size(790, 576);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

            menu = new mainmenu(this);
            showpage(menu);
        }

        /// <summary>
        /// Hides the current page and shows the next in its place. A page other than the menu is
        /// not shown again, so it is disposed. The new page goes behind any freezer picture.
        /// </summary>
        private void showpage(Form next)
        {
            if (page != null && page != next)
            {
                page.Hide();
                if (page != menu)
                {
                    this.Controls.Remove(page);
                    page.Dispose();
                }
            }
            page = next;
            next.TopLevel = false;
            next.Location = new Point(0, 0);
            this.Controls.Add(next);
            next.Show();
        }

        private void showmenu()
        {
            showpage(menu);
            if (ff != null)
            {
                ff.Unfreeze(true);
            }
        }

        /// <summary>
        /// 0 opens the set-up wizard at the calibration page. 2 and 3 come from Next on the
        /// calibration pages; the pages after them are not part of this program, so the set-up
        /// ends there.
        /// </summary>
        public void shownextform(int which)
        {
            switch (which)
            {
                case 0:
                    showpage(new calibrateUserTC(this));
                    break;
                case 2:
                case 3:
                    finishsetup();
                    break;
            }
        }

        /// <summary>
        /// A set-up opened from the temporary buttons is saved back to its file. Any other is
        /// started now and written to the logger.
        /// </summary>
        private void finishsetup()
        {
            if (globalClass.IsTest)
            {
                globalClass.gfxconfig.configBlock = globalClass.configBlock;
                globalClass.gfxconfig.ConfigChannel1 = globalClass.ConfigChannel1;
                globalClass.gfxconfig.ConfigChannel2 = globalClass.ConfigChannel2;
                globalClass.gfxconfig.ConfigChannel3 = globalClass.ConfigChannel3;
                globalClass.gfxconfig.ConfigChannel4 = globalClass.ConfigChannel4;
                new TemporyConfig(globalClass.loggertype.ToString()).SaveConfig();
                MessageBox.Show("The set-up has been saved", "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DateTime now = DateTime.Now;
                loggerFunctions.setStartDate(now);
                loggerFunctions.setCurrentDate(now);
                loggerFunctions.setloggingState(true);
                if (new DeviceDataFunctions(menu.cmbDevice).saveConfig())
                {
                    MessageBox.Show("The USB Data Logger has been set up and is now logging", "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("The set-up could not be written to the logger.\nPlease disconnect and re-connect your data logger to the PC and try again", "Error saving set-up", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            showmenu();
        }

        /// <summary>
        /// The stop page: the menu has stopped the logger and written its configuration back.
        /// </summary>
        public void showstop()
        {
            MessageBox.Show("The USB Data Logger " + loggerFunctions.getDeviceName() + " is stopped." + Environment.NewLine + "It holds " + loggerFunctions.getNoSamples() + " readings.", "Logger Stopped", MessageBoxButtons.OK, MessageBoxIcon.Information);
            showmenu();
        }

        /// <summary>
        /// The stop page for types 64 to 70.
        /// </summary>
        public void showstop2()
        {
            showstop();
        }

        public void ShowCurrentStatus()
        {
            MessageBox.Show("Logger: " + loggerFunctions.getDeviceName() + Environment.NewLine + "Status: " + loggerFunctions.GetCurrentLoggingStatus() + Environment.NewLine + "Readings: " + loggerFunctions.getNoSamples(), "Logger Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns true when the user cancels the set-up, after going back to the menu.
        /// </summary>
        public bool cancelprocess()
        {
            if (MessageBox.Show("Are you sure you want to cancel the set-up?", "EasyLog USB", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                showmenu();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Back from the calibration page, the first of the wizard.
        /// </summary>
        public void hidecalibrateusertc()
        {
            showmenu();
        }

        public void hideThermalcoupleCal()
        {
            showmenu();
        }
    }
}
