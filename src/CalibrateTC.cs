/*
 * Loads the logger's stored user calibration for a thermocouple, rescales it to the unit passed
 * in, then turns it into a slope m and offset c and writes them back. The constructor reads two
 * adjustments and two input temperatures, converts them when the stored unit differs, and falls
 * back to "+0.0" for blank adjustments. The properties expose those strings. Later,
 * convertWithinBounds reads the calibration mode and, for mode 1 or 3, parses the held strings and
 * sends m and c through loggerFunctions. The constructor's unit also sets the adjustment clamp
 * that every conversion uses.
 */
using System;
using System.Windows.Forms;

namespace EasyLogUSB
{
    class CalibrateTc
    {
        private short maxRead = 0;
        private short minRead = 0;
        /// <summary>
        /// Limits for an adjustment in the constructor's unit: ±10 when the unit code is 0, ±18
        /// otherwise; every adjustment conversion clamps to these.
        /// </summary>
        private short maxAdjust = 0;
        private short minAdjust = 0;

        private long offset = 0;

        /// <summary>
        /// Clamp limits for converted input temperatures, one pair per unit; convertCtoF uses the
        /// Fahrenheit pair and convertFtoC the Celsius pair.
        /// </summary>
        private short maxFahr =  2174;
        private short minFahr = -328;
        private short maxCel = 1350;
        private short minCel = -200;

        private string defin1 = "25.0";
        private string defin2 = "100.0";
        /// <summary>
        /// Substituted at the end of the constructor for an adjustment that is still an empty
        /// string.
        /// </summary>
        private string defAdj = "+0.0";

        /// <summary>
        /// Adjustment and input-temperature strings for the two points, held in the constructor's
        /// unit with one decimal once converted.
        /// </summary>
        private string point1adjustval1_h = "";
        private string point2adjustval1_h =  "";
        private string pointT1 = "";
        private string pointT2 =  "";

        /// <summary>
        /// Unit code from the caller's settings; the F to C branch treats 0 as Celsius.
        /// </summary>
        private short deg = 0;
        private short userCalibIn = 0;

        public CalibrateTc(short settingsDeg)
        {
            deg = settingsDeg;
            // Unit the stored calibration was saved in; it is compared with deg below to decide
            // whether the values need converting.
            short scale = loggerFunctions.getCalibrationScaleTempUnit();
            point1adjustval1_h = loggerFunctions.GetUserCalibAdjustment(1);
            point2adjustval1_h = loggerFunctions.GetUserCalibAdjustment(2);
            pointT1 = loggerFunctions.GetUserCalibInput(1);
            pointT2 = loggerFunctions.GetUserCalibInput(2);

            // Set before any conversion, because the adjustment converters clamp to these limits.
            if (settingsDeg == 0)
            {
                minAdjust = -10;
                maxAdjust = 10;
            }
            else
            {
                minAdjust = -18;
                maxAdjust = 18;
            }

            if (scale == deg)
            {
                // same unit, do nothing
            }
            else
            {
                double resolution;

                // Any mismatch other than deg 0 with scale 1 takes the C to F branch.
                if (deg == 0 && scale == 1) // F to C
                {
                    // Adjustments are rounded to steps of this size after scaling, or 0.1 for
                    // logger type 27.
                    resolution = 0.5;

                    if (globalClass.loggertype == 27)
                    {
                        resolution = 0.1;      // in C the on/offset can resolve 0.5 but DIFF range is limited
                    }

                    // Adjustments are differences, so they scale by 1.8 only; the input points
                    // below are re-read from the logger and converted as absolute temperatures
                    // through ftoc.
                    point1adjustval1_h = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}",
                        convertFtoCAdjustment(point1adjustval1_h, resolution));
                    point2adjustval1_h = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}",
                        convertFtoCAdjustment(point2adjustval1_h, resolution));
                    pointT1 = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}",
                        convertFtoC(loggerFunctions.GetUserCalibInput(1)));
                    pointT2 = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}",
                        convertFtoC(loggerFunctions.GetUserCalibInput(2)));
                }
                else // C to F
                {
                    // Same step choice as the F to C branch.
                    resolution = 0.5;

                    if (globalClass.loggertype == 27)
                    {
                        resolution = 0.1;      // in C the on/offset can resolve 0.5 but DIFF range is limited
                    }

                    point1adjustval1_h = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}",
                        convertCtoFAdjustment(point1adjustval1_h, resolution));
                    point2adjustval1_h = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}",
                        convertCtoFAdjustment(point2adjustval1_h, resolution));
                    pointT1 = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}",
                        convertCtoF(loggerFunctions.GetUserCalibInput(1)));
                    pointT2 = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}",
                        convertCtoF(loggerFunctions.GetUserCalibInput(2)));
                }
            }

            // Runs after any conversion, so a blank stored adjustment becomes +0.0 in either unit;
            // the input points get no default.
            if (point1adjustval1_h == "") point1adjustval1_h = defAdj;
            if (point2adjustval1_h == "") point2adjustval1_h = defAdj;
        }

        /// <summary>
        /// Read-only; the four strings are set only by the constructor.
        /// </summary>
        public string Adjust1
        {
            get { return point1adjustval1_h; }
        }

        public string Adjust2
        {
            get { return point2adjustval1_h; }
        }

        public string Point1
        {
            get { return pointT1; }
        }

        public string Point2
        {
            get { return pointT2; }
        }

        public void convertWithinBounds()
        {
            short calibrationMode;

            calibrationMode = loggerFunctions.GetUserCalibrationMode();

            // Mode 1 uses one point as a plain offset, mode 3 fits a line through two points, and
            // any other mode writes nothing; the bool results are discarded here.
            if (calibrationMode == 1)
            {
                calcAndSetSingleModeMC();
            }
            else if (calibrationMode == 3)
            {
                calcAndSetDualModeMC();
            }
        }

        /// <summary>
        /// Parses an absolute Celsius temperature, converts it with ctof and clamps it to
        /// minFahr..maxFahr.
        /// </summary>
        private double convertCtoF(string t)
        {
            double newtemperature;
            double temperature = loggerFunctions.StringToDouble(t);
            newtemperature = loggerFunctions.ctof(temperature);

            // clamp to limits
            if (newtemperature > maxFahr) newtemperature = maxFahr;
            if (newtemperature < minFahr) newtemperature = minFahr;
            return newtemperature;
        }

        /// <summary>
        /// Parses an absolute Fahrenheit temperature, converts it with ftoc and clamps it to
        /// minCel..maxCel.
        /// </summary>
        private double convertFtoC(string t)
        {
            double newtemperature;

            double temperature = loggerFunctions.StringToDouble(t);
            newtemperature = loggerFunctions.ftoc(temperature);

            // clamp to limits
            if (newtemperature < minCel) newtemperature = minCel;
            if (newtemperature > maxCel) newtemperature = maxCel;
            return newtemperature;
        }

        /// <summary>
        /// Scales a Celsius difference to Fahrenheit in fixed 0.5 steps: +2.3 gives 4.14, which is
        /// 8.28 steps, rounded to 8, so 4.0. Math.Round sends exact halves to the even step. The
        /// constructor uses the overload below instead.
        /// </summary>
        public float convertCtoFAdjustment(string t)
        {
            float newAdjust = 0;
            double tpoint = loggerFunctions.StringToDouble(t);

            tpoint = Math.Round(tpoint * 1.8 / 0.5) * 0.5;

            // Clamps to the limits set in the constructor, so the caller builds it with the unit
            // of the result.
            if (tpoint > maxAdjust) newAdjust = maxAdjust;
            else if (tpoint < minAdjust) newAdjust = minAdjust;
            else
            {
                newAdjust = Convert.ToSingle(tpoint, loggerFunctions.FormatProvider());
            }

            return newAdjust;
        }
        /// <summary>
        /// Same as above with a chosen step: +2.3 C at 0.1 gives 41.4 steps, rounded to 41, so 4.1
        /// F, then clamped to ±18 when deg is 1.
        /// </summary>
        public float convertCtoFAdjustment(string t, double resolution)
        {
            float newAdjust = 0;
            double tpoint = loggerFunctions.StringToDouble(t);

            tpoint = Math.Round(tpoint * 1.8 / resolution) * resolution;

            if (tpoint > maxAdjust) newAdjust = maxAdjust;
            else if (tpoint < minAdjust) newAdjust = minAdjust;
            else
            {
                newAdjust = Convert.ToSingle(tpoint, loggerFunctions.FormatProvider());
            }

            return newAdjust;
        }
        /// <summary>
        /// Scales a Fahrenheit difference to Celsius in 0.5 steps: -9 F gives -5.0 C, while 20 F
        /// gives 11.1, which is 22 steps, so 11.0, clamped to 10 when deg is 0.
        /// </summary>
        public float convertFtoCAdjustment(string t)
        {
            float newAdjust = 0;
            double tpoint = loggerFunctions.StringToDouble(t);

            tpoint = Math.Round(tpoint / 1.8 / 0.5) * 0.5;

            if (tpoint > maxAdjust) newAdjust = maxAdjust;
            else if (tpoint < minAdjust) newAdjust = minAdjust;
            else
            {
                newAdjust = Convert.ToSingle(tpoint, loggerFunctions.FormatProvider());
            }

            return newAdjust;
        }
        /// <summary>
        /// Same with a chosen step; 0.1 steps keep 20 F as 11.1 before the clamp.
        /// </summary>
        public float convertFtoCAdjustment(string t, double resolution)
        {
            float newAdjust = 0;
            double tpoint = loggerFunctions.StringToDouble(t);

            tpoint = Math.Round(tpoint / 1.8 / resolution) * resolution;

            if (tpoint > maxAdjust) newAdjust = maxAdjust;
            else if (tpoint < minAdjust) newAdjust = minAdjust;
            else
            {
                newAdjust = Convert.ToSingle(tpoint, loggerFunctions.FormatProvider());
            }

            return newAdjust;
        }

        private bool calcAndSetSingleModeMC()
        {
            // Single-point mode keeps the slope at 1 and uses the first adjustment as the offset
            // c.
            float m = 1;
            float c = 0; // default.

            try
            {
                // A string that does not parse shows a warning and returns false before anything
                // is written.
                c = Convert.ToSingle(point1adjustval1_h, loggerFunctions.FormatProvider());
            }
            catch
            {
                MessageBox.Show("Error with calibration values", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The || short-circuits, so a failed SetUserCalibM skips SetUserCalibC.
            if (loggerFunctions.SetUserCalibM(m) == false || loggerFunctions.SetUserCalibC(c) == false)
            {
                return false;
            }

            return true;
        }

        private bool calcAndSetDualModeMC()
        {
            long e1 = globalClass.configBlock[236];
            e1 += globalClass.configBlock[237] << 8;
            e1 += globalClass.configBlock[238] << 16;
            e1 += globalClass.configBlock[239] << 24;
            long e2 = globalClass.configBlock[240];
            e2 += globalClass.configBlock[241] << 8;
            e2 += globalClass.configBlock[242] << 16;
            e2 += globalClass.configBlock[243] << 24;
            float max = BitConverter.ToSingle(globalClass.configBlock, 236);
            float min = BitConverter.ToSingle(globalClass.configBlock, 240);

            float t1 = 0;
            float t2 = 0;
            float h1 = 0;
            float h2 = 0;

            try
            {
                // Any of the four strings failing to parse aborts the whole fit before any value
                // is written.
                t1 = Convert.ToSingle(pointT1, loggerFunctions.FormatProvider());
                t2 = Convert.ToSingle(pointT2, loggerFunctions.FormatProvider());
                h1 = Convert.ToSingle(point1adjustval1_h, loggerFunctions.FormatProvider());
                h2 = Convert.ToSingle(point2adjustval1_h, loggerFunctions.FormatProvider());
            }
            catch
            {
                MessageBox.Show("Error with calibration values", "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }


            // Each corrected reading r is the input point plus its adjustment; m and c describe
            // the line through (t1, r1) and (t2, r2).
            float r1 = t1 + h1;
            float r2 = t2 + h2;

            // Two equal points give no line, so nothing is written.
            if (t1 == t2)
            {
                MessageBox.Show("Error with calibration values", "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Example: t1 0, h1 +1, t2 100, h2 +2 give r1 1 and r2 102, so m = -101 / -100 = 1.01
            // and c = (0 - 100) / -100 = 1, mapping 0 to 1 and 100 to 102.
            float m = (r1 - r2) / (t1 - t2);
            float c = (t1 * r2 - t2 * r1) / (t1 - t2);

            // Same short-circuit as single mode: C is written only after M succeeds.
            if (loggerFunctions.SetUserCalibM(m) == false || loggerFunctions.SetUserCalibC(c) == false)
            {
                return false;
            }

            return true;
        }
    }
}
