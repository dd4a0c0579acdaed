using System;
using System.IO;
using Xunit;

namespace EasyLogUSB.Tests
{
    public class CalibrationRulesTests
    {
        [Fact]
        public void SingleAndDualPointSlopeAndOffset()
        {
            LoggerFunctionsTests.Block(27);
            loggerFunctions.SetUserCalibAdjustment("+1.5", 1);
            loggerFunctions.SetUserCalibrationMode("1");
            new CalibrateTc(0).convertWithinBounds();
            Assert.Equal(1f, BitConverter.ToSingle(globalClass.configBlock, 236));
            Assert.Equal(1.5f, BitConverter.ToSingle(globalClass.configBlock, 240));

            // (0, 1) and (100, 99): slope 0.98, offset 1.
            loggerFunctions.setUserCalibInput("0.0", 1);
            loggerFunctions.setUserCalibInput("100.0", 2);
            loggerFunctions.SetUserCalibAdjustment("+1.0", 1);
            loggerFunctions.SetUserCalibAdjustment("-1.0", 2);
            loggerFunctions.SetUserCalibrationMode("3");
            new CalibrateTc(0).convertWithinBounds();
            Assert.Equal(0.98f, BitConverter.ToSingle(globalClass.configBlock, 236), 5);
            Assert.Equal(1f, BitConverter.ToSingle(globalClass.configBlock, 240), 5);

            // Two equal points give no line, and the slope and offset stay.
            loggerFunctions.setUserCalibInput("0.0", 2);
            Dialogs.Answer();
            new CalibrateTc(0).convertWithinBounds();
            Assert.Equal(new[] { "EasyLog USB: Error with calibration values" }, Dialogs.Seen.ToArray());
            Assert.Equal(0.98f, BitConverter.ToSingle(globalClass.configBlock, 236), 5);
        }

        [Fact]
        public void AdjustmentConversionsRoundAndClamp()
        {
            LoggerFunctionsTests.Block(27);
            CalibrateTc fahrenheit = new CalibrateTc(1);
            Assert.Equal(4.0f, fahrenheit.convertCtoFAdjustment("2.3"));
            Assert.Equal(4.1f, fahrenheit.convertCtoFAdjustment("2.3", 0.1), 4);
            Assert.Equal(18f, fahrenheit.convertCtoFAdjustment("12", 0.1));
            Assert.Equal(-18f, fahrenheit.convertCtoFAdjustment("-12"));

            CalibrateTc celsius = new CalibrateTc(0);
            Assert.Equal(3.0f, celsius.convertFtoCAdjustment("5.0"));
            Assert.Equal(2.8f, celsius.convertFtoCAdjustment("5.0", 0.1), 4);
            Assert.Equal(-10f, celsius.convertFtoCAdjustment("-30"));
            Assert.Equal(10f, celsius.convertFtoCAdjustment("30", 0.1));
        }

        [Fact]
        public void TemporarySetupIsCreatedEmptyAndLoadsBack()
        {
            using (new Folder())
            {
                globalClass.gfxconfig.configBlock = new byte[] { 1, 2, 3 };
                new TemporyConfig("65").LoadConfig();
                Assert.True(File.Exists("tempconfig65"));
                Assert.Equal(new byte[512], globalClass.gfxconfig.configBlock);
                Assert.Equal(new byte[256], globalClass.gfxconfig.ConfigChannel4);

                globalClass.gfxconfig.configBlock[10] = 42;
                globalClass.gfxconfig.ConfigChannel2[3] = 7;
                new TemporyConfig("65").SaveConfig();
                globalClass.gfxconfig = new GFXCONFIG();
                new TemporyConfig("65").LoadConfig();
                Assert.Equal(42, globalClass.gfxconfig.configBlock[10]);
                Assert.Equal(7, globalClass.gfxconfig.ConfigChannel2[3]);
                Assert.False(File.Exists("tempconfig64"));
            }
        }
    }
}
