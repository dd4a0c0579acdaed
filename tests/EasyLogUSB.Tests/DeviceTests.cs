/*
 * Exercises DeviceDataFunctions against a logger whose memory is the temporary file that Logger
 * sets up. Each test writes the bytes it wants into l.Path, connects through the main menu's
 * device list, then checks globalClass's static fields and l.Memory, which rereads the file. The
 * tests check that getConfig and saveConfig move the right range of bytes for each logger type,
 * that the right device is opened, that the serial check and the retries on a silent logger
 * behave, and what the user is shown. Connect must succeed before any read or write.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EasyLogUSB.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Fails the test at once if checkdevice finds no logger, so later asserts never run
        /// against an unconnected object.
        /// </summary>
        private static DeviceDataFunctions Connect(Logger l)
        {
            DeviceDataFunctions ddf = new DeviceDataFunctions(l.Window.menu.cmbDevice);
            Assert.True(ddf.checkdevice());
            return ddf;
        }

        [Fact]
        public void OlderTypesReadAndWriteTheirOwnSize()
        {
            using (Logger l = new Logger())
            {
                byte[] file = l.Memory;
                file[0] = 3;                           // a 128-byte type
                file[1] = 9;
                file[200] = 7;
                File.WriteAllBytes(l.Path, file);
                DeviceDataFunctions ddf = Connect(l);

                // Reading the whole memory still brings byte 200 into configBlock, while the test
                // expects byte 1 to read as 0 rather than the 9 written above.
                Assert.True(ddf.getConfig());
                Assert.Equal(3, globalClass.loggertype);
                Assert.Equal(0, globalClass.configBlock[1]);
                Assert.Equal(7, globalClass.configBlock[200]);

                // Type 3 has a ConfigSize of 128, so offset 100 lies inside the range saveConfig
                // writes and 200 outside it, which is why the file keeps 7 at offset 200.
                globalClass.configBlock[100] = 1;
                globalClass.configBlock[200] = 2;
                Assert.True(ddf.saveConfig());
                Assert.Equal(1, l.Memory[100]);
                Assert.Equal(7, l.Memory[200]);
                Assert.Equal(0, l.Memory[1]);
            }
        }

        [Fact]
        public void Types64To70ReadAndWriteTheWholeBlockWithChannelsInTheirSlots()
        {
            using (Logger l = new Logger())
            {
                // The file is laid out as 512 main bytes followed by channels 1 to 4 of 256 bytes
                // each, starting at 512, 768, 1024 and 1280; offset 600 maps to channel 1 byte 88
                // and 1535 to channel 4 byte 255.
                byte[] file = new byte[1536];
                file[0] = 64;
                file[600] = 1;                         // channel 1, byte 88
                file[1535] = 4;                        // channel 4, last byte
                File.WriteAllBytes(l.Path, file);
                DeviceDataFunctions ddf = Connect(l);

                Assert.True(ddf.getConfig());
                Assert.Equal(1536, globalClass.ConfigSize);
                Assert.Equal(1, globalClass.ConfigChannel1[88]);
                Assert.Equal(4, globalClass.ConfigChannel4[255]);

                globalClass.ConfigChannel2[5] = 2;
                globalClass.ConfigChannel3[6] = 3;
                Assert.True(ddf.saveConfig());
                // Edits to channels 2 and 3 must land at their base offsets, and channel 4's last
                // byte, left untouched, must survive the write.
                Assert.Equal(2, l.Memory[768 + 5]);
                Assert.Equal(3, l.Memory[1024 + 6]);
                Assert.Equal(4, l.Memory[1535]);

                // The main block reads, but the channel blocks are too long to: the read fails.
                file = new byte[1600];
                file[0] = 64;
                File.WriteAllBytes(l.Path, file);
                Assert.False(ddf.getConfig());
            }
        }

        [Fact]
        public void ALoggerListedAfterAnotherDeviceIsTheOneOpened()
        {
            using (Logger l = new Logger())
            {
                // With this variable set, the test expects another device ahead of the logger in
                // the list, so the logger is the one selected at index 1.
                Environment.SetEnvironmentVariable("EASYLOG_OTHER_DEVICE", "USB Keyboard");
                try
                {
                    DeviceDataFunctions ddf = Connect(l);
                    Assert.Equal(1, l.Window.menu.cmbDevice.SelectedIndex);
                    Assert.True(ddf.getConfig());
                    Assert.Equal(27, globalClass.loggertype);
                }
                finally
                {
                    // Cleared in finally so that later tests, which run one at a time in the same
                    // process, see only the logger.
                    Environment.SetEnvironmentVariable("EASYLOG_OTHER_DEVICE", null);
                }
            }
        }

        [Fact]
        public void SerialCheckRefusesAnotherLogger()
        {
            using (Logger l = new Logger())
            {
                DeviceDataFunctions ddf = Connect(l);
                Assert.True(ddf.getConfig());
                Assert.True(ddf.checkDeviceSerial());

                byte[] file = l.Memory;
                // Inverting byte 55 after getConfig makes checkDeviceSerial refuse, so the check
                // compares the logger's current memory with what was read before.
                file[55] ^= 0xFF;
                File.WriteAllBytes(l.Path, file);
                Assert.False(ddf.checkDeviceSerial());
            }
        }

        [Fact]
        public void ALoggerThatDoesNotAnswerIsTriedThreeTimes()
        {
            using (Logger l = new Logger())
            {
                // An empty memory file leaves the logger with nothing to answer.
                File.WriteAllBytes(l.Path, new byte[0]);
                // No answers are queued, so the single error box is closed with OK.
                Dialogs.Answer();
                Stopwatch watch = Stopwatch.StartNew();
                l.Window.menu.Setup();

                // Two pauses of a second lie between the three tries.
                Assert.True(watch.ElapsedMilliseconds >= 2000);
                Assert.Equal(new[] { "Error communicating with logger: Please disconnect and re-connect your data logger to the PC and try again" }, Dialogs.Seen.ToArray());
                // After the failed tries the menu stays the visible page.
                Assert.Same(l.Window.menu, l.Page<mainmenu>());
            }
        }
    }
}
