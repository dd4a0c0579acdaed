/*
 * Finds a connected EasyLog USB logger through the USBXpress driver and moves its configuration
 * between the device and the shared globalClass buffers. checkdevice lists the driver's devices in
 * the combo box and selects the logger. Every other method opens the device whose number is the
 * combo's SelectedIndex, so checkdevice must run first. Each device call saves the driver
 * timeouts, sets 10-second ones, opens the device, exchanges a 3-byte command and its payload,
 * then restores the timeouts and closes. getConfig fills the buffers that checkDeviceSerial
 * compares against and saveConfig writes back, and all calls overwrite the static
 * SLUSBXpressDLL.Status and hUSBDevice.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

namespace EasyLogUSB
{
    class DeviceDataFunctions
    {

        /// <summary>
        /// Source of the device number handed to SI_Open by every open call below; checkdevice
        /// keeps its item order equal to the driver's device order.
        /// </summary>
        ComboBox cmbDevice;
        /// <summary>
        /// Selects read command 4 instead of 0. It is true only during the nested second read
        /// inside getConfig, which resets it to false before returning.
        /// </summary>
        bool getBigConfig = false;

        public DeviceDataFunctions(ComboBox cb)
        {
            cmbDevice = cb;
        }

        /// <summary>
        /// Fills the combo box with connected devices whose product string contains "easylog",
        /// ignoring case. Returns true only when exactly one is found, and selects it. Other
        /// devices are listed too, but never selected.
        /// </summary>
        public bool checkdevice()
        {
            Debug.WriteLine("---------cd cmb box " + cmbDevice.SelectedIndex);
            SLUSBXpressDLL sb = new SLUSBXpressDLL();
            int Ndev = 0;
            System.Text.StringBuilder str = new System.Text.StringBuilder("", 256);
            string dstr = "";
            short i = 0;
            int loggers = 0;

            // Clearing the items also drops the previous selection, so SelectedIndex stays -1
            // unless a logger matches below.
            cmbDevice.Items.Clear();

            // If the device count cannot be read, the list stays empty, loggers stays 0 and the
            // "No Logger" message is shown.
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_GetNumDevices(ref Ndev);

            if (SLUSBXpressDLL.Status == SLUSBXpressDLL.SI_SUCCESS)
            {
                for (i = 0; i < Ndev; i++)
                {
                    SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_GetProductString(i, str, 1);
                    dstr = str.ToString().Trim();
                    // The combo index is later passed to SI_Open as the device number, so it
                    // must line up with the driver's device order; every device is listed.
                    cmbDevice.Items.Insert(i, dstr);
                    if (dstr.ToLower().IndexOf("easylog") > -1)
                    {
                        loggers++;
                        // With several loggers the last match stays selected, although the method
                        // then returns false.
                        cmbDevice.SelectedIndex = i;
                    }
                }
            }
            // check for nore than 1, or 0
            if (loggers == 1)
            {
                return true;
            }
            else if (loggers > 1)
            {

                MessageBox.Show("You have multiple loggers connected to the PC, only connect one logger", "Multiple Loggers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                MessageBox.Show("No EasyLog USB Data Logger found, is the Data Logger:\na) Plugged in? \nb) Battery OK? \nc) USB driver installed?", "No Logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Sends the same read command getConfig uses for the standard block and reads up to 512
        /// bytes. It returns true only if every transfer and the close succeed and bytes 52 to 55
        /// equal those already in globalClass.configBlock, so getConfig must have filled that block
        /// first.
        /// </summary>
        public bool checkDeviceSerial()
        {

            int ReadTimeout = 0;
            int WriteTimeout = 0;
            bool status = true;

            // The timeouts in effect are saved here and put back before closing, with 10000 ms
            // used for this exchange.
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_GetTimeouts(ref ReadTimeout, ref WriteTimeout);
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(10000, 10000);

            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Open(cmbDevice.SelectedIndex, ref SLUSBXpressDLL.hUSBDevice);
            if (SLUSBXpressDLL.Status == SLUSBXpressDLL.SI_SUCCESS)
            {
                byte[] command = new byte[3];
                byte[] reply = new byte[3];
                byte[] Confblock = new byte[512];
                int sCount = 0;


                command[0] = 0;
                command[1] = 255;
                command[2] = 255;

                // Both directions are flushed so the reply header read next is not mixed with
                // bytes left from an earlier exchange.
                SLUSBXpressDLL.SI_FlushBuffers(SLUSBXpressDLL.hUSBDevice, 1, 1);

                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Write(SLUSBXpressDLL.hUSBDevice, ref command[0], 3, ref sCount, 0);

                if (sCount != 3 || SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                {
                    status = false;
                }
                else
                {
                    sCount = 0;
                    // wait for a while, the logger may have to wake up
                    Thread.Sleep(25);
                    SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Read(SLUSBXpressDLL.hUSBDevice, ref reply[0], 3, ref sCount, 0);

                    if (sCount != 3 || SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                    {
                        status = false;
                    }
                    else
                    {

                        sCount = 0;
                        int bufferSize = 0;

                        // The reply's second and third bytes give the payload length, low byte
                        // first. Bytes 0x00 and 0x02 give 0 + (2 << 8) = 512, the largest this
                        // buffer accepts; zero or anything larger fails without a second read.
                        bufferSize = reply[1];
                        bufferSize += reply[2] << 8;
                        if (bufferSize <= 0 || bufferSize > Confblock.Length)
                        {
                            status = false;
                        }
                        else
                        {
                            // wait for a while, the logger may have to wake up
                            Thread.Sleep(25);
                            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Read(SLUSBXpressDLL.hUSBDevice, ref Confblock[0], bufferSize, ref sCount, 0);
                            if (sCount != bufferSize || SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                            {
                                status = false;
                            }
                        }
                    }
                }
                // Timeouts are restored and the handle closed whether or not the exchange worked;
                // an exception from these calls becomes a false result.
                try
                {
                    SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(ReadTimeout, WriteTimeout);
                    SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Close(SLUSBXpressDLL.hUSBDevice);
                    if (SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                    {
                        status = false;
                    }
                }
                catch
                {
                    status = false;
                }

                // if either the serial number or the Codeindenifier(header) doesn't match, then its not an easylog pro
                for (int i = 52; i < 56; i++)
                {
                    // check the global class codes
                    if (Confblock[i] != globalClass.configBlock[i])
                    {
                        status = false;
                        break;
                    }
                }
            }
            else
            {
                return false;
            }
            return status;
        }

        /// <summary>
        /// Reads the logger configuration into the globalClass buffers and returns false if any
        /// step fails or throws. After each attempt, loggerFunctions.getDeviceType runs. For types
        /// 64 to 70 the method then calls itself once with getBigConfig set, sending command 4 for
        /// the 1536-byte block. The nested call finds getBigConfig true, takes the else branch and
        /// clears it, so the flag is false again when the outer call returns.
        /// </summary>
        public bool getConfig()
        {

            int ReadTimeout = 0;
            int WriteTimeout = 0;
            bool status = true;
            int sCount = 0;

            Debug.WriteLine("---------gc cmb box get config" + cmbDevice.SelectedIndex);
            try
            {
                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_GetTimeouts(ref ReadTimeout, ref WriteTimeout);
                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(10000, 10000);

                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Open(cmbDevice.SelectedIndex, ref SLUSBXpressDLL.hUSBDevice);
                if (SLUSBXpressDLL.Status == SLUSBXpressDLL.SI_SUCCESS)
                {
                    byte[] command = new byte[3];
                    byte[] reply = new byte[3];
                    // 1536 bytes is the size SplitConfig expects: a 512-byte main block plus four
                    // 256-byte channel blocks.
                    byte[] Confblock = new byte[1536];


                    if (getBigConfig)
                        command[0] = 4;
                    else
                        command[0] = 0;

                    command[1] = 255;
                    command[2] = 255;

                    SLUSBXpressDLL.SI_FlushBuffers(SLUSBXpressDLL.hUSBDevice, 1, 1);

                    SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Write(SLUSBXpressDLL.hUSBDevice, ref command[0], 3, ref sCount, 0);

                    if (sCount != 3 || SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                    {
                        status = false;
                    }
                    else
                    {
                        sCount = 0;
                        // wait for a while, the logger may have to wake up
                        Thread.Sleep(25);
                        SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Read(SLUSBXpressDLL.hUSBDevice, ref reply[0], 3, ref sCount, 0);

                        if (sCount != 3 || SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                        {
                            status = false;
                        }
                        else
                        {
                            sCount = 0;
                            int bufferSize = 0;

                            bufferSize = reply[1];
                            bufferSize += reply[2] << 8;
                            // Same little-endian length rule as in checkDeviceSerial, with a limit
                            // of 1536. Bytes 0x00 and 0x06 give 6 << 8 = 1536.
                            if (bufferSize <= 0 || bufferSize > Confblock.Length)
                            {
                                status = false;
                            }
                            else
                            {
                                // wait for a while, the logger may have to wake up
                                Thread.Sleep(25);
                                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Read(SLUSBXpressDLL.hUSBDevice, ref Confblock[0], bufferSize, ref sCount, 0);
                                if (sCount != bufferSize || SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                                {
                                    status = false;
                                }
                                else
                                {
                                    // SplitConfig always copies all 1536 bytes. After a shorter
                                    // reply, the channel blocks therefore receive the unused zero
                                    // tail of this new buffer until the larger read replaces them.
                                    SplitConfig(Confblock);
                                    globalClass.configBlock[1] = 0;
                                }
                            }
                        }
                    }
                    try
                    {
                        SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(ReadTimeout, WriteTimeout);
                        SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Close(SLUSBXpressDLL.hUSBDevice);
                        if (SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                        {
                            status = false;
                        }
                    }
                    catch
                    {
                        status = false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                Debug.WriteLine("#########caught the getconfig");
                status = false;
            }
            loggerFunctions.getDeviceType();
            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70 && !getBigConfig)
            {
                getBigConfig = true;
                // A failed second read fails the whole read, as the first one does.
                if (!getConfig()) status = false;
            }
            else
            {
                getBigConfig = false;
            }
            return status;
        }


        /// <summary>
        /// Writes globalClass.ConfigSize bytes of configuration to the logger: first a command 1
        /// header carrying the size, then the data, then it waits for the logger to answer with
        /// 0xff. Types 64 to 70 send the joined 1536-byte image and the others send configBlock
        /// directly, so ConfigSize must not exceed the length of the array sent.
        /// </summary>
        public bool saveConfig()
        {

            int ReadTimeout = 0;
            int WriteTimeout = 0;
            bool status = true;

            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_GetTimeouts(ref ReadTimeout, ref WriteTimeout);
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(10000, 10000);

            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Open(cmbDevice.SelectedIndex, ref SLUSBXpressDLL.hUSBDevice);
            if (SLUSBXpressDLL.Status == SLUSBXpressDLL.SI_SUCCESS)
            {
                byte[] command = new byte[3];
                byte[] reply = new byte[3];
                byte[] response = new byte[1];
                int sCount = 0;


                command[0] = 1;
                // The size goes low byte first: ConfigSize 1536 (0x0600) gives command bytes 1,
                // 0x00, 0x06. Bits above the lowest 16 are dropped by the masks.
                command[1] = System.Convert.ToByte(globalClass.ConfigSize & 0x000000FF);
                command[2] = System.Convert.ToByte((globalClass.ConfigSize & 0x0000FF00) >> 8);

                // flush any data in buffers before Saving config
                SLUSBXpressDLL.SI_FlushBuffers(SLUSBXpressDLL.hUSBDevice, 1, 1);

                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Write(SLUSBXpressDLL.hUSBDevice, ref command[0], 3, ref sCount, 0);

                if (sCount != 3 || SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                {
                    status = false;
                }
                else
                {
                    sCount = 0;
                    // wait for a while, the logger may have to wake up
                    Thread.Sleep(25);

                    if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
                    {
                        byte[] configJoin = JoinConfigBlock();
                        SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Write(SLUSBXpressDLL.hUSBDevice, ref configJoin[0], globalClass.ConfigSize, ref sCount, 0);
                    }
                    else
                    {
                        SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Write(SLUSBXpressDLL.hUSBDevice, ref globalClass.configBlock[0], globalClass.ConfigSize, ref sCount, 0);
                    }
                    // Fewer bytes sent than ConfigSize counts as a failed save.
                    if (sCount < globalClass.ConfigSize || SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                    {
                        status = false;
                    }
                    else
                    {
                        Thread.Sleep(25);
                        // Reads one byte at a time until the logger sends 0xff or a read fails,
                        // for example by running past the 10-second timeout. Because response
                        // starts at 0 and Status is a success here, at least one read always
                        // happens. Only a failed read makes the save fail.
                        while (SLUSBXpressDLL.Status == SLUSBXpressDLL.SI_SUCCESS && response[0] != 0xff)
                        {
                            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Read(SLUSBXpressDLL.hUSBDevice, ref response[0], 1, ref sCount, 0);
                        }

                        if (SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                        {
                            status = false;
                        }
                    }
                }
                try
                {
                    SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(ReadTimeout, WriteTimeout);
                    SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Close(SLUSBXpressDLL.hUSBDevice);
                    if (SLUSBXpressDLL.Status != SLUSBXpressDLL.SI_SUCCESS)
                    {
                        status = false;
                    }
                }
                catch
                {
                    status = false;
                }
            }
            else
            {
                return false;
            }
            return status;
        }
        /// <summary>
        /// Copies a 1536-byte image into the shared buffers at fixed offsets: bytes 0 to 511 go to
        /// configBlock, then 256 bytes each from offsets 512, 768, 1024 and 1280 go to
        /// ConfigChannel1 to ConfigChannel4. conf must hold at least 1536 bytes and each target
        /// must hold at least the copied length, or Array.Copy throws.
        /// </summary>
        public void SplitConfig(byte[] conf)
        {
            Array.Copy(conf, 0, globalClass.configBlock, 0, 512);
            Array.Copy(conf, 512, globalClass.ConfigChannel1, 0, 256);
            Array.Copy(conf, 768, globalClass.ConfigChannel2, 0, 256);
            Array.Copy(conf, 1024, globalClass.ConfigChannel3, 0, 256);
            Array.Copy(conf, 1280, globalClass.ConfigChannel4, 0, 256);
        }
        /// <summary>
        /// Builds a new 1536-byte array with the same layout SplitConfig reads, so the offsets in
        /// the two methods must be changed together for a read followed by a save to round-trip.
        /// </summary>
        public byte[] JoinConfigBlock()
        {
            byte[] config = new byte[1536];
            Array.Copy(globalClass.configBlock, 0, config, 0, 512);
            Array.Copy(globalClass.ConfigChannel1, 0, config, 512, 256);
            Array.Copy(globalClass.ConfigChannel2, 0, config, 768, 256);
            Array.Copy(globalClass.ConfigChannel3, 0, config, 1024, 256);
            Array.Copy(globalClass.ConfigChannel4, 0, config, 1280, 256);
            return config;
        }
    }
}
