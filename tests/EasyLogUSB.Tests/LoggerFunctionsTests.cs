/*
 * Tests loggerFunctions' rules on a configuration held in globalClass's static arrays, without a
 * logger attached. They cover device types and sizes, logging status, stopping, warnings, user
 * calibration strings, name characters, alarm scaling and measurement units. Block prepares an
 * all-zero configuration of a given type and runs getDeviceType, whose result the type-dependent
 * checks need. Each test then writes bytes at known offsets and asserts what the functions report
 * or change. Because the arrays are static and shared, these tests rely on running one at a time.
 */
using System;
using Xunit;

namespace EasyLogUSB.Tests
{
    public class LoggerFunctionsTests
    {
        /// <summary>
        /// An empty configuration of the given type, read as the program reads one; the main
        /// window fills the bit masks that the flag rules use.
        /// </summary>
        internal static void Block(int type)
        {
            // The window is disposed at once; only what its construction leaves in the static
            // state is kept.
            new outerwin().Dispose();
            // configBlock is allocated at the largest size, 1536, so every offset any type uses
            // fits, and each channel block gets 256 bytes.
            globalClass.configBlock = new byte[1536];
            globalClass.ConfigChannel1 = new byte[256];
            globalClass.ConfigChannel2 = new byte[256];
            globalClass.ConfigChannel3 = new byte[256];
            globalClass.ConfigChannel4 = new byte[256];
            globalClass.configBlock[0] = (byte)type;
            // getDeviceType reads byte 0 and sets ConfigSize, as the next test checks; its boolean
            // result is not used here.
            loggerFunctions.getDeviceType();
        }

        [Fact]
        public void DeviceTypeAcceptsKnownTypesWithTheirConfigSize()
        {
            // Pairs of type and expected ConfigSize; types 27 and 9 share 256, and 64 and 70 are
            // the ends of the 1536-byte range.
            int[,] accepted = { { 2, 64 }, { 3, 128 }, { 27, 256 }, { 9, 256 }, { 64, 1536 }, { 70, 1536 } };
            for (int i = 0; i < accepted.GetLength(0); i++)
            {
                globalClass.configBlock[0] = (byte)accepted[i, 0];
                Assert.True(loggerFunctions.getDeviceType());
                Assert.Equal(accepted[i, 1], globalClass.ConfigSize);
            }
            // 71 lies just above the 64-to-70 range, and 68 being refused shows that the accepted
            // types inside that range are not contiguous.
            foreach (int refused in new[] { 0, 1, 68, 71 })
            {
                globalClass.configBlock[0] = (byte)refused;
                Assert.False(loggerFunctions.getDeviceType());
            }
        }

        [Fact]
        public void StoppedLoggingDelayedAndPushToStartForAnOlderType()
        {
            // For this older type the reading count is the byte at 30, the start delay the byte at
            // 24 and push to start bit 0x80 of byte 47.
            Block(15);
            Assert.True(loggerFunctions.isLoggerStopped());
            Assert.Equal(LoggerStatus.Stopped, loggerFunctions.GetCurrentLoggingStatus());

            globalClass.configBlock[33] = 1;          // running
            globalClass.configBlock[30] = 5;          // five readings
            Assert.False(loggerFunctions.isLoggerStopped());
            Assert.Equal(LoggerStatus.Logging, loggerFunctions.GetCurrentLoggingStatus());

            // With the running flag still set but no readings, a non-zero delay turns the status
            // from Logging to Delayed.
            globalClass.configBlock[30] = 0;
            globalClass.configBlock[24] = 60;         // a start delay
            Assert.False(loggerFunctions.isLoggerStopped());
            Assert.Equal(LoggerStatus.Delayed, loggerFunctions.GetCurrentLoggingStatus());

            // With both a delay and push to start set, push to start wins: the status is
            // WaitingForPushToStart.
            globalClass.configBlock[47] = 0x80;       // push to start
            Assert.False(loggerFunctions.isLoggerStopped());
            Assert.Equal(LoggerStatus.WaitingForPushToStart, loggerFunctions.GetCurrentLoggingStatus());
        }

        [Fact]
        public void StoppedLoggingDelayedAndPushToStartForA64Type()
        {
            // For type 64 the reading count moves to the 32-bit value at 232, while the running
            // flag and delay stay at bytes 33 and 24.
            Block(64);
            Assert.True(loggerFunctions.isLoggerStopped());
            Assert.Equal(LoggerStatus.Stopped, loggerFunctions.GetCurrentLoggingStatus());

            globalClass.configBlock[33] = 1;          // running, word 0
            globalClass.configBlock[232] = 5;         // five readings, 32-bit count
            Assert.False(loggerFunctions.isLoggerStopped());
            Assert.Equal(LoggerStatus.Logging, loggerFunctions.GetCurrentLoggingStatus());

            globalClass.configBlock[232] = 0;
            globalClass.configBlock[24] = 60;
            Assert.False(loggerFunctions.isLoggerStopped());
            Assert.Equal(LoggerStatus.Delayed, loggerFunctions.GetCurrentLoggingStatus());

            globalClass.configBlock[24] = 0;
            // Push to start alone keeps the logger from counting as stopped while the running bit
            // is set; clearing byte 33 then makes it stopped, so the running bit decides.
            globalClass.configBlock[32] = 2;          // start mode 1, push to start
            Assert.False(loggerFunctions.isLoggerStopped());
            globalClass.configBlock[33] = 0;
            Assert.True(loggerFunctions.isLoggerStopped());
        }

        [Fact]
        public void StopClearsTheRunningFlagInTheRightWord()
        {
            Block(27);
            // 0x03 is the running bit plus one more; stopLogger must clear only bit 0, leaving
            // 0x02, and zero the delay at 24.
            globalClass.configBlock[33] = 0x03;
            globalClass.configBlock[24] = 60;
            Assert.True(loggerFunctions.stopLogger());
            Assert.Equal(0x02, globalClass.configBlock[33]);
            Assert.Equal(0, globalClass.configBlock[24]);

            // In push to start mode the span is kept.
            globalClass.configBlock[33] = 0x01;
            globalClass.configBlock[24] = 60;
            globalClass.configBlock[47] = 0x80;
            loggerFunctions.stopLogger();
            Assert.Equal(0, globalClass.configBlock[33]);
            Assert.Equal(60, globalClass.configBlock[24]);

            // Types 64 to 70 clear the primed bit too, in word 0, and leave channel 1 alone.
            Block(64);
            globalClass.configBlock[32] = 0x01;
            globalClass.configBlock[33] = 0x01;
            // Set so that the asserts can show stopLogger leaves channel data unchanged.
            globalClass.ConfigChannel1[19] = 0x01;
            globalClass.configBlock[24] = 60;
            loggerFunctions.stopLogger();
            // Byte 32 going from 0x01 to 0 is the primed bit being cleared.
            Assert.Equal(0, globalClass.configBlock[32]);
            Assert.Equal(0, globalClass.configBlock[33]);
            Assert.Equal(1, globalClass.ConfigChannel1[19]);
            Assert.Equal(0, globalClass.configBlock[24]);
        }

        [Fact]
        public void WarningsReadTheFlagWord()
        {
            Block(27);
            globalClass.configBlock[33] = 0x1F;       // bits 8 to 12
            // Byte 33 is the high byte of the flag word, and 0x1F there sets all five warning
            // entries.
            Assert.Equal(new[] { 1, 1, 1, 1, 1 }, loggerFunctions.getDeviceWarnings());

            // Bit 12 counts only for the types that have a probe or CO sensor.
            globalClass.configBlock[0] = 2;
            // getDeviceType must run again after byte 0 changes, or the type-dependent rule for
            // bit 12 would still use type 27.
            loggerFunctions.getDeviceType();
            Assert.Equal(new[] { 1, 1, 1, 0, 1 }, loggerFunctions.getDeviceWarnings());

            globalClass.configBlock[33] = 0x04;       // bit 10 only
            // Bit 10 alone sets only the second entry, so the result is not in bit order; bit 12,
            // dropped for type 2 above, is the fourth entry.
            Assert.Equal(new[] { 0, 1, 0, 0, 0 }, loggerFunctions.getDeviceWarnings());
        }

        [Fact]
        public void UserCalibrationRoundTrips()
        {
            Block(27);
            // Inputs and adjustments are kept as text for points 1 and 2; the mode is set as text
            // and read back as a number.
            Assert.True(loggerFunctions.setUserCalibInput("-12.5", 1));
            Assert.True(loggerFunctions.setUserCalibInput("100.0", 2));
            Assert.True(loggerFunctions.SetUserCalibAdjustment("+1.5", 1));
            Assert.True(loggerFunctions.SetUserCalibAdjustment("-0.5", 2));
            Assert.True(loggerFunctions.SetUserCalibrationMode("3"));
            Assert.True(loggerFunctions.SetProbeIdName("Probe 7"));
            // M and C are stored as 32-bit floats at offsets 236 and 240, and the asserts read
            // them straight from the block.
            loggerFunctions.SetUserCalibM(1.25f);
            loggerFunctions.SetUserCalibC(-0.75f);

            Assert.Equal("-12.5", loggerFunctions.GetUserCalibInput(1));
            Assert.Equal("100.0", loggerFunctions.GetUserCalibInput(2));
            Assert.Equal("+1.5", loggerFunctions.GetUserCalibAdjustment(1));
            Assert.Equal("-0.5", loggerFunctions.GetUserCalibAdjustment(2));
            Assert.Equal(3, loggerFunctions.GetUserCalibrationMode());
            Assert.Equal("Probe 7", loggerFunctions.GetProbeIdName());
            Assert.Equal(1.25f, BitConverter.ToSingle(globalClass.configBlock, 236));
            Assert.Equal(-0.75f, BitConverter.ToSingle(globalClass.configBlock, 240));

            // A shorter value leaves none of the old one behind; too long or empty is refused.
            Assert.True(loggerFunctions.setUserCalibInput("5", 1));
            Assert.Equal("5", loggerFunctions.GetUserCalibInput(1));
            // Nine characters is over the limit, so the write is refused.
            Assert.False(loggerFunctions.setUserCalibInput("123456789", 1));
            Assert.False(loggerFunctions.SetUserCalibAdjustment("", 1));
            // The refused writes leave the stored value as it was.
            Assert.Equal("5", loggerFunctions.GetUserCalibInput(1));
        }

        [Fact]
        public void NamesRefuseTheReservedCharacters()
        {
            // Letters, digits, space, hyphen and underscore all pass.
            Assert.True(loggerFunctions.checkValidCharacters("Probe A-1_x"));
            // Each string holds one reserved character, the dot and parentheses among them.
            foreach (string bad in new[] { "a\\b", "a\"b", "50%", "a&b", "a*", "a,b", "v1.0", "a/b", "a:b", "<a>", "a?", "a|b", "(a)" })
            {
                Assert.False(loggerFunctions.checkValidCharacters(bad));
            }
        }

        [Fact]
        public void AlarmsOnAScaledInputReadBackAsSet()
        {
            // m 0.01, c 1, scale 2 and the user calibration 0..10 to 0..10: a count of 400 reads
            // (0.01 * 400 + 1) * 2 = 10.
            Block(4);
            // Byte 46 is set to 1 before the calibration points and the m, c and scale floats at
            // offsets 36, 40 and 108 are written.
            globalClass.configBlock[46] = 1;
            loggerFunctions.setCalValue("input1", "0");
            loggerFunctions.setCalValue("output1", "0");
            loggerFunctions.setCalValue("input2", "10");
            loggerFunctions.setCalValue("output2", "10");
            BitConverter.GetBytes(0.01f).CopyTo(globalClass.configBlock, 36);
            BitConverter.GetBytes(1f).CopyTo(globalClass.configBlock, 40);
            BitConverter.GetBytes(2f).CopyTo(globalClass.configBlock, 108);

            // getRawValue runs the chain backwards: 10 / 2 = 5, minus 1 is 4, divided by 0.01
            // gives 400.
            Assert.Equal(400, loggerFunctions.getRawValue(10));
            // Both setters go through the same scaling, so each alarm reads back as 10.0, shown
            // with one decimal.
            loggerFunctions.setAlarmValue(1, 1, 10);
            Assert.Equal("10.0", loggerFunctions.getAlarmValue(1, 1));
            loggerFunctions.SetAlarmValueSwappedRaw(1, 2, 10);
            Assert.Equal("10.0", loggerFunctions.getAlarmValue(1, 2));
        }

        [Fact]
        public void MeasurementUnitsNameDirectAndAlternatingCurrent()
        {
            // For type 26, byte 46 chooses both the unit and whether the reading is direct or
            // alternating current.
            Block(26);
            globalClass.configBlock[46] = 0;          // mV, d.c.
            Assert.Equal("mV d.c", loggerFunctions.GetActDisplayUnit());
            globalClass.configBlock[46] = 3;          // A, a.c.
            Assert.Equal("A a.c", loggerFunctions.GetActDisplayUnit());
        }
    }
}
