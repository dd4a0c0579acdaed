/*
 * Runs the main menu form, which offers three actions: set up a logger, stop it and download its
 * data, or view a saved file. Set-up and stop follow the same path: check the selected device
 * through a new DeviceDataFunctions bound to cmbDevice, read its config with up to three attempts
 * one second apart, check the device type, show warnings and prompts, stop the logger if it is
 * running, save the config, and then pass control to the parent window. View opens a file dialog
 * and starts an external graph program. Hidden buttons and their focus handlers keep the hover
 * images in step, and buttons added at run time preset the static globalClass config for logger
 * types 64 to 66.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using System.Xml.Serialization;
using System.IO;



namespace EasyLogUSB
{
    public partial class mainmenu : Form
    {
        /// <summary>
        /// Parent window that handles all navigation: shownextform, showstop, showstop2 and
        /// ShowCurrentStatus. Its ff field is assigned just before each set-up or download
        /// hand-off.
        /// </summary>
        private outerwin m_parent;
        /// <summary>
        /// Holds only the most recent instance. checkdevice, getConfig and saveConfig each replace
        /// it with a new one bound to cmbDevice, so no earlier call passes anything to a later one
        /// through this field.
        /// </summary>
        DeviceDataFunctions ddf;

        /// <summary>
        /// frm1 must not be null, because every navigation path uses m_parent without checking it.
        /// </summary>
        public mainmenu(outerwin frm1)
        {

            InitializeComponent();

            //these 2 lines allow for smoother redraws during resizes
            //Just has a visual effect
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // The background is loaded from resources at run time; the designer sets only the
            // black back colour and the stretch layout.
            this.BackgroundImage = Properties.Resources.background;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            m_parent = frm1;
            // Runs after InitializeComponent, so the extra buttons are added to the form's
            // Controls after the designed controls.
            addTemporaryButtons();
        }



        /// <summary>
        /// Adds seven buttons in code. Three of them (gfx1, gfx2, gfx3) go to gfxButton_Click,
        /// three status buttons go to gfxStatusButton_Click, and one goes to gfxdownload_Click. The
        /// handlers pick a case by the control's Name, not its Text, so any name change here must
        /// also be made in their string tests.
        /// </summary>
        private void addTemporaryButtons()
        {
            Button gfx1Button = new Button();
            gfx1Button.Click += new EventHandler(gfxButton_Click);
            gfx1Button.Location = new System.Drawing.Point(500, 30);
            gfx1Button.Width = 50;
            gfx1Button.Height = 30;
            gfx1Button.Text = "Gfx 1";
            // gfxButton_Click matches on this Name, not on the "Gfx 1" caption. It maps this
            // button to logger type 64.
            gfx1Button.Name = "gfx1";
            this.Controls.Add(gfx1Button);

            Button gfx2Button = new Button();
            gfx2Button.Click += new EventHandler(gfxButton_Click);
            gfx2Button.Location = new System.Drawing.Point(570, 30);
            gfx2Button.Width = 50;
            gfx2Button.Height = 30;
            gfx2Button.Text = "Gfx 2";
            gfx2Button.Name = "gfx2";
            this.Controls.Add(gfx2Button);

            Button gfxDtcButton = new Button();
            gfxDtcButton.Click += new EventHandler(gfxButton_Click);
            gfxDtcButton.Location = new System.Drawing.Point(640, 30);
            gfxDtcButton.Width = 70;
            gfxDtcButton.Height = 30;
            gfxDtcButton.Text = "Gfx Dtc";
            // The Name is "gfx3" even though the caption reads "Gfx Dtc". gfxButton_Click maps
            // "gfx3" to logger type 66.
            gfxDtcButton.Name = "gfx3";
            this.Controls.Add(gfxDtcButton);

            Button downloadGfxButton = new Button();
            downloadGfxButton.Click += new EventHandler(gfxdownload_Click);
            downloadGfxButton.Location = new System.Drawing.Point(640, 200);
            downloadGfxButton.Width = 70;
            downloadGfxButton.Height = 30;
            downloadGfxButton.Text = "Download Gfx";
            // gfxdownload_Click does not check this Name; any click goes straight to the parent's
            // showstop2.
            downloadGfxButton.Name = "downloadgfx";
            this.Controls.Add(downloadGfxButton);

            Button statusGfxButton = new Button();
            statusGfxButton.Click += new EventHandler(gfxStatusButton_Click);
            statusGfxButton.Location = new System.Drawing.Point(500, 500);
            statusGfxButton.Width = 70;
            statusGfxButton.Height = 30;
            statusGfxButton.Text = "Status Gfx";
            // gfxStatusButton_Click maps "statusgfx" to 64 and "statusgfx2" to 65.
            statusGfxButton.Name = "statusgfx";
            this.Controls.Add(statusGfxButton);

            Button statusGfx2Button = new Button();
            statusGfx2Button.Click += new EventHandler(gfxStatusButton_Click);
            statusGfx2Button.Location = new System.Drawing.Point(570, 500);
            statusGfx2Button.Width = 70;
            statusGfx2Button.Height = 30;
            statusGfx2Button.Text = "Status Gfx2";
            statusGfx2Button.Name = "statusgfx2";
            this.Controls.Add(statusGfx2Button);

            Button statusGfxDtcButton = new Button();
            statusGfxDtcButton.Click += new EventHandler(gfxStatusButton_Click);
            statusGfxDtcButton.Location = new System.Drawing.Point(640, 500);
            statusGfxDtcButton.Width = 70;
            statusGfxDtcButton.Height = 30;
            statusGfxDtcButton.Text = "Status Gfx DTC";
            // The comparison is exact and case-sensitive, so this Name must stay "statusgfxDTC" to
            // map to type 66.
            statusGfxDtcButton.Name = "statusgfxDTC";
            this.Controls.Add(statusGfxDtcButton);


        }


        /// <summary>
        /// Prepares the globals in the same way as gfxButton_Click: it takes the logger type from
        /// the button name, sets the three config-type flags to 1, loads a TemporyConfig for that
        /// type, copies the block and four channels from globalClass.gfxconfig, and stamps the type
        /// into byte 0. It then opens the current-status view instead of set-up and does not change
        /// IsTest.
        /// </summary>
        private void gfxStatusButton_Click(object sender, EventArgs e)
        {
            // This is a direct cast, so it works only because just Buttons are wired to this
            // handler; any other sender would throw InvalidCastException.
            Button button = (Button)sender;

            // An unknown name shows a message and returns before any global is changed, so an
            // earlier selection stays in place.
            if (button.Name == "statusgfx")
                globalClass.loggertype = 64;
            else if (button.Name == "statusgfx2")
                globalClass.loggertype = 65;
            else if (button.Name == "statusgfxDTC")
                globalClass.loggertype = 66;
            else
            {
                MessageBox.Show("sorry error");
                return;

            }

            // These flags are set before the config is loaded, so they hold the same values
            // whichever of the three buttons was pressed.
            globalClass.nameConfigType = 1;
            globalClass.alarmConfigType = 1;
            globalClass.alarmrhConfigType = 1;

            // The type is passed as its decimal text; for example, 65 becomes "65".
            TemporyConfig tempConfig = new TemporyConfig(globalClass.loggertype.ToString());
            // LoadConfig must run before the copies below, which read from globalClass.gfxconfig.
            tempConfig.LoadConfig();

            globalClass.configBlock = globalClass.gfxconfig.configBlock;
            globalClass.ConfigChannel1 = globalClass.gfxconfig.ConfigChannel1;
            globalClass.ConfigChannel2 = globalClass.gfxconfig.ConfigChannel2;
            globalClass.ConfigChannel3 = globalClass.gfxconfig.ConfigChannel3;
            globalClass.ConfigChannel4 = globalClass.gfxconfig.ConfigChannel4;

            // Byte 0 is overwritten after the copy so that the block always carries the type
            // chosen by the button; for example, statusgfxDTC writes 66. Convert.ToByte would
            // throw above 255, but only 64 to 66 can reach this line.
            globalClass.configBlock[0] = Convert.ToByte(globalClass.loggertype);


            // ShowCurrentStatus runs last, after every global it might read has been set.
            m_parent.ShowCurrentStatus();
        }

        /// <summary>
        /// Sets up the same logger type and config as gfxStatusButton_Click. It then marks the
        /// session as a test and opens form 0, which is the same index that button1on_Click uses
        /// for set-up.
        /// </summary>
        private void gfxButton_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            if (button.Name == "gfx1")
                globalClass.loggertype = 64;
            else if (button.Name == "gfx2")
                globalClass.loggertype = 65;
            else if (button.Name == "gfx3")
                globalClass.loggertype = 66;
            else
            {
                MessageBox.Show("sorry error");
                return;
               
            }

            globalClass.nameConfigType = 1;
            globalClass.alarmConfigType = 1;
            globalClass.alarmrhConfigType = 1;
            
            TemporyConfig tempConfig = new TemporyConfig(globalClass.loggertype.ToString());
            tempConfig.LoadConfig();

            globalClass.configBlock = globalClass.gfxconfig.configBlock;
            globalClass.ConfigChannel1 = globalClass.gfxconfig.ConfigChannel1;
            globalClass.ConfigChannel2 = globalClass.gfxconfig.ConfigChannel2;
            globalClass.ConfigChannel3 = globalClass.gfxconfig.ConfigChannel3;
            globalClass.ConfigChannel4 = globalClass.gfxconfig.ConfigChannel4;

            globalClass.configBlock[0] = Convert.ToByte(globalClass.loggertype);
            

            // IsTest stays true until button1on_Click sets it back to false at the start of a real
            // set-up.
            globalClass.IsTest = true;
            m_parent.shownextform(0);
        }

        /// <summary>
        /// Goes to showstop2 without checking the device or reading its config. button2on_Click
        /// reaches showstop2 only after both of those steps succeed and the logger type is between
        /// 64 and 70.
        /// </summary>
        private void gfxdownload_Click(object sender, EventArgs e)
        {
            m_parent.showstop2();
        }

        /// <summary>
        /// Reads the screen DPI once when the form loads and warns if either axis is above 139. For
        /// example, 144 DPI (150%) shows the warning and 120 DPI (125%) does not. The form and its
        /// controls use fixed pixel positions.
        /// </summary>
        private void mainmenu_Load(object sender, EventArgs e)
        {
            float xDpi = 96;
            float yDpi = 96;
            // The using block disposes the Graphics object, which is created only to take this
            // measurement.
            using (Graphics graph = this.CreateGraphics())
            {
                xDpi = graph.DpiX;
                yDpi = graph.DpiY;
                if (xDpi > 139 || yDpi > 139)
                    MessageBox.Show("Support for monitor resolutions with a font dpi greater than 139 pixels per inch or 145% is limited", "EasyLogUSB", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Setup, Stop and View run the click handlers with null sender and args. This works
        /// because none of the three handlers reads either parameter.
        /// </summary>
        public void Setup()
        {
            button1on_Click(null, null);
        }
        public void Stop()
        {
            button2on_Click(null, null);
        }

        public void View()
        {
            button3on_Click(null, null);
        }

        /// <summary>
        /// The hover image is set here, and focus then moves to the hidden setupFalse1 button. Its
        /// GotFocus handler resets the other two images, so only one option looks highlighted at a
        /// time.
        /// </summary>
        private void button1on_MouseEnter(object sender, EventArgs e)
        {
            button1.Image = Properties.Resources.buttonsetupover;
            setupFalse1.Focus();
        }

        /// <summary>
        /// Set-up flow. It returns early when the user answers No or Cancel to a data-loss prompt;
        /// those returns skip the image reset at the end of the method. Any other outcome breaks
        /// out of the retry loop and reaches the reset.
        /// </summary>
        private void button1on_Click(object sender, EventArgs e)
        {
            // Clears the test flag that gfxButton_Click may have set, so a set-up started from the
            // menu is not treated as a test.
            globalClass.IsTest = false;
            System.Diagnostics.Debug.WriteLine("---------bc1 cmb box " + cmbDevice.SelectedIndex);
            button2.Image = Properties.Resources.buttonstop;
            button3.Image = Properties.Resources.buttonsview;			
			button1.Image = Properties.Resources.buttonsetupover; 
			// Refresh paints the pressed image at once. The 300 ms sleep then holds the UI thread
			// so that the image shows before the device work starts.
			button1.Refresh();
            System.Threading.Thread.Sleep(300);


            // When no device is found, the method goes straight to the image reset without showing
            // a message.
            if (checkdevice() == true)  //If a device is chosen from the combobox
            {
                // getConfig is attempted at most three times. Failures at counts 0 and 1 wait one
                // second and try again; a failure at count 2 shows the reconnect message and ends
                // the loop, so the longest wait is about two seconds.
                int gTriesCount = 0;
                while (true)
                {
                    if (getConfig() == true)   //If it communicates OK
                    {

                        // This check is reached only after getConfig has succeeded in this loop
                        // pass.
                        if (loggerFunctions.getDeviceType() == true) //device type is compatible with this software
                        {
                            // The code below reads indexes 0 to 4, so the array must have at least
                            // five entries. Index 0 controls the undownloaded-data prompt, 1 and 2
                            // the battery messages, 3 the sensor notice and 4 the logging prompts.
                            int[] warnings = loggerFunctions.getDeviceWarnings();
                            // The critical check comes first, so at most one battery message is
                            // shown.
                            if (warnings[2] == 1)  //BATTERY CRITICAL
                            {
                                MessageBox.Show("Warning:- The battery is critically low.\nLogging may have stopped early.\nThe battery must be replaced before starting another log.", "Battery Low", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            }

                            else if (warnings[1] == 1) //BATTERY low
                            {
                                MessageBox.Show("Warning:- The battery is low.\nIt is recommended that the battery is replaced before starting another log.", "Battery Low", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            }

                            // Index 3 shows a message here only for logger types 9 and 11; other
                            // types ignore it in this method.
                            if (warnings[3] == 1) //CO SENSOR FAILURE/EXPOSURE
                            {
                                if (globalClass.loggertype == 9 || globalClass.loggertype == 11)
                                {
                                    MessageBox.Show("The logger has been exposed to damaging concentrations of CO.\nContact your supplier for further help.\n(See About box for contact details)", "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }


                            }

                            if (globalClass.loggertype == 9 || globalClass.loggertype == 11)  //EL-USB-CO checks
                            {
                                // Each pair checks the invalid-data case first and the expired
                                // case second. This gives at most one message for sensor life and
                                // one for calibration.
                                if (loggerFunctions.IsSensorInstallWildlyOutOfDate() == true)
                                {
                                    MessageBox.Show("The USB device currently connected has invalid Sensor life data.\nContact your supplier for further assistance.\n(See About box for contact details)"
                                        , "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                }
                                else if (loggerFunctions.CoExceededSensorLife() == true)
                                {
                                    MessageBox.Show("The Sensor of the currently connected USB device has exceeded its life.\nIt is recommended that the unit is replaced.\nContact your supplier for further assistance.\n(See About box for contact details)"
                                        , "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                }

                                if (loggerFunctions.IsSensorCalibrationWildlyOutOfDate() == true)
                                {
                                    MessageBox.Show("The USB device currently connected has invalid calibration period data.\nIt is recommended that the device is calibrated.\nContact your supplier for further assistance.\n(See About box for contact details)"
                                        , "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                }
                                else if (loggerFunctions.CoExceededCalibrationPeriod() == true)
                                {
                                    MessageBox.Show("The Sensor of the currently connected USB device has exceeded its calibration period.\nIt is recommended that the device is calibrated.\nContact your supplier for further assistance.\n(See About box for contact details)"
                                        , "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                }
                            }

                            // If index 4 is set, one of three Yes/No prompts is chosen by logging
                            // status, and No leaves without stopping anything. Otherwise an
                            // OK/Cancel prompt appears only when index 0 is set and the sample
                            // count is not zero. The two prompt sets never appear together.
                            if (warnings[4] == 1) //MEMORY FULL
                            {
                                if (loggerFunctions.GetCurrentLoggingStatus() == LoggerStatus.WaitingForPushToStart)
                                {
                                    if (MessageBox.Show("The USB Data Logger is currently in push button to start mode." + Environment.NewLine + "Entering set-up will stop the logger." + Environment.NewLine + "Do you wish to continue?", "Possible Data Loss", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                                else if (loggerFunctions.GetCurrentLoggingStatus() == LoggerStatus.Delayed)
                                {
                                    if (MessageBox.Show("The USB Data Logger is set for delayed start in the future." + Environment.NewLine + "Entering set-up will stop the log" + Environment.NewLine + "Do you wish to continue?", "Possible Data Loss", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    if (MessageBox.Show("The USB Data Logger is currently logging." + Environment.NewLine + "Entering set-up will stop the log & data may be lost" + Environment.NewLine + "Do you wish to continue?", "Possible Data Loss", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }

                            }
                            else
                            {
                                if ((warnings[0] == 1) && (loggerFunctions.getNoSamples() != 0))
                                {
                                    if (MessageBox.Show("The USB Data Logger contains data that has not been downloaded." + Environment.NewLine + "Entering set up may cause data to be lost", "Possible Data Loss", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }

                            }

                            //If the logger is physically logging then attempt to stop it
                            if (loggerFunctions.isLoggerStopped() == false)  //if not stopped
                            {
                                // stopLogger runs only when the logger reports that it is not
                                // stopped. A failed stop and a failed save each show their own
                                // message and do not hand off.
                                if (loggerFunctions.stopLogger() == true)  //stop the logger
                                {
                                    if (saveConfig() == true)  //save the internally generated config incase connection is lost whilst we are in set up
                                    {
                                        // The hand-off sequence is: build a new FormFreezer from
                                        // this form, the parent and true; call Freeze; then show
                                        // form 0. The already-stopped branch below uses the same
                                        // steps but does not stop the logger or save the config.
                                        m_parent.ff = new FormFreezer(this, m_parent,true);
                                        m_parent.ff.Freeze();
                                        m_parent.shownextform(0);
                                    }
                                    else
                                    {
                                        MessageBox.Show("The connected logger was stopped but an error occured.\nPlease disconnect and re-connect your data logger to the PC and try again", "Error stopping logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                    }

                                }

                                else
                                {
                                    MessageBox.Show("The connected logger was unable to stop correctly before set-up.\nPlease disconnect and re-connect your data logger to the PC and try again", "Error stopping logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else //logger is stopped or marked to stop overwrite user settings with internal configset
                            {

                                //set up can handle cycles that have data on logger if there is a gfx file avaliable for it.
                                m_parent.ff = new FormFreezer(this, m_parent, true);
                                m_parent.ff.Freeze();
                                m_parent.shownextform(0);
                            }


                        }
                        else  //device type is not compatible with this software
                        {
                            MessageBox.Show("The USB device currently connected is not compatible with this version of the software.\nContact your supplier for further assistance.\n(See About box for contact details)", "Invalid Logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }

                        // This break runs for every outcome once communication has succeeded,
                        // including an incompatible device, so the loop repeats only when
                        // getConfig fails.
                        break;
                    }
                    else  //coms error 
                    {
                        // Trace: the first failure takes the count from 0 to 1, the second from 1
                        // to 2, and the third sees 2 and exits with a message.
                        if (gTriesCount >= 2)
                        {
                            MessageBox.Show("Please disconnect and re-connect your data logger to the PC and try again", "Error communicating with logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        }
                        System.Diagnostics.Debug.WriteLine("######### caught retrying getconfig");
                        gTriesCount++;
                        System.Threading.Thread.Sleep(1000);

                    }
                }

            }

            // Reached after any break or when no device is found, but not after the early returns
            // from the prompts.
            button1.Image = Properties.Resources.buttonsetupoff;

        }

        private void button1on_MouseLeave(object sender, EventArgs e)
        {

        }


        private void button2on_MouseEnter(object sender, EventArgs e)
        {
            button2.Image = Properties.Resources.buttonstopover;
            downloadFalse1.Focus();
        }

        /// <summary>
        /// Stop-and-download flow. It uses the same device check, retry loop and warning checks as
        /// button1on_Click, with these differences: it leaves IsTest unchanged, shows a message
        /// when no logger is found, adds probe-error notices, records whether the logger was
        /// already stopped, checks the device again before the hand-off, and picks the download
        /// view by logger type.
        /// </summary>
        private void button2on_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("---------bc2 cmb box " + cmbDevice.SelectedIndex);
            button2.Image = Properties.Resources.buttonstop;
            button3.Image = Properties.Resources.buttonsview;
			button1.Image = Properties.Resources.buttonsetupoff;
			// As in set-up, the refresh and the 300 ms pause let the reset images show before the
			// device work blocks the form.
			button2.Refresh(); 
            System.Threading.Thread.Sleep(300);


            if (checkdevice() == true)  //If a device is chosen from the combobox
            {
                int gTriesCount = 0;
                while (true)
                {
                    if (getConfig() == true)   //If it communicates OK
                    {

                        if (loggerFunctions.getDeviceType() == true) //device type is compatible with this software
                        {
                            
                            int[] warnings = loggerFunctions.getDeviceWarnings();
                            if (warnings[2] == 1)  //BATTERY CRITICAL
                            {
                                MessageBox.Show("Warning:- The battery is critically low.\nLogging may have stopped early.\nThe battery must be replaced before starting another log.", "Battery Low", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            else if (warnings[1] == 1) //BATTERY low
                            {
                                MessageBox.Show("Warning:- The battery is low.\nIt is recommended that the battery is replaced before starting another log.", "Battery Low", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            if (warnings[3] == 1) //CO SENSOR FAILURE/EXPOSURE
                            {
                                if (globalClass.loggertype == 9 || globalClass.loggertype == 11)
                                {
                                    MessageBox.Show("The logger has been exposed to damaging concentrations of CO.\nContact your supplier for further help.\n(See About box for contact details)", "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }

                            }

                            // The same three-way choice by logging status as in set-up, but the
                            // wording is about stopping. Answering No returns before anything is
                            // stopped or saved.
                            if (warnings[4] == 1) //MEMORY FULL //is currently logging
                            {

                                if (loggerFunctions.GetCurrentLoggingStatus() == LoggerStatus.WaitingForPushToStart)
                                {
                                    if (MessageBox.Show("The USB Data Logger is currently in push button to start mode." + Environment.NewLine + "Entering set-up will stop the logger." + Environment.NewLine + "Do you wish to continue?", "Possible Data Loss", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                                else if (loggerFunctions.GetCurrentLoggingStatus() == LoggerStatus.Delayed)
                                {
                                    if (MessageBox.Show("The USB Data Logger is currently in delayed start." + Environment.NewLine + "Are you sure you wish to STOP this?", "Possible Data Loss", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    if (MessageBox.Show("Are you sure you want to STOP the USB Data Logger" + Environment.NewLine + "Data will be saved to your PC" , "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }

                            }

                            // The probe-error notice comes from warnings[3] for type 27, and from
                            // flag bits for type 69. Any other type gets no notice here.
                            if (globalClass.loggertype == 27 && warnings[3] == 1) //EL-USB-2-LCD only, shows info if probe error occured during session
                            {

                                MessageBox.Show("During the last log session a probe connection error occurred. Ensure the probe connector is fully inserted. Connection errors will be shown on the graph as readings lower than -50°C (-58°F).", "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            }
                            else if(globalClass.loggertype ==69) //LX
                            {
                                Int64 flag1 = loggerFunctions.getFlagBits(1);
                                Int64 flag2 = loggerFunctions.getFlagBits(2);
                                // Shifting right by 12 and masking with 1 isolates bit 12 of each
                                // flag word. For example, 0x1000 gives 1 and shows the notice,
                                // while 0x0FFF gives 0.
                                if (((flag1 >> 12) & 1) == 1 || ((flag2 >> 12) & 1) == 1)
                                {
                                     MessageBox.Show("During the last log session a probe connection error occurred. Ensure the probe connector is fully inserted. Connection errors will be shown on the graph as readings lower than -50°C (-58°F).", "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                }
                            }

                            globalClass.PresumedStopped = loggerFunctions.isLoggerStopped();

                            if (loggerFunctions.isLoggerStopped() == false)  //if not stopped
                            {
                                if (loggerFunctions.stopLogger() == true)  //stop the logger
                                {
                                    if (saveConfig() == true)  //save the internally generated config incase connection is lost whilst we are in set up
                                    {

                                        // The 400 ms pause applies only to type 26, and only when
                                        // that logger was running at the time of the check above.
                                        if (globalClass.loggertype == 26 && globalClass.PresumedStopped == false)
                                        {
                                            System.Threading.Thread.Sleep(400);  //give El-Pro-USB break to finish itself off before download
                                        }

                                        // The device is checked again after the stop and save. If
                                        // this check fails, there is no message and no hand-off,
                                        // and the method goes on to the image reset.
                                        if (checkdevice() == true) //IS IT CONNECTED
                                        {
                                            m_parent.ff = new FormFreezer(this, m_parent, true);
                                            m_parent.ff.Freeze();
                                            // The range is inclusive, so types 64 to 70 go to
                                            // showstop2; for example, 69 goes to showstop2 and 27
                                            // goes to showstop.
                                            if (globalClass.loggertype >=64 && globalClass.loggertype <=70)
                                            {
                                                m_parent.showstop2();
                                            }
                                            else
                                            {
                                                m_parent.showstop();

                                            }

                                        }

                                    }
                                    else
                                    {
                                        MessageBox.Show("The connected logger was stopped but an error occured.\nPlease disconnect and re-connect your data logger to the PC and try again", "Error stopping logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                    }

                                }
                                else
                                {
                                    MessageBox.Show("The connected logger was unable to stop correctly.\nPlease disconnect and re-connect your data logger to the PC and try again", "Error stopping logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }

                            }
                            else  //logger is stopped or marked to stop overwrite user settings with internal configset
                            {

                                // An already-stopped logger skips stopLogger and saveConfig but
                                // goes through the same device check and routing by type.
                                if (checkdevice() == true) //IS IS CONNECTED
                                {
                                    m_parent.ff = new FormFreezer(this, m_parent, true);
                                    m_parent.ff.Freeze();
                                    if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
                                    {
                                        m_parent.showstop2();
                                    }
                                    else
                                    {
                                        m_parent.showstop();

                                    }

                                }
                            }


                        }
                        else  //device type is not compatible with this software
                        {
                            MessageBox.Show("The USB device currently connected is not compatible with this version of the software.\nContact your supplier for further assistance.\n(See About box for contact details)", "Invalid Logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }

                        break;
                    }
                    else  //coms error 
                    {
                        // Same retry rule as set-up: at most three getConfig attempts with a
                        // one-second pause after each of the first two failures.
                        if (gTriesCount >= 2)   //fail
                        {
                            MessageBox.Show("Please disconnect and re-connect your data logger to the PC and try again", "Error communicating with logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        }
                        System.Diagnostics.Debug.WriteLine("######### caught retrying getconfig");
                        gTriesCount++;
                        System.Threading.Thread.Sleep(1000); //try again after pause

                    }
                }

            }
            else  //NO LOGGER PLUGGED IN
            {
                MessageBox.Show("Please connect your data logger to the PC and try again", "Error detecting logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Reached after a break or the no-logger message, but not after an early return from a
            // Yes/No prompt.
            button2.Image = Properties.Resources.buttonstop;

        }

        private void button2on_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same pattern as the other hover handlers: focus moves to viewFalse1, and its GotFocus
        /// handler sets all three images.
        /// </summary>
        private void button3on_MouseEnter(object sender, EventArgs e)
        {
            button3.Image = Properties.Resources.buttonsviewover;
            viewFalse1.Focus();
        }

        /// <summary>
        /// Does not need a connected logger. It lets the user pick a .txt file, starting in the
        /// stored directory, and on OK starts EasyLogGraph.exe from the application folder. The
        /// arguments are the quoted path followed by " LA".
        /// </summary>
        private void button3on_Click(object sender, EventArgs e)
        {

            button3.Image = Properties.Resources.buttonsview;
            button2.Image = Properties.Resources.buttonstop;
			button1.Image = Properties.Resources.buttonsetupoff;
			button3.Refresh();
            System.Threading.Thread.Sleep(300);


            OpenFileDialog fd = new OpenFileDialog();

            fd.Title = "Open Logger Files";
            fd.Filter = "Text Files|*.txt";
            fd.FilterIndex = 1;
            fd.RestoreDirectory = true;
            string filepath = "";





            fd.InitialDirectory = loggerFunctions.GetInitialDirectory();

            bool isok = false;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                filepath = fd.FileName;
                isok = true;
                // The value passed is the full path of the chosen file. The next dialog reads it
                // back through GetInitialDirectory.
                loggerFunctions.SetInitialDirectory(Path.GetFullPath(fd.FileName));

            }
            // Disposed before the launch; the file name has already been copied to filepath.
            fd.Dispose();

            // The quotes keep a path with spaces as a single argument. For example, a chosen file
            // my log.txt produces "my log.txt" followed by LA. Quoting also runs after Cancel, but
            // isok stops the launch.
            char c = '"';
            filepath = c.ToString() + filepath + c.ToString();
            try
            {
                if (isok)
                {
                    // Process.Start throws when the program cannot be started, for example when
                    // EasyLogGraph.exe is missing from the startup folder. The catch below shows
                    // the exception text instead of letting it escape.
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\" + "EasyLogGraph.exe", filepath + " LA");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // No early returns in this method, so the image is always reset here.
            button3.Image = Properties.Resources.buttonsview;
        }

        private void button3on_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each call replaces ddf with a new instance bound to cmbDevice and returns what its
        /// checkdevice returns.
        /// </summary>
        private Boolean checkdevice()
        {
            ddf = new EasyLogUSB.DeviceDataFunctions(cmbDevice);
            return ddf.checkdevice();
        }

        /// <summary>
        /// Returns true only when the device check and a single getConfig both succeed. Unlike the
        /// click handlers, this method does not retry.
        /// </summary>
        public Boolean LoadValuesToConfig()
        {
            if (checkdevice() == true)  //If a device is chosen from the combobox
            {
                if (getConfig() == true)   
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Makes one attempt with a new instance. The retry loops in the click handlers call this
        /// method again for each attempt.
        /// </summary>
        private Boolean getConfig()
        {
            ddf = new EasyLogUSB.DeviceDataFunctions(cmbDevice);
            return ddf.getConfig();



        }

        /// <summary>
        /// GotFocus highlights the image that belongs to the focused hidden button and resets the
        /// other two. The try/catch rethrows any exception unchanged.
        /// </summary>
        private void button_GotFocus(object sender, EventArgs e)
        {
            try
            {
                Type t = sender.GetType();
                // This is an exact type match, so a sender that is a subclass of Button would be
                // ignored.
                if (t == typeof(System.Windows.Forms.Button))
                {
                    Button button = (Button)sender;
                    if (button.Name == "setupFalse1")
                    {
                        button1.Image = Properties.Resources.buttonsetupover;
                        button2.Image = Properties.Resources.buttonstop;
                        button3.Image = Properties.Resources.buttonsview;
                    }
                    else if (button.Name == "downloadFalse1")
                    {
                        button2.Image = Properties.Resources.buttonstopover;
                        button1.Image = Properties.Resources.buttonsetupoff;
                        button3.Image = Properties.Resources.buttonsview;
                    }
                    else if (button.Name == "viewFalse1")
                    {
                        button3.Image = Properties.Resources.buttonsviewover;
                        button1.Image = Properties.Resources.buttonsetupoff;
                        button2.Image = Properties.Resources.buttonstop;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Resets only the image that belongs to the button losing focus. The MouseLeave handlers
        /// are empty, so this handler and the click handlers are what clear a hover highlight.
        /// </summary>
        private void button_LostFocus(object sender, EventArgs e)
        {
            try
            {
                Type t = sender.GetType();
                if (t == typeof(System.Windows.Forms.Button))
                {
                    Button button = (Button)sender;
                    if (button.Name == "setupFalse1")
                    {
                        button1.Image = Properties.Resources.buttonsetupoff;
                    }
                    else if (button.Name == "downloadFalse1")
                    {
                        button2.Image = Properties.Resources.buttonstop;
                    }
                    else if (button.Name == "viewFalse1")
                    {
                        button3.Image = Properties.Resources.buttonsview;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The hidden buttons hold TabIndex 0 to 2, while the picture boxes have TabStop false.
        /// This lets the keyboard reach each action, and a click on a focused button is forwarded
        /// to the matching handler with null arguments.
        /// </summary>
        private void falseButtonClick(object sender, EventArgs ea)
        {
            try
            {
                Button button = (Button)sender;
                if (button.Name == "setupFalse1")
                {
                    this.button1on_Click(null, null);
                    
                }
                else if (button.Name == "downloadFalse1")
                {
                    this.button2on_Click(null, null);
                }
                else if (button.Name == "viewFalse1")
                {
                    this.button3on_Click(null, null);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Makes a new instance and returns the result of its saveConfig. Both click handlers call
        /// this only after stopLogger has succeeded, and a false result ends that flow with an
        /// error message.
        /// </summary>
        private Boolean saveConfig()  //save the internally generated config incase we can't connect after setup
        {
            ddf = new EasyLogUSB.DeviceDataFunctions(cmbDevice);
            return ddf.saveConfig();
        }


    }
}
