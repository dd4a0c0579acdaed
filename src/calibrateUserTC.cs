/*
 * Edits a logger's user calibration on one wizard page: the scale that values are entered in,
 * single- or dual-point mode, a reading and an adjustment for each point, and a probe name. Load
 * reads the stored settings through loggerFunctions, fills the adjustment drop-down lists and
 * shows the values. A scale switch rebuilds the lists and converts what was entered. Back and Next
 * call saveGlobs, which checks and writes each setting and then derives and writes a slope and an
 * intercept. Values live in hidden "_h" text boxes while the user sees the matching "sel" and
 * "tctext" boxes, and the ignoreit flag stops each pair from writing back to the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using CustomControls;
using System.Globalization;

namespace EasyLogUSB
{
    /// <summary>
    /// A borderless page of the parent wizard, reached through m_parent. Picture boxes stand in for
    /// buttons and radio buttons, with real Button and RadioButton controls under them for the
    /// keyboard. Panels filled with Label rows stand in for drop-down lists, and each list has its
    /// own custom scrollbar, border frame and opener image. Load and saveGlobs act only when
    /// globalClass.alarmConfigType is 1.
    /// </summary>
    public class calibrateUserTC : Form
    {

        /// <summary>
        /// The wizard window that owns this page; it is used to cancel, to go back, to show the
        /// next page and to hold the form freezer.
        /// </summary>
        private outerwin m_parent;
        /// <summary>
        /// Set true around code that writes a text box or check box whose change handler would
        /// otherwise copy the value back or rerun a conversion; each handler that tests it skips
        /// its work while it is true.
        /// </summary>
        private bool ignoreit = false;
        /// <summary>
        /// Rows made by the latest poplists call. Every caller fills the point 1 list and then the
        /// point 2 list with the same range, so this holds the point 2 rows, whose texts and names
        /// match the point 1 rows one for one; both adjustment key handlers step through it.
        /// </summary>
        private List<Label> alarmsList;
        /// <summary>
        /// The key handler for the mode list acts only when this is set.
        /// </summary>
        private List<Label> typeList;
        /// <summary>
        /// Converter for adjustments, made again before each use with the scale it should work in.
        /// </summary>
        private CalibrateTc ctc;

        #region minMaxCustom

        /// <summary>
        /// Allowed range for a reading in the page's current scale. Load and reAdjustValues copy it
        /// from the Celsius or Fahrenheit limits below, and saveGlobs checks both readings against
        /// it.
        /// </summary>
        private double maxRead = 0;
        private double minRead = 0;
        /// <summary>
        /// Adjustment limits in the page's scale: ±10 in Celsius and ±18 in Fahrenheit, since a
        /// step of 10 Celsius degrees is 18 Fahrenheit degrees. convertWithinBounds clamps stored
        /// adjustments to them.
        /// </summary>
        private Int16 maxAdjust = 0;
        private Int16 minAdjust = 0;
        private long offset = 0;

        /// <summary>
        /// Fixed reading limits per scale. convertCtoF and convertFtoC clamp their results to them,
        /// and reConvertWithinBounds clamps readings to the old scale's pair before converting.
        /// </summary>
        private double maxFahr = 2174;
        private double minFahr = -328;
        private double maxCel = 1350;
        private double minCel = -200;

        /// <summary>
        /// Readings shown when the stored input for a point is not a number: 25.0 and 100.0 in
        /// Celsius, the same temperatures as 77.0 and 212.0 in Fahrenheit. defAdj is used when an
        /// adjustment matches no list row.
        /// </summary>
        private String defin1 = "25.0";
        private String defin2 = "100.0";
        private String defAdj = "+0.0";

        #endregion

        /// <summary>
        /// Rows currently painted in the highlight colour. They start as detached labels so
        /// l_MouseEnter can reset their colour before any real row has been highlighted, and never
        /// meets a null.
        /// </summary>
        private Label currentHighlightedPoint1 = new Label();
        private Label currentHighlightedPoint2 = new Label();
        /// <summary>
        /// Highlight colour for the chosen or hovered row. The dehighlight colour equals the list
        /// panels' own background, so a reset row blends back in.
        /// </summary>
        private Color highlightedColor = Color.FromArgb(51, 153, 255);
        private Color dehighlightedColor = Color.FromArgb(43, 43, 43);
        private Label currentHighlightedType = new Label();
        /// <summary>
        /// True while point 2 is in use. saveGlobs picks the two-point slope and intercept when
        /// true and the single-point offset when false, and the point 2 opener only opens its list
        /// when true.
        /// </summary>
        private bool dualMode = true;

        /// <summary>
        /// Takes the wizard window that owns the page. hookEvents must run after
        /// InitializeComponent, since it walks the controls that call creates. Layout stays
        /// suspended from here until the end of calibrateUserTC_Load.
        /// </summary>
        public calibrateUserTC(outerwin frm1)
        {
            InitializeComponent();
            // Cache all painting in a buffer
            this.SetStyle(ControlStyles.UserPaint |
                 ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            m_parent = frm1;
            hookEvents();
            this.SuspendLayout();
        }

        /// <summary>
        /// Shows the controls for the current configuration, reads the stored mode, scale, probe
        /// name, readings and adjustments, fills the adjustment lists for that scale, sets up the
        /// scrollbars and finally clears ignoreRecalc. Until that last line runs, scale events
        /// raised while the controls are being set only rebuild the lists and do not convert the
        /// entered values.
        /// </summary>
        private void calibrateUserTC_Load(object sender, EventArgs e)
        {
            // Config data
            Int64 temp = globalClass.configBlock[236];
            temp += globalClass.configBlock[237] << 8;
            temp += globalClass.configBlock[238] << 16;
            temp += globalClass.configBlock[239] << 24;

            Int64 temp2 = globalClass.configBlock[240];
            temp2 += globalClass.configBlock[241] << 8;
            temp2 += globalClass.configBlock[242] << 16;
            temp2 += globalClass.configBlock[243] << 24;
            
            float f = BitConverter.ToSingle(globalClass.configBlock, 236);
            float f2 = BitConverter.ToSingle(globalClass.configBlock, 240);
            
            //we only want to display those components for the right logger
            foreach (Control c in Controls)
            {
                // Only top-level controls whose name ends with the configuration digit are made
                // visible; with alarmConfigType 1 that includes point1_Lbl1, tctext_1 and tempc1.
                // Rows inside the list panels are not in this collection and are not touched.
                if (c.Name.Substring(c.Name.Length - 1) == (globalClass.alarmConfigType).ToString())
                {
                    c.Visible = true;
                }
            }
            
            // Only configuration 1 has settings on this page; for any other value the controls
            // keep their designer state.
            switch (globalClass.alarmConfigType)
            {
                case 1:
                    {
                        hideTCPullDown();
                        // Mode 1 is single point and 3 is dual point, matching the labels type1
                        // and type3. A stored 0 is shown as single point and a stored 2 as dual
                        // point.
                        Int16 mode = loggerFunctions.GetUserCalibrationMode();
                        if (mode == 0) mode = 1;
                        if (mode == 2) mode = 3; //temp fix for old calibration mode of 2
                        // Setting the hidden mode raises tctype1_h_TextChanged, which copies the
                        // text of label type1 or type3 into tctext_1.
                        tctype1_h.Text = mode.ToString();
                        offset = loggerFunctions.getSamplePeriod();

                        // Scale unit 0 is Celsius. The list step is 0.1 when loggertype is 27 and
                        // 0.5 otherwise; with 0.5 each list runs +10.0, +9.5 … -10.0, which is 41
                        // rows of 17 pixels, 697 pixels of rows plus a 3 pixel spacer.
                        if (loggerFunctions.getCalibrationScaleTempUnit() == 0) // metric
                        {
                            defin1 = "25.0";
                            defin2 = "100.0";
                            defAdj = "+0.0";
                            maxRead = maxCel;
                            minRead = minCel;
                            maxAdjust = 10;
                            minAdjust = -10;
                            if (globalClass.loggertype == 27)
                            {
                                poplists(point1adjustpulldown1, -10, 10, 0.1);
                                poplists(point2adjustpulldown1, -10, 10, 0.1);
                            }
                            else
                            {
                                poplists(point1adjustpulldown1, -10, 10, 0.5);
                                poplists(point2adjustpulldown1, -10, 10, 0.5);
                            }
                            point1Measure1.Text = "°C";
                            point1measure21.Text = "°C";
                            point2Measure1.Text = "°C";
                            point2Measure21.Text = "°C";
                        }
                        else // imperial
                        {
                            // Fahrenheit keeps the measure labels at the °F text set by the
                            // designer. With step 0.5 the lists run +18.0 down to -18.0, 73 rows.
                            defin1 = "77.0";
                            defin2 = "212.0";
                            maxRead = maxFahr;
                            minRead = minFahr;
                            maxAdjust = 18;
                            minAdjust = -18;
                            if (globalClass.loggertype == 27)
                            {
                                poplists(point1adjustpulldown1, -18, 18, 0.1);
                                poplists(point2adjustpulldown1, -18, 18, 0.1);
                            }
                            else
                            {
                                poplists(point1adjustpulldown1, -18, 18, 0.5);
                                poplists(point2adjustpulldown1, -18, 18, 0.5);
                            }
                        }

                        if (loggerFunctions.getCalibrationScaleTempUnit() == 0) // metric
                        {
                            // Checking the box raises tempunit1_CheckedChanged with ignoreit
                            // false, which rebuilds both lists again through reAdjustValues;
                            // ignoreRecalc is still true, so reConvertWithinBounds returns at once
                            // and the values are not converted.
                            tempunit1_h.Checked = true;
                            tempc1.Image = EasyLogUSB.Properties.Resources.radio_on;
                            tempf1.Image = EasyLogUSB.Properties.Resources.radio_off;
                            // This raises falseDeg_CheckedChanged, which only sets tempunit1_h and
                            // the other radio to the states they already have.
                            falseDegC1.Checked = true;
                            falseDegF1.Checked = false;
                        }
                        else // imperial
                        {
                            // The box is unchecked from the designer, so this raises no change
                            // event and the lists are built only once, above.
                            tempunit1_h.Checked = false;
                            tempc1.Image = EasyLogUSB.Properties.Resources.radio_off;
                            tempf1.Image = EasyLogUSB.Properties.Resources.radio_on;
                            falseDegC1.Checked = false;
                            falseDegF1.Checked = true;
                        }

                        // Single-point mode greys out and hides the point 2 inputs, so saveGlobs
                        // skips them.
                        if (mode == 1)
                        {
                            disablePoint2();
                            dualMode = false;
                        }


                        #region alarm1

                        // ProbeName_TextChanged filters the name as it is set.
                        probeName_Tb1.Text = loggerFunctions.GetProbeIdName();
                    
                        // Relies on the lists built above: setting an adjustment box looks its row
                        // up by name to fill the selector.
                        convertWithinBounds();

                        // Both lists start closed; the point 2 opener shows the greyed image in
                        // single-point mode.
                        hidePoint2AdjustPullDown1();
                        hidePoint1AdjustPullDown1();

                        #endregion


                        break;
                    }
            }

            float tempValue = BitConverter.ToSingle(globalClass.configBlock, 236);
            float tempValue2 = BitConverter.ToSingle(globalClass.configBlock, 240);

            BackgroundImage = EasyLogUSB.Properties.Resources.background;
            BackgroundImageLayout = ImageLayout.Stretch;

            // ignoreRecalc is still true, so this also highlights the rows matching the current
            // adjustments and scrolls each list to them.
            setupScrollbar();

            // Pairs with SuspendLayout in the constructor.
            ResumeLayout();

            // From now on a scale switch converts the entered values in reConvertWithinBounds.
            ignoreRecalc = false;

        }

        /// <summary>
        /// Greys out and hides the point 2 reading and adjustment inputs and clears dualMode.
        /// saveGlobs tests defread2sel1.Enabled and point2adjustsel1.Enabled, so a disabled point 2
        /// is neither checked nor written; the hidden values themselves are kept.
        /// </summary>
        private void disablePoint2()
        {
           // Offset value 2
            defread2val1_h.Enabled = false;
            defread2val1_h.ForeColor = Color.Gray;
            defread2sel1.Enabled = false;
            defread2sel1.Visible = false;
            point2_Lbl1.ForeColor = Color.Gray;
            point2adjustval1_h.Enabled = false;
            point2adjustval1_h.ForeColor = Color.Gray;
            point2adjustsel1.Enabled = false;
            point2adjustsel1.Visible = false;
            point2_Lbl1.ForeColor = Color.Gray;
            adjust2_Lbl1.ForeColor = Color.Gray;
            dualMode = false;
            hidePoint2AdjustPullDown1();

            point2Measure1.ForeColor = Color.Gray;
            point2Measure21.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Reverses disablePoint2. It leaves dualMode alone, so type_Click sets it after calling
        /// this; the opener image is reset because disablePoint2 left the greyed one.
        /// </summary>
        private void enablePoint2()
        {
            // Offset value 2
            defread2val1_h.Enabled = true;
            defread2val1_h.ForeColor = Color.White;
            defread2sel1.Enabled = true;
            defread2sel1.Visible = true;
            point2_Lbl1.ForeColor = Color.White;
            point2adjustval1_h.Enabled = true;
            point2adjustval1_h.ForeColor = Color.White;
            point2adjustsel1.Enabled = true;
            point2adjustsel1.Visible = true;
            point2_Lbl1.ForeColor = Color.White;
            adjust2_Lbl1.ForeColor = Color.White;
           
            point2Measure1.ForeColor = Color.White;
            point2Measure21.ForeColor = Color.White;

            point2adjustdropdown1.Image = EasyLogUSB.Properties.Resources.alarmpulldown;
        }

        /// <summary>
        /// Makes a click on the form or any top-level control close the open lists through
        /// cancelDropDown. The scrollbars, selectors and list panels are left out so that clicking
        /// into a list does not close it; cancelDropDown itself spares the list whose opener or
        /// selector raised the click.
        /// </summary>
        void hookEvents()
        {

            foreach(Control c in this.Controls)
            {
                if (c.Name != "point2adjustScroll1"
                    && c.Name != "point1adjustScroll1"
                    && c.Name != "point1adjustsel1"
                    && c.Name != "point2adjustsel1"
                    && c.Name != "point1adjustpulldown1"
                    && c.Name != "point2adjustpulldown1"
                    && c.Name != "tcpulldown1")
                    c.MouseClick += new MouseEventHandler(cancelDropDown);
            }
            MouseClick += new MouseEventHandler(cancelDropDown);
        }

        /// <summary>
        /// Sizes both custom scrollbars to the content of their list panels and, only while
        /// ignoreRecalc is true, highlights and scrolls to the row matching each selector. It must
        /// run after poplists, because DisplayRectangle.Height is the height of the rows just
        /// added. fineTune is 0.0003 for Celsius and 0.00045 for Fahrenheit.
        /// </summary>
        void setupScrollbar()
        {
            float fineTune = 0.00045f;
            if (tempunit1_h.Checked) fineTune = 0.0003f;
            Point pt = new Point(0,0);
            { // point2

                point2adjustScroll1.Minimum =                   0;  
                point2adjustScroll1.Maximum =  point2adjustpulldown1.DisplayRectangle.Height
                                                - point2adjustScroll1.DownArrowImage.Height;                       
                // SmallChange comes from the scrollbar's own calculation for a view 20 pixels
                // taller than the panel, divided by 5, plus the per-scale fineTune.
                point2adjustScroll1.SmallChange = point2adjustScroll1.CalculateSmallChange(
                    point2adjustpulldown1.Height + 20, point2adjustpulldown1.DisplayRectangle.Height) / 5.0f + fineTune;
            
                // LargeChange adds the range per pixel of scrollbar height to the panel height
                // less 75.
                point2adjustScroll1.LargeChange = point2adjustScroll1.Maximum/point2adjustScroll1.Height  // thickness
                                                + point2adjustpulldown1.Height - 75;                      // span
            
                
                // AutoScrollPosition reports a scrolled panel with a negative Y, so the absolute
                // value is the scroll offset in pixels.
                point2adjustScroll1.Value = Math.Abs(point2adjustpulldown1.AutoScrollPosition.Y);
                pt = new Point(0, 0);
            }

            { // point1

                point1adjustScroll1.Minimum =  0;                       
                point1adjustScroll1.Maximum =  point1adjustpulldown1.DisplayRectangle.Height;                 
                point1adjustScroll1.LargeChange = point1adjustScroll1.Maximum/point1adjustScroll1.Height  // thickness
                                                + point1adjustpulldown1.Height - 75;                    // span
                point1adjustScroll1.SmallChange = point1adjustScroll1.CalculateSmallChange(
                    point1adjustpulldown1.Height + 20, point1adjustpulldown1.DisplayRectangle.Height)/5.0f + fineTune;
                float fullTrack = point1adjustScroll1.GetTotalMovableTrackSpace();
                point1adjustScroll1.Value = Math.Abs(point1adjustpulldown1.AutoScrollPosition.Y);

            }

            // During Load only: the matching row is highlighted and the list scrolled so the row
            // sits 34 pixels, two rows, below the top. With step 0.5 the row +0.0 is the 21st, at
            // Top 340, so the value becomes 306.
            if (ignoreRecalc)
            {
                { // hilights the current selection and jumps to it
                    for (int i = 0; i < point1adjustpulldown1.Controls.Count; i++)
                    {
                        if (point1adjustsel1.Text == point1adjustpulldown1.Controls[i].Text)
                        {
                            currentHighlightedPoint1 = (Label)point1adjustpulldown1.Controls[i];
                            currentHighlightedPoint1.BackColor = highlightedColor;
                            int apply = point1adjustpulldown1.Controls[i].Location.Y;
                            if (apply - 34 > 0) point1adjustScroll1.Value = apply - 34;
                            if (point1adjustScroll1.Value < 0) point1adjustScroll1.Value = 0;
                            // The AutoScrollPosition setter takes the offset as a positive value,
                            // the opposite sign of what its getter returns.
                            point1adjustpulldown1.AutoScrollPosition = new Point(0, point1adjustScroll1.Value);
                            point1adjustScroll1.Invalidate();
                            break;
                        }
                    }
                }
                { // hilights the current selection and jumps to it
                    for (int i = 0; i < point2adjustpulldown1.Controls.Count; i++)
                    {
                        if (point2adjustsel1.Text == point2adjustpulldown1.Controls[i].Text)
                        {
                            currentHighlightedPoint2 = (Label)point2adjustpulldown1.Controls[i];
                            currentHighlightedPoint2.BackColor = highlightedColor;
                            int apply = point2adjustpulldown1.Controls[i].Location.Y;
                            if (apply - 34 > 0) point2adjustScroll1.Value = apply - 34;
                            if (point2adjustScroll1.Value < 0) point2adjustScroll1.Value = 0;
                            point2adjustpulldown1.AutoScrollPosition = new Point(0, point2adjustScroll1.Value);
                            point2adjustScroll1.Invalidate();
                            break;
                        }
                    }
                }
            }

            // hilights the type that we currently have
            for (int i = 0; i < tcpulldown1.Controls.Count; i++)
            {
                // Highlights the mode row whose text matches tctext_1.
                if (tctext_1.Text == tcpulldown1.Controls[i].Text)
                {
                    currentHighlightedType = (Label)tcpulldown1.Controls[i];
                    currentHighlightedType.BackColor = highlightedColor;
                }
            }
        }

        /// <summary>
        /// Adds one extended window style flag to those the base Form asks for when its window is
        /// created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Once the page is on screen, unfreezes the parent's form freezer if one is set;
        /// nextbutt_Click sets and freezes one before asking for the next page.
        /// </summary>
        private void alarms_Shown(object sender, EventArgs e)
        {
            if (this.m_parent.ff != null)
            {
                this.m_parent.ff.Unfreeze(true);
            }
        }

        /// <summary>
        /// Shows the pressed image, repaints it at once and holds the UI thread for 200 ms so the
        /// press is seen, then asks the parent to cancel. The released image is put back only when
        /// the parent declines.
        /// </summary>
        private void cancelbutt_Click(object sender, EventArgs e)
        {
            cancelbutt.Image = EasyLogUSB.Properties.Resources.cancelon;
            cancelbutt.Refresh();
            Thread.Sleep(200);

            if (!m_parent.cancelprocess())
            {
                cancelbutt.Image = EasyLogUSB.Properties.Resources.canceloff;
            }
        }

        /// <summary>
        /// Back saves first; only on success is the loaded unit refreshed from the logger and the
        /// page hidden. A failed save leaves the page up with the value saveGlobs corrected or
        /// focused. The released image is put back either way.
        /// </summary>
        private void backbutt_Click(object sender, EventArgs e)
        {
            backbutt.Image = EasyLogUSB.Properties.Resources.backon;
            backbutt.Refresh();
            Thread.Sleep(200);

            if (saveGlobs())
            {
                globalClass.LoadedTempUnit = loggerFunctions.getTempUnit();       
                m_parent.hidecalibrateusertc();
            }
            backbutt.Image = EasyLogUSB.Properties.Resources.backoff;
        }

        /// <summary>
        /// Next saves first and, on success, freezes the page before asking the parent for page 2.
        /// The button image is reset whether or not the save succeeded.
        /// </summary>
        private void nextbutt_Click(object sender, EventArgs e)
        {
            nextbutt.Image = EasyLogUSB.Properties.Resources.nexton;
            nextbutt.Refresh();
            Thread.Sleep(200);

            if (saveGlobs())
            {
                
                this.m_parent.ff = new FormFreezer(this, this.m_parent, true);
                this.m_parent.ff.Freeze();
                this.m_parent.shownextform(2);
            }

            nextbutt.Image = EasyLogUSB.Properties.Resources.nextoff;


        }

        /// <summary>
        /// Runs after the scale check box changes: sets the ranges and limits of the new scale,
        /// refills both adjustment lists, resizes the scrollbars and then converts the entered
        /// values. The reading defaults defin1 and defin2 follow the scale too, but defAdj is left
        /// as it is.
        /// </summary>
        private void reAdjustValues()
        {
            point1adjustpulldown1.Controls.Clear();
            point2adjustpulldown1.Controls.Clear();

            // tempunit1_h checked means °C. The lists are rebuilt for the new scale before
            // reConvertWithinBounds, which needs the new rows.
            if (tempunit1_h.Checked) // metric
            {
                defin1 = "25.0";
                defin2 = "100.0";
                maxRead = maxCel;
                minRead = minCel;
                maxAdjust = 10;
                minAdjust = -10;
                if (globalClass.loggertype == 27)
                {
                    poplists(point1adjustpulldown1, -10, 10, 0.1);
                    poplists(point2adjustpulldown1, -10, 10, 0.1);
                }
                else
                {
                    poplists(point1adjustpulldown1, -10, 10, 0.5);
                    poplists(point2adjustpulldown1, -10, 10, 0.5);
                }
                point1Measure1.Text = "°C";
                point1measure21.Text = "°C";
                point2Measure1.Text = "°C";
                point2Measure21.Text = "°C";
            }
            else // imperial
            {
                defin1 = "77.0";
                defin2 = "212.0";
                maxRead = maxFahr;
                minRead = minFahr;
                maxAdjust = 18;
                minAdjust = -18;
                if (globalClass.loggertype == 27)
                {
                    poplists(point1adjustpulldown1, -18, 18, 0.1);
                    poplists(point2adjustpulldown1, -18, 18, 0.1);
                }
                else
                {
                    poplists(point1adjustpulldown1, -18, 18, 0.5);
                    poplists(point2adjustpulldown1, -18, 18, 0.5);
                }
                point1Measure1.Text = "°F";
                point1measure21.Text = "°F";
                point2Measure1.Text = "°F";
                point2Measure21.Text = "°F";
            }

            point1adjustpulldown1.Refresh();
            point2adjustpulldown1.Refresh();
            
            setupScrollbar();
            reConvertWithinBounds();

        }

         /// <summary>
         /// Fills a list panel with one 17 pixel Label row per step from highval down to lowval, so
         /// the top row holds the largest value. Each row's text is the value to one decimal with a
         /// plus sign for zero and above, and its name is "temp" plus that same text; removing
         /// "temp" from a row's name therefore gives the value stored in the hidden adjustment box.
         /// Rows in the panel named point2adjustpulldown1 set point 2 on click, all others set
         /// point 1.
         /// </summary>
         public void poplists(Panel whichone, double lowval, double highval, double increment)
         {
             Int32 count = 0;
             alarmsList = null;
             alarmsList = new List<Label>();
             // Old rows go first, so the new rows start at Top 0 and names stay unique within the
             // panel.
             whichone.Controls.Clear();
             whichone.Refresh();
             point1adjustScroll1.Refresh();
             point2adjustScroll1.Refresh();

             Label alarm;
             // With increment 0.5 and range -10 to 10, i runs 10.0, 9.5 … 0.0 … -10.0, giving rows
             // "+10.0", "+9.5", "+0.0", "-0.5" and "-10.0" at Tops 0, 17, 340, 357 and 680.
             for (double i = highval; i >= lowval; i -= increment)
             {
                 string ish = "";
                 if (i >= 0) ish = "+";
                 alarm = new Label();
                 alarm.AutoSize = false;
                 // The same format provider is used here, in the conversions and in saveGlobs, so
                 // the decimal separator in a row name matches the text written to the hidden box.
                 alarm.Text = ish + string.Format(loggerFunctions.FormatProvider(), "{0:0.0}", i);
                 alarm.Name = "temp" + ish + string.Format(loggerFunctions.FormatProvider(), "{0:0.0}", i);
                 alarm.Left = 3;
                 alarm.Font = new Font("Franklin Gothic Medium", 9.75f);   
                 alarm.ForeColor = Color.White;
                 alarm.Top = count;
                 alarm.Cursor = Cursors.Hand;
                 alarm.Width = 136;
                 alarm.Height = 17;
                 if (whichone.Name == "point2adjustpulldown1")
                 {
                    alarm.Click += new EventHandler(this.point2adjustval_Click);
                 }
                 else
                 {
                    alarm.Click += new EventHandler(this.point1adjustval_Click);
                 }
                 alarm.MouseLeave +=new EventHandler(l_MouseLeave);
                 alarm.MouseEnter +=new EventHandler(l_MouseEnter);
                 whichone.Controls.Add(alarm);
                 count += 17;
                 // alarmsList is replaced on each call, so after both calls it holds only the last
                 // panel's rows.
                 alarmsList.Add(alarm);
             }

             // A 3 pixel spacer below the last row extends the scrollable height a little past it.
             // It has no click or hover handler and is not in alarmsList; its name, "temp-11" for
             // lowval -10, matches no row text.
             alarm = new Label();
             alarm.Name = "temp" + (lowval - 1.0);
             alarm.Left = 3;
             alarm.Font = new Font("Franklin Gothic Medium", 9.75f);   
             alarm.AutoSize = false;
             alarm.Height = 3;
             alarm.Top = count;
             whichone.Controls.Add(alarm);
         }
         /// <summary>
         /// A click on a point 2 row stores the row's value in the hidden box and its text in the
         /// selector, then closes the list. ignoreit stops the hidden box's handler from looking
         /// the row up again. The controls are found by name with nameConfigType as the suffix,
         /// which reaches point2adjustval1_h and the others only when that suffix is "1".
         /// </summary>
         private void point2adjustval_Click(object sender, EventArgs e)
         {
             ignoreit = true;
             Label label = (Label)sender;

             this.Controls["point2adjustval" + globalClass.nameConfigType + "_h"].Text = label.Name.Replace("temp", "");
             this.Controls["point2adjustsel" + globalClass.nameConfigType].Text = label.Text;
             this.Controls["point2adjustpulldown" + globalClass.nameConfigType].Visible = false;

             hidePoint2AdjustPullDown1();
             ignoreit = false;
         }
         /// <summary>
         /// Point 1 counterpart of point2adjustval_Click.
         /// </summary>
         private void point1adjustval_Click(object sender, EventArgs e)
         {
             ignoreit = true;
             Label label = (Label)sender;

             this.Controls["point1adjustval" + globalClass.nameConfigType + "_h"].Text = label.Name.Replace("temp", "");
             this.Controls["point1adjustsel" + globalClass.nameConfigType].Text = label.Text;
             this.Controls["point1adjustpulldown" + globalClass.nameConfigType].Visible = false;

             hidePoint1AdjustPullDown1();
             ignoreit = false;
         }

         /// <summary>
         /// Runs once each time it is enabled: it turns itself off first, then closes both
         /// adjustment lists.
         /// </summary>
         private void droptimer_Tick(object sender, EventArgs e)
         {
             droptimer.Enabled = false;
             this.Controls["point2adjustpulldown" + globalClass.nameConfigType].Visible = false;
             this.Controls["point1adjustpulldown" + globalClass.nameConfigType].Visible = false;

             hidePoint2AdjustPullDown1();
             hidePoint1AdjustPullDown1();
         }

         /// <summary>
         /// Toggles the point 1 list, closing the point 2 list first so at most one adjustment list
         /// is open.
         /// </summary>
         private void point1adjustdropdown1_Click(object sender, EventArgs e)
         {
             this.Controls["point2adjustpulldown" + globalClass.nameConfigType].Visible = false;
             hidePoint2AdjustPullDown1();
             if (point1adjustpulldown1.Visible)
             {
                 this.Controls["point1adjustpulldown" + globalClass.nameConfigType].Visible = false; ;
                 hidePoint1AdjustPullDown1();
             }
             else
             {
                 this.Controls["point1adjustpulldown" + globalClass.nameConfigType].Visible = true;
                 showPoint1AdjustPullDown1();
             }
         }

         /// <summary>
         /// Toggles the point 2 list only in dual mode; in single mode the click does nothing.
         /// showLowAlarmPullDown1 is the opener for the point 2 list.
         /// </summary>
         private void point2adjustdropdown1_Click(object sender, EventArgs e)
         {
             if (dualMode)
             {
                 this.Controls["point1adjustpulldown" + globalClass.nameConfigType].Visible = false;
                 hidePoint1AdjustPullDown1();
                 if (point2adjustpulldown1.Visible)
                 {
                     this.Controls["point2adjustpulldown" + globalClass.nameConfigType].Visible = false;
                     hidePoint2AdjustPullDown1();
                 }
                 else
                 {
                     this.Controls["point2adjustpulldown" + globalClass.nameConfigType].Visible = true;
                     showLowAlarmPullDown1();
                 }
             }
         }

         private void point1adjustpulldown1_MouseEnter(object sender, EventArgs e)
         {
             if (point1adjustdropdown1.Visible)
             {
             }
         }

         /// <summary>
         /// Hovering over the point 2 selector stops a pending close by droptimer.
         /// </summary>
         private void point2adjustpulldown1_MouseEnter(object sender, EventArgs e)
         {
             if (point2adjustdropdown1.Visible)
             {
                 droptimer.Enabled = false;
             }
         }

         private void alarms_MouseEnter(object sender, EventArgs e)
         {
         }

         /// <summary>
         /// Shows the list text for the value in the hidden point 1 box by looking up the row named
         /// "temp" plus that value. If no row has that name, for example "+0.3" against a 0.5-step
         /// list, the lookup returns null, reading its Text throws and the catch leaves the
         /// selector as it was.
         /// </summary>
         private void point1adjustval1_h_TextChanged(object sender, EventArgs e)
         {
             if (ignoreit == false)
             {
                 if ( point1adjustval1_h.Text != string.Empty && point1adjustval1_h.Text != null)
                 {
                     try
                     {
                         this.Controls["point1adjustsel1"].Text = this.Controls["point1adjustpulldown1"].Controls["temp" + point1adjustval1_h.Text].Text;
                     }
                     catch { }
                 }
             }
         }

         /// <summary>
         /// Point 2 counterpart of point1adjustval1_h_TextChanged.
         /// </summary>
         private void point2adjustval1_h_TextChanged(object sender, EventArgs e)
         {
             if (ignoreit == false)
             {
                 if (point2adjustval1_h.Text!= string.Empty && point2adjustval1_h.Text != null)
                 {
                     try
                     {
                         this.Controls["point2adjustsel1"].Text = this.Controls["point2adjustpulldown1"].Controls["temp" + point2adjustval1_h.Text].Text;
                     }
                     catch { }
                 }
             }
         }

         /// <summary>
         /// Up and Down step the point 1 value through the rows while its list is closed. Row 0
         /// holds the largest value, so Up raises the value and Down lowers it; a selector text
         /// found in no row counts as row 0. Up at row 0 and Down at the last row leave the value
         /// as it is, and any other key returns without changing anything.
         /// </summary>
         private void point1adjust_KeyDown(object sender, KeyEventArgs e)
         {
             if (point1adjustpulldown1.Visible == false)
             {
                 int selection = 0;
                 for(int i = 0 ; i < alarmsList.Count; i++)
                 {
                     if (alarmsList[i].Text.Equals(point1adjustsel1.Text))
                     {
                         selection = i;
                         break;
                     }
                 }
                 if (e.KeyCode == Keys.Up)
                 {
                     if (selection > 0) selection--;
                 }
                 else if (e.KeyCode == Keys.Down)
                 {
                     if (selection < alarmsList.Count - 1)
                     {
                         selection++;
                         e.Handled = true;
                     }
                     else
                         e.Handled = true;
                 }
                 else
                     return;
                 // Setting the hidden value with ignoreit false runs
                 // point1adjustval1_h_TextChanged, which finds the row of the same name in the
                 // point 1 panel and writes the same text to the selector.
                 point1adjustsel1.Text = alarmsList[selection].Text;
                 point1adjustval1_h.Text = alarmsList[selection].Name.Replace("temp", "");
             }
         }

         /// <summary>
         /// Point 2 counterpart of point1adjust_KeyDown, stepping through the same alarmsList.
         /// </summary>
         private void point2adjust_KeyDown(object sender, KeyEventArgs e)
         {
             if (point2adjustpulldown1.Visible == false)
             {
                 int selection = 0;
                 for(int i = 0 ; i < alarmsList.Count; i++)
                 {
                     if (alarmsList[i].Text.Equals(point2adjustsel1.Text))
                     {
                         selection = i;
                         break;
                     }
                 }
                 if (e.KeyCode == Keys.Up)
                 {
                     if (selection > 0) selection--;
                 }
                 else if (e.KeyCode == Keys.Down)
                 {
                     if (selection < alarmsList.Count - 1)
                     {
                         selection++;
                         e.Handled = true;
                     }
                     else
                         e.Handled = true;
                 }
                 else
                     return;
                 point2adjustsel1.Text = alarmsList[selection].Text;
                 point2adjustval1_h.Text = alarmsList[selection].Name.Replace("temp", "");
             }

         }

         /// <summary>
         /// Closes every list except the one whose opener or selector raised the click, and stops
         /// droptimer. Besides the clicks hooked in hookEvents it also handles clicks on the probe
         /// name box.
         /// </summary>
         private void cancelDropDown(object sender, System.EventArgs e)
         {
             droptimer.Enabled = false;
             if (sender != point1adjustdropdown1 && sender != point1adjustsel1)
             {
                 hidePoint1AdjustPullDown1();
             }
             if (sender != tcdropdown1 && sender != tctext_1)
             {
                 hideTCPullDown();
             }
             if (sender != point2adjustdropdown1 && sender != point2adjustsel1)
             {
                 hidePoint2AdjustPullDown1();
             }
         }

         /// <summary>
         /// Moves the point 2 list to the scrollbar value and repaints at once; DoEvents processes
         /// the pending paint messages while the thumb is being dragged.
         /// </summary>
         private void point2adjust_Scroll(object sender, EventArgs e)
         {
             point2adjustpulldown1.AutoScrollPosition = new Point(0, point2adjustScroll1.Value);
             point2adjustScroll1.Invalidate();
             Application.DoEvents();
         }

         /// <summary>
         /// Point 1 counterpart of point2adjust_Scroll.
         /// </summary>
         private void point1adjust_Scroll(object sender, EventArgs e)
         {
             point1adjustpulldown1.AutoScrollPosition = new Point(0, point1adjustScroll1.Value);
             point1adjustScroll1.Invalidate();
             Application.DoEvents();
         }

         /// <summary>
         /// The wheel scrolls whichever adjustment list is open, point 1 first. scroll is 0.3 of
         /// the wheel delta, so one notch of 120 gives 36 pixels, a little over two rows. Turning
         /// up gives +36: a value of 100 becomes 64, while 20 is set to 0. Turning down gives -36:
         /// 100 becomes 136, and a value within 36 of the content height is set to that height.
         /// </summary>
         private void scrolling_MouseWheel(object sender, MouseEventArgs e)
         {
             Int32 scroll = (Int32)Math.Floor((e.Delta * 0.3));
             if (point1adjustpulldown1.Visible)
             {
                 if (point1adjustScroll1.Value > scroll
                     && point1adjustScroll1.Value < point1adjustpulldown1.DisplayRectangle.Height + scroll)
                     point1adjustScroll1.Value -= scroll;
                 else if (point1adjustScroll1.Value > scroll)
                     point1adjustScroll1.Value = point1adjustpulldown1.DisplayRectangle.Height;
                 else if (point1adjustScroll1.Value < point1adjustpulldown1.DisplayRectangle.Height + scroll)
                     point1adjustScroll1.Value = 0;
                 point1adjustpulldown1.AutoScrollPosition = new Point(0, point1adjustScroll1.Value);
                 point1adjustScroll1.Invalidate();
                 Application.DoEvents();
             }
             else if (point2adjustpulldown1.Visible)
             {
                 if (point2adjustScroll1.Value > scroll
                     && point2adjustScroll1.Value < point2adjustpulldown1.DisplayRectangle.Height + scroll)
                     point2adjustScroll1.Value -= scroll;
                 else if (point2adjustScroll1.Value > scroll)
                     point2adjustScroll1.Value = point2adjustpulldown1.DisplayRectangle.Height;
                 else if (point2adjustScroll1.Value < point2adjustpulldown1.DisplayRectangle.Height + scroll)
                     point2adjustScroll1.Value = 0;
                 point2adjustpulldown1.AutoScrollPosition = new Point(0, point2adjustScroll1.Value);
                 point2adjustScroll1.Invalidate();
                 Application.DoEvents();
             }
         }

         /// <summary>
         /// Closes the point 1 list with its border and scrollbar and puts back the closed opener
         /// image.
         /// </summary>
         private void hidePoint1AdjustPullDown1()
         {
             point1adjustdropdown1.Image = EasyLogUSB.Properties.Resources.alarmpulldown;
             point1adjustpulldown1.Visible = false;
             point1adjustPullDown1Border.Visible = false;
             point1adjustScroll1.Visible = false;
         }

         /// <summary>
         /// Opens the point 1 list with the row matching the selector highlighted and scrolled to
         /// 34 pixels from the top, and every other row reset to the dark colour. Scrolling back to
         /// 0 first matters because a row's Location in a scrolled panel is shifted by the scroll
         /// offset; at 0 it is the row's own Top.
         /// </summary>
         private void showPoint1AdjustPullDown1()
         {
             point1adjustsel1.Focus();
             if (point1adjustsel1.Text != null && point1adjustsel1.Text != "")
             {
                 foreach (Control c in point1adjustpulldown1.Controls)
                 {
                     if (c.Text == point1adjustsel1.Text)
                     {
                         currentHighlightedPoint1 = (Label)c;
                         currentHighlightedPoint1.BackColor = highlightedColor;
                         point1adjustScroll1.Value = 0;
                         point1adjustpulldown1.AutoScrollPosition = new Point(0, point1adjustScroll1.Value);
                         int apply = c.Location.Y;
                         if (apply - 34 > 0) point1adjustScroll1.Value = apply - 34;
                         if (point1adjustScroll1.Value < 0) point1adjustScroll1.Value = 0;
                         point1adjustpulldown1.AutoScrollPosition = new Point(0, point1adjustScroll1.Value);
                         point1adjustScroll1.Invalidate();
                     }
                     else
                         ((Label)c).BackColor = dehighlightedColor;
                 }
             }
             point1adjustdropdown1.Image = EasyLogUSB.Properties.Resources.alarmpulldownOn;
             point1adjustScroll1.Visible = true;
             point1adjustpulldown1.Visible = true;
             point1adjustPullDown1Border.Visible = true;
         }


        /// <summary>
        /// Closes the point 2 list; the opener shows the greyed image while point 2 is not in use.
        /// </summary>
        private void hidePoint2AdjustPullDown1()
        {
            if ( dualMode == true )
                point2adjustdropdown1.Image = EasyLogUSB.Properties.Resources.alarmpulldown;
            else
                point2adjustdropdown1.Image = EasyLogUSB.Properties.Resources.alarmpulldownGrayedout;
            point2adjustpulldown1.Visible = false;
            point2adjustPullDown1Border.Visible = false;
            point2adjustScroll1.Visible = false;
         }

        /// <summary>
        /// Point 2 counterpart of showPoint1AdjustPullDown1.
        /// </summary>
        private void showLowAlarmPullDown1()
        {
            point2adjustsel1.Focus();
            if (point2adjustsel1.Text != null && point2adjustsel1.Text != "")
            {
                foreach (Control c in point2adjustpulldown1.Controls)
                {
                    if (c.Text == point2adjustsel1.Text)
                    {
                        currentHighlightedPoint2 = (Label)c;
                        currentHighlightedPoint2.BackColor = highlightedColor;
                        point2adjustScroll1.Value = 0;
                        point2adjustpulldown1.AutoScrollPosition = new Point(0, point2adjustScroll1.Value);
                        int apply = c.Location.Y;
                        if (apply - 34 > 0) point2adjustScroll1.Value = apply - 34;
                        if (point2adjustScroll1.Value < 0) point2adjustScroll1.Value = 0;
                        point2adjustpulldown1.AutoScrollPosition = new Point(0, point2adjustScroll1.Value);
                        point2adjustScroll1.Invalidate();
                    }
                    else
                        ((Label)c).BackColor = dehighlightedColor;
                }
            }
            point2adjustdropdown1.Image = EasyLogUSB.Properties.Resources.alarmpulldownOn;
            point2adjustScroll1.Visible = true;
            point2adjustpulldown1.Visible = true;
            point2adjustPullDown1Border.Visible = true;
        }

        /// <summary>
        /// Shows the mode list text for the number in the hidden box: "1" finds label type1,
        /// "Single Point", and "3" finds type3, "Dual Point". Any other number finds no label,
        /// reading it throws and the catch leaves tctext_1 unchanged. It does not enable or disable
        /// point 2; Load and type_Click do that.
        /// </summary>
        private void tctype1_h_TextChanged(object sender, EventArgs e)
        {
            if (ignoreit == false)
            {

                if (tctype1_h.Text != string.Empty && tctype1_h.Text != null)
                {
                    try
                    {
                        this.Controls["tctext_" + globalClass.nameConfigType].Text = this.Controls["tcpulldown" + globalClass.nameConfigType].Controls["type" + tctype1_h.Text].Text;
                    }
                    catch { }
                }
            }

        }

        /// <summary>
        /// A click on a mode row stores the number from its name, "type3" giving "3", shows its
        /// text and closes the list. Point 2 is enabled when the text starts with "dual" in any
        /// case and disabled otherwise; dualMode is set after, since only disablePoint2 changes it
        /// itself.
        /// </summary>
        private void type_Click(object sender, EventArgs e)
        {
            ignoreit = true;
            Label label = (Label)sender;

            this.Controls["tctype" + globalClass.nameConfigType + "_h"].Text = label.Name.Replace("type", "");
            this.Controls["tctext_" + globalClass.nameConfigType].Text = label.Text;
            this.Controls["tcpulldown" + globalClass.nameConfigType].Visible = false;

            hideTCPullDown();

            if (label.Text.ToLower().StartsWith("dual"))
            {
                enablePoint2();
                dualMode = true;
            }
            else
            {
                disablePoint2();
                dualMode = false;
            }

            ignoreit = false;
        }

        /// <summary>
        /// Opens the mode list, highlighting the row that matches tctext_1 and resetting the others
        /// to the dark colour.
        /// </summary>
        private void showTCPullDown()
        {
            tcpulldown1.Visible = true;
            tcpulldown1border.Visible = true;
            tctext_1.Focus();
            tcdropdown1.Image = EasyLogUSB.Properties.Resources.alarmpulldownOn;

            for (int i = 0; i < tcpulldown1.Controls.Count; i++)
            {
                if (tctext_1.Text == tcpulldown1.Controls[i].Text)
                {
                    currentHighlightedType = (Label)tcpulldown1.Controls[i];
                    currentHighlightedType.BackColor = highlightedColor;
                }
                else
                {
                    ((Label)tcpulldown1.Controls[i]).BackColor = dehighlightedColor;
                }
            }
        }
        private void hideTCPullDown()
        {
            tcpulldown1.Visible = false;
            tcpulldown1border.Visible = false;
            tcdropdown1.Image = EasyLogUSB.Properties.Resources.alarmpulldown;
        }

        /// <summary>
        /// The opener image and the mode text box both toggle the mode list.
        /// </summary>
        private void tcdropdown1_Click(object sender, EventArgs e)
        {

            if (!tcpulldown1.Visible)
            {
                showTCPullDown();
            }
            else
            {
                hideTCPullDown();
            }
        }

        /// <summary>
        /// Up and Down step through typeList like point1adjust_KeyDown, but they change only the
        /// shown mode text, and only while the list is closed and typeList is set.
        /// </summary>
        private void type_KeyDown(object sender, KeyEventArgs e)
        {
            if (tcpulldown1.Visible == false && typeList != null)
            {

                int selection = 0;
                for(int i = 0 ; i < typeList.Count; i++)
                {
                    if (typeList[i].Text.Equals(tctext_1.Text))
                    {
                        selection = i;
                        break;
                    }
                }
                if (e.KeyCode == Keys.Up)
                {
                    if (selection > 0) selection--;
                    else
                        e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (selection < typeList.Count - 1)
                    {
                        selection++;
                        e.Handled = true;
                    }
                    else
                        e.Handled = true;
                }
                else
                {
                    return;
                }
                tctext_1.Text = typeList[selection].Text;
            }
        }

        /// <summary>
        /// Passes the probe name through loggerFunctions.checkStringCharactersAreByte and writes
        /// the result back; any exception is ignored and the text stays as typed.
        /// </summary>
        private void ProbeName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(TextBox))
                {
                    TextBox t = (TextBox)sender;
                    probeName_Tb1.Text = loggerFunctions.checkStringCharactersAreByte(probeName_Tb1.Text);
                }
            }
                catch
                {
                }
        }

        /// <summary>
        /// Blocks, as they are typed, the characters that the save message lists as unsupported.
        /// KeyPress only sees typed keys, so saveGlobs checks the whole name again before writing
        /// it.
        /// </summary>
        private void probeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\"'
                || e.KeyChar == '%'
                || e.KeyChar == '&'
                || e.KeyChar == '*'
                || e.KeyChar == ','
                || e.KeyChar == '.'
                || e.KeyChar == '/'
                || e.KeyChar == ':'
                || e.KeyChar == '<'
                || e.KeyChar == '>'
                || e.KeyChar == '?'
                || e.KeyChar == '\\'
                || e.KeyChar == '|'
                || e.KeyChar == '('
                || e.KeyChar == ')')
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Hovering a row in any list clears the three tracked highlights unless they are this row,
        /// then highlights the row itself.
        /// </summary>
        private void l_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(Label))
                {
                    Label t = (Label)sender;
                    if (currentHighlightedPoint1 != t)
                        currentHighlightedPoint1.BackColor = dehighlightedColor;
                    if (currentHighlightedPoint2 != t)
                        currentHighlightedPoint2.BackColor = dehighlightedColor;
                    if (currentHighlightedType != t)
                        currentHighlightedType.BackColor = dehighlightedColor;                        
                    t.BackColor = highlightedColor;
                }
            }
                catch (Exception ee)
                {
                }
        }
        /// <summary>
        /// Leaving a row makes it transparent, showing the panel's dark background, whatever its
        /// highlight was.
        /// </summary>
        private void l_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(Label))
                {
                    Label t = (Label)sender;
                    t.BackColor = Color.Transparent;
                }
            }
            catch (Exception ee)
            {
            }
        }

        /// <summary>
        /// Filters keys in the reading boxes: digits, one minus sign as the first character, one
        /// decimal point and backspace pass, and at most one digit may follow the point. Every
        /// other key is blocked, and MaxLength 6 on the boxes limits the length.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string tText = ((TextBox)sender).Text;
            TextBox tb = (TextBox)sender;
            int selStart = tb.SelectionStart;
            int selLen = tb.SelectionLength;
            int dp = 0;
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                //digits
                if (tb.Text.IndexOf('.') > -1)
                {
                    //decimal point is setup
                    if (selStart > tb.Text.IndexOf('.'))
                    {
                        //we are after the decimal point so we want to count the decimal places

                        //our max place should be 1
                         Int32 places = tb.Text.Substring(tb.Text.IndexOf('.') + 1).Length;
                        // In "25.3" with the caret at the end and nothing selected, places is 1
                        // and 1 - 0 >= 1, so a further digit is blocked; with the "3" selected, 1
                        // - 1 = 0 and the digit replaces it.
                        dp = 1;
                        // places − selLen is the number of decimal digits that will stay after the
                        // selected text is replaced.
                        if (places - selLen >= dp)
                        {
                            //we are on or less critical then the max
                            e.Handled = true;
                        }
                        else
                            e.Handled = false;
                    }
                    else
                    {
                        //we are before the decimal point - no action
                        e.Handled = false;
                    }
                }
                else
                {
                    //no decimal point so any number allowable
                    e.Handled = false;
                }
            }
            else if (e.KeyChar == '-')
            {
                //-sign
                if (tb.Text.IndexOf("-") > -1)
                {
                    //we have a '-' already
                    e.Handled = true;
                }
                else
                {
                    // A minus is only allowed at the very start of the text.
                    if (selStart > 0)
                    {
                        //NO -
                        e.Handled = true;
                    }
                    else
                    {
                        //-
                        e.Handled = false;
                    }
                }
            }
            else if (e.KeyChar == '.')
            {
                //.
                if (tb.Text.IndexOf('.') > -1)
                {
                    //handle already there
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if (e.KeyChar == 8)
            {
                // Character 8 is backspace.
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Copies the hidden point 1 reading into the box the user types in, unless the change came
        /// from that box.
        /// </summary>
        private void point1defreadval1_h_TextChanged(object sender, EventArgs e)
        {
            if (!ignoreit)
            {
                defread1sel1.Text = defread1val1_h.Text;
            }
        }

        /// <summary>
        /// Point 2 counterpart of point1defreadval1_h_TextChanged.
        /// </summary>
        private void point2defreadval1_h_TextChanged(object sender, EventArgs e)
        {
            if (!ignoreit)
            {
                defread2sel1.Text = defread2val1_h.Text;
            }
        }

        /// <summary>
        /// Copies the typed point 1 reading into the hidden box, which saveGlobs reads. ignoreit
        /// stops point1defreadval1_h_TextChanged from writing the same text back.
        /// </summary>
        private void defread1sel1_TextChanged(object sender, EventArgs e)
        {
            ignoreit = true;
            defread1val1_h.Text = defread1sel1.Text;
            ignoreit = false;
        }

        /// <summary>
        /// Point 2 counterpart of defread1sel1_TextChanged.
        /// </summary>
        private void defread2sel1_TextChanged(object sender, EventArgs e)
        {
            ignoreit = true;
            defread2val1_h.Text = defread2sel1.Text;
            ignoreit = false;
        }

        #region falseButtons

        /// <summary>
        /// The small Buttons lie under the picture buttons and give them keyboard focus; focus
        /// shows the focused image on the matching picture.
        /// </summary>
        private void button_GotFocus(object sender, EventArgs e)
        {
            try
            {
                Button b = (Button)sender;
                if (b.Name == "nextFalseButton")
                {
                    nextbutt.Image = EasyLogUSB.Properties.Resources.nextoffFocus;
                }
                else if (b.Name == "backFalseButton")
                {
                    backbutt.Image = EasyLogUSB.Properties.Resources.backoffFocus;
                }
                else if (b.Name == "cancelFalseButton")
                {
                    cancelbutt.Image = EasyLogUSB.Properties.Resources.canceloffFocus;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Puts back the normal image on the matching picture when its Button loses focus.
        /// </summary>
        private void button_LostFocus(object sender, EventArgs e)
        {
            try
            {
                Button b = (Button)sender;
                if (b.Name == "nextFalseButton")
                {
                    nextbutt.Image = EasyLogUSB.Properties.Resources.nextoff;
                }
                else if (b.Name == "backFalseButton")
                {
                    backbutt.Image = EasyLogUSB.Properties.Resources.backoff;
                }
                else if (b.Name == "cancelFalseButton")
                {
                    cancelbutt.Image = EasyLogUSB.Properties.Resources.canceloff;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }



        /// <summary>
        /// Forwards a Button click to the picture button's handler. Those handlers ignore their
        /// arguments, so null is passed; exceptions from them are ignored here.
        /// </summary>
        private void falseButtonClick(object sender, EventArgs ea)
        {
            try
            {
                Button b = (Button)sender;
                if (b.Name == "nextFalseButton")
                {
                    nextbutt_Click(null, null);
                }
                else if (b.Name == "backFalseButton")
                {
                    backbutt_Click(null, null);
                }
                else if (b.Name == "cancelFalseButton")
                {
                    cancelbutt_Click(null, null);
                }
            }
            catch
            {
            }
        }
        #endregion


        #region falseDeg

        /// <summary>
        /// Shows the focused variant of the on or off image on the picture radio that matches the
        /// real radio gaining focus.
        /// </summary>
        private void falseDeg_GotFocus(object sender, EventArgs e)
        {
            try
            {
                RadioButton b = (RadioButton)sender;
                PictureBox t = new PictureBox();
                if (b.Name == "falseDegC1")
                    t = tempc1;
                else if (b.Name == "falseDegF1")
                    t = tempf1;

                if (b.Checked)
                    t.Image = EasyLogUSB.Properties.Resources.radio_onFocus;
                else
                    t.Image = EasyLogUSB.Properties.Resources.radio_offFocus;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Puts back the plain on or off image when the real radio loses focus.
        /// </summary>
        private void falseDeg_LostFocus(object sender, EventArgs e)
        {
            try
            {
                RadioButton b = (RadioButton)sender;
                PictureBox t = new PictureBox();
                if (b.Name == "falseDegC1")
                    t = tempc1;
                else if (b.Name == "falseDegF1")
                    t = tempf1;

                if (b.Checked)
                    t.Image = EasyLogUSB.Properties.Resources.radio_on;
                else
                    t.Image = EasyLogUSB.Properties.Resources.radio_off;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Writes the page to the logger in a fixed order: scale, mode, point 1 reading, point 2
        /// reading when enabled, point 1 adjustment, point 2 adjustment when enabled, probe name,
        /// then slope and intercept. The first failure shows a message and returns false; steps
        /// already done are not undone here. For any alarmConfigType other than 1 nothing is
        /// written and the result is true.
        /// </summary>
        public bool saveGlobs()
        {
            short mode;
            {
                switch (globalClass.alarmConfigType)
                {
                    case 1:
                        {
                            // scale
                            mode = 1;
                            // Scale unit 0 is Celsius, the checked state of tempunit1_h.
                            if (tempunit1_h.Checked == true)
                            {
                                mode = 0;
                            }
                            if (!loggerFunctions.setCalibrationSCaleTempUnit(mode))
                            {
                                MessageBox.Show("Error saving settings, please restart and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return false;
                            }
                            // mode
                            if (tctype1_h.Text == "" || tctype1_h.Text == string.Empty)
                            {
                                //error
                                MessageBox.Show("Error with selected calibration mode", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            try
                            {
                                if (!loggerFunctions.SetUserCalibrationMode(tctype1_h.Text))
                                {
                                    MessageBox.Show("Error saving data, please restart and try again", "Error Saving", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return false;
                                }
                            }
                            catch
                            {
                                MessageBox.Show("Error saving data, please restart and try again", "Error Saving", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return false;
                            }

                            // point one
                            try
                            {
                                // Point 1 must be a number within minRead to maxRead of the page's
                                // scale. Out-of-range text is replaced by the nearest limit, and
                                // non-numeric text by minRead, and false is returned so the
                                // corrected value is seen before the next try; in Celsius, 1400
                                // becomes 1350.
                                if (defread1val1_h.Text != string.Empty && defread1val1_h.Text != null && loggerFunctions.IsNum(defread1val1_h.Text))
                                {
                                    if (loggerFunctions.StringToDouble(defread1val1_h.Text) < minRead)
                                    {
                                        MessageBox.Show("Entered value is out of range. Adjusitng Automatically.", "Invalid Range Values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        defread1val1_h.Text = minRead.ToString();
                                        return false;
                                    }
                                    else if (loggerFunctions.StringToDouble(defread1val1_h.Text) > maxRead)
                                    {
                                        MessageBox.Show("Entered value is out of range. Adjusitng Automatically.", "Invalid Range Values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        defread1val1_h.Text = maxRead.ToString();
                                        return false;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Entered value is out of range. Adjusitng Automatically.", "Invalid Range Values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    defread1val1_h.Text = minRead.ToString();
                                    return false;
                                }
                                // The reading is written as text in the page's scale, with 1
                                // selecting point 1.
                                if (!loggerFunctions.setUserCalibInput(defread1val1_h.Text, 1))
                                {
                                    MessageBox.Show("Error saving settings, please restart and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return false;
                                }
                            }
                            catch
                            {
                                MessageBox.Show("You have not entered a valid Point 1 value", "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return false;
                            }

                            // point two
                            if (defread2sel1.Enabled)
                            {
                                // Point 2 follows the same range rule as point 1; anything that
                                // throws in this block shows the Point 2 message.
                                try
                                {
                                    if (defread2val1_h.Text != string.Empty && defread2val1_h.Text != null)
                                    {
                                        if (loggerFunctions.StringToDouble(defread2val1_h.Text) < minRead)
                                        {
                                            MessageBox.Show("Entered value is out of range. Adjusitng Automatically.", "Invalid Range Values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            defread2val1_h.Text = minRead.ToString();
                                            return false;
                                        }
                                        else if (loggerFunctions.StringToDouble(defread2val1_h.Text) > maxRead)
                                        {
                                            MessageBox.Show("Entered value is out of range. Adjusitng Automatically.", "Invalid Range Values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            defread2val1_h.Text = maxRead.ToString(loggerFunctions.FormatProvider());
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Entered value is out of range. Adjusitng Automatically.", "Invalid Range Values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        defread2val1_h.Text = minRead.ToString(loggerFunctions.FormatProvider());
                                        return false;
                                    }
                                    
                                    if (!loggerFunctions.setUserCalibInput(defread2val1_h.Text, 2))
                                    {
                                        MessageBox.Show("Error saving settings, please restart and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return false;
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("You have not entered a valid Point 2 value", "Missing Data", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return false;
                                }
                            }

                            // adjustment one 
                            try
                            {
                                // An adjustment is written as the hidden box's text, the row name
                                // without "temp", for example "+1.5".
                                if (point1adjustval1_h.Text != string.Empty && point1adjustval1_h.Text != null)
                                {
                                    if (!loggerFunctions.SetUserCalibAdjustment(point1adjustval1_h.Text, 1))
                                    {
                                        MessageBox.Show("Error saving settings, please restart and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return false;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Error saving settings, please restart and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return false;
                                }
                            }
                            catch
                            {
                                MessageBox.Show("Error saving settings, please restart and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return false;
                            }

                            if (point2adjustsel1.Enabled)
                            {
                                // adjustment two
                                try
                                {
                                    if (point2adjustval1_h.Text != string.Empty && point2adjustval1_h.Text != null)
                                    {
                                        if (!loggerFunctions.SetUserCalibAdjustment(point2adjustval1_h.Text, 2))
                                        {
                                            MessageBox.Show("Error saving settings, please restart and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Error saving settings, please restart and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return false;
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("Error saving settings, please restart and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return false;
                                }
                            }

                            //probe name
                            try
                            {
                                // An empty probe name skips the character check and is still
                                // written; otherwise the trimmed text is written. Exceptions in
                                // this block are ignored and saving goes on.
                                if (probeName_Tb1.Text != "" && !loggerFunctions.checkValidCharacters(probeName_Tb1.Text) )
                                {
                                    MessageBox.Show("The Probe Name contains a character that is not supported\nUnsupported characters are \"%&*,./:<>?\\|()", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    probeName_Tb1.Focus();
                                    return false;
                                }
                                if (!loggerFunctions.SetProbeIdName(probeName_Tb1.Text.Trim()))
                                {
                                    MessageBox.Show("You have not entered a valid probe name for the logger", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    probeName_Tb1.Focus();
                                    return false;
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                // The slope and intercept come last, from the values just checked:
                                // two points give a line, one point gives slope 1 and an offset.
                                if (!(dualMode ? calcAndSetDualModeMC() : calcAndSetSingleModeMC()))
                                    return false;
                            }
                            catch
                            {
                                MessageBox.Show("Error saving settings, please restart and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return false;
                            }

                             break;
                        }
                }
            }


            return true;
        }

        /// <summary>
        /// Single point: slope 1 and an intercept equal to the point 1 adjustment in the logger's
        /// own temperature unit, so the line m·x + c adds the adjustment to every reading. With
        /// page and logger both in Celsius, "+1.5" gives m = 1 and c = 1.5. When the units differ,
        /// ctc converts the adjustment with the list step of the logger type.
        /// </summary>
        private bool calcAndSetSingleModeMC() // single mode
        {
            float m = 1.0f;
            float c = 0.0f;
            try
            {
                Int16 userUnits = 1;
                if (tempunit1_h.Checked == true)
                    userUnits = 0;
                // The adjustment is only converted out of the page's scale, so it is clamped in
                // the other one, the scale of the result.
                ctc = new CalibrateTc((Int16)(1 - userUnits));
                double increment = 0.5;
                if (globalClass.loggertype == 27)
                {
                    increment = 0.1;
                }
                // userUnits is the page's scale and getTempUnit the logger's; both use 0 for
                // Celsius and 1 for Fahrenheit.
                if (userUnits == loggerFunctions.getTempUnit())
                {
                    // no conversion
                    c = Convert.ToSingle(point1adjustval1_h.Text, loggerFunctions.FormatProvider());
                }
                else if (userUnits == 0 && loggerFunctions.getTempUnit() == 1)
                {
                    c = ctc.convertCtoFAdjustment(point1adjustval1_h.Text, increment);
                }
                else
                {
                    c = ctc.convertFtoCAdjustment(point1adjustval1_h.Text, increment);
                }
            }
            catch
            {
                MessageBox.Show("Error with calibration values", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Both values must be written for success; SetUserCalibC is not called when
            // SetUserCalibM fails, because && stops at the first false.
            if (loggerFunctions.SetUserCalibM(m) && loggerFunctions.SetUserCalibC(c))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Dual point: converts both readings and both adjustments into the logger's unit, forms
        /// each point's target as reading plus adjustment, and writes the line through the two
        /// (reading, target) pairs.
        /// </summary>
        private bool calcAndSetDualModeMC()
        {
            float inputPoint1 = 0.0f;
            float inputPoint2 = 0.0f;
            float calibPoint1 = 0.0f;
            float calibPoint2 = 0.0f;

            try
            {
                Int16 userUnits = 1;
                if (tempunit1_h.Checked == true) 
                    userUnits = 0;

                // The adjustment is only converted out of the page's scale, so it is clamped in
                // the other one, the scale of the result.
                ctc = new CalibrateTc((Int16)(1 - userUnits));
                double increment = 0.5;
                if (globalClass.loggertype == 27)
                {
                    increment = 0.1;
                }

                if (userUnits == loggerFunctions.getTempUnit())
                {
                    // no conversion
                    inputPoint1 = Convert.ToSingle(defread1val1_h.Text, loggerFunctions.FormatProvider());
                    inputPoint2 = Convert.ToSingle(defread2val1_h.Text, loggerFunctions.FormatProvider());
                    calibPoint1 = Convert.ToSingle(point1adjustval1_h.Text, loggerFunctions.FormatProvider());
                    calibPoint2 = Convert.ToSingle(point2adjustval1_h.Text, loggerFunctions.FormatProvider());
                }
                else if (userUnits == 0 && loggerFunctions.getTempUnit() == 1)
                {
                    // Readings go through convertCtoF, so they are clamped to the Fahrenheit
                    // limits and rounded to one decimal before the line is computed.
                    inputPoint1 = Convert.ToSingle(convertCtoF(defread1val1_h.Text), loggerFunctions.FormatProvider());
                    inputPoint2 = Convert.ToSingle(convertCtoF(defread2val1_h.Text), loggerFunctions.FormatProvider());
                    calibPoint1 = ctc.convertCtoFAdjustment(point1adjustval1_h.Text, increment);
                    calibPoint2 = ctc.convertCtoFAdjustment(point2adjustval1_h.Text, increment);
                }
                else
                {
                    inputPoint1 = Convert.ToSingle(convertFtoC(defread1val1_h.Text), loggerFunctions.FormatProvider());
                    inputPoint2 = Convert.ToSingle(convertFtoC(defread2val1_h.Text), loggerFunctions.FormatProvider());
                    calibPoint1 = ctc.convertFtoCAdjustment(point1adjustval1_h.Text, increment);
                    calibPoint2 = ctc.convertFtoCAdjustment(point2adjustval1_h.Text, increment);
                }

            }
            catch
            {
                MessageBox.Show("Error with calibration values", "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            
            // Targets: the value the line must give at each entered reading.
            float calibPoint1abs = inputPoint1 + calibPoint1;
            float calibPoint2abs = inputPoint2 + calibPoint2;

            // Two equal readings give no line.
            if (inputPoint1 == inputPoint2)
            {
                MessageBox.Show("You have not entered a valid Point 2 value", "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Slope of the line through (inputPoint1, calibPoint1abs) and (inputPoint2,
            // calibPoint2abs). Example: readings 25 and 100 with adjustments +1 and +2 give
            // targets 26 and 102, so the slope is (26 - 102) / (25 - 100) = -76 / -75 ≈ 1.0133.
            float calculatedSlope = (calibPoint1abs - calibPoint2abs) / (inputPoint1 - inputPoint2);
            // Intercept of the same line. With the example above: (25·102 − 100·26) / (25 − 100) =
            // −50 / −75 ≈ 0.6667, so 25·1.0133 + 0.6667 ≈ 26 as required.
            float calculatedIntercept = ((inputPoint1 * calibPoint2abs) - (inputPoint2 * calibPoint1abs)) / (inputPoint1 - inputPoint2);

            // Same all-or-nothing write as the single-point case.
            if( loggerFunctions.SetUserCalibM(calculatedSlope) && loggerFunctions.SetUserCalibC(calculatedIntercept))
                return true;
            else
                return false;

        }

        /// <summary>
        /// Shows the stored readings and adjustments. A stored reading that is not a number is
        /// replaced by the scale's default and flagged, so the conversion below leaves it alone.
        /// When the page scale equals the stored calibration scale the values are shown as stored;
        /// otherwise readings are converted and adjustments clamped to ±maxAdjust of the page's
        /// scale.
        /// </summary>
        private void convertWithinBounds()
        {
            String con1 = string.Empty;
            String con2 = string.Empty;
            con1 = loggerFunctions.GetUserCalibInput(1);
            con2 = loggerFunctions.GetUserCalibInput(2);
            bool ba = false;
            bool bb = false;
            // ba and bb mark a point whose stored reading was replaced by a default.
            if (!loggerFunctions.IsNum(con1))
            {
                con1 = defin1;
                ba = true;
                defread1val1_h.Text = con1;
            }
            if (!loggerFunctions.IsNum(con2))
            {
                con2 = defin2;
                bb = true;
                defread2val1_h.Text = con2;
            }
            Int16 userUnits = 1;
            if (tempunit1_h.Checked == true) 
                userUnits = 0;

            if (userUnits == loggerFunctions.getCalibrationScaleTempUnit())
            {
                defread1val1_h.Text = con1;
                defread2val1_h.Text = con2;
                // Setting an adjustment box runs its TextChanged handler, which fills the selector
                // from the matching row.
                point1adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(1);
                point2adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(2);
            }
            else
            {
                double todouble = 0;
                if (userUnits == 0)//change to metric
                {
                    if (!ba) defread1val1_h.Text = convertFtoC(loggerFunctions.GetUserCalibInput(1));
                    if (!bb) defread2val1_h.Text = convertFtoC(loggerFunctions.GetUserCalibInput(2));

                    todouble = loggerFunctions.StringToDouble(loggerFunctions.GetUserCalibAdjustment(1));
                    if (todouble > maxAdjust)
                        point1adjustval1_h.Text = "+" + maxAdjust;
                    else if (todouble < minAdjust)
                        point1adjustval1_h.Text = minAdjust.ToString();
                    else
                        point1adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(1);

                    todouble = loggerFunctions.StringToDouble(loggerFunctions.GetUserCalibAdjustment(2));
                    if (todouble > maxAdjust)
                        point2adjustval1_h.Text = "+" + maxAdjust;
                    else if (todouble < minAdjust)
                        point2adjustval1_h.Text = minAdjust.ToString();
                    else
                        point2adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(2);
                }
                else//convert to imperial
                {
                    if (!ba) defread1val1_h.Text = convertCtoF(loggerFunctions.GetUserCalibInput(1));
                    if (!bb) defread2val1_h.Text = convertCtoF(loggerFunctions.GetUserCalibInput(2));

                    todouble = loggerFunctions.StringToDouble(loggerFunctions.GetUserCalibAdjustment(1));
                    if (todouble > maxAdjust)
                        point1adjustval1_h.Text = "+" + maxAdjust + ".0";
                    else if (todouble < minAdjust)
                        point1adjustval1_h.Text = minAdjust.ToString() + ".0";
                    else
                        point1adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(1);

                    todouble = loggerFunctions.StringToDouble(loggerFunctions.GetUserCalibAdjustment(2));
                    if (todouble > maxAdjust)
                        point2adjustval1_h.Text = "+" + maxAdjust + ".0";
                    else if (todouble < minAdjust)
                        point2adjustval1_h.Text = minAdjust.ToString() + ".0";
                    else
                        point2adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(2);
                }
            }
            // An empty selector here means the stored adjustment matched no list row, for example
            // "+0.3" against 0.5 steps, so the adjustment falls back to defAdj, which every list
            // has a row for.
            if (point1adjustsel1.Text == "") point1adjustval1_h.Text = defAdj;
            if (point2adjustsel1.Text == "") point2adjustval1_h.Text = defAdj;
        }

        /// <summary>
        /// True from construction until the end of Load. While true, reConvertWithinBounds does
        /// nothing, so scale events raised while Load sets the controls do not convert values, and
        /// setupScrollbar scrolls the lists to the current selections.
        /// </summary>
        private bool ignoreRecalc = true;

        /// <summary>
        /// Converts the entered readings and adjustments after a scale switch. Readings are clamped
        /// to the old scale's limits, then converted with convertCtoF or convertFtoC, which clamp
        /// to the new limits and round to one decimal; adjustments are converted by ctc with the
        /// list step and written to one decimal with a sign. A reading that is empty or not a
        /// number is treated as 0.
        /// </summary>
        private void reConvertWithinBounds()
        {
            if ( ignoreRecalc ) return;

            Int16 userUnits = 1;
            if (tempunit1_h.Checked == true) userUnits = 0;

            // The readings are still in the old scale, so they are held to its limits here; the
            // fields minRead and maxRead already hold the new scale's.
            double minRead = userUnits == 1 ? minCel : minFahr;
            double maxRead = userUnits == 1 ? maxCel : maxFahr;

            double val1 = 0;
            if (defread1val1_h.Text != string.Empty && defread1val1_h.Text != null && loggerFunctions.IsNum(defread1val1_h.Text)) 
            {
                val1 = loggerFunctions.StringToDouble(defread1val1_h.Text);
                
                if (val1 < minRead)
                {
                    val1 = minRead;
                }
                else if (val1 > maxRead)
                {
                    val1 = maxRead;
                }
            }
            
            double val2 = 0;
            if (defread2val1_h.Text != string.Empty && defread2val1_h.Text != null && loggerFunctions.IsNum(defread2val1_h.Text))
            {
                val2 = loggerFunctions.StringToDouble(defread2val1_h.Text);
                if (val2 < minRead)
                {
                    val2 = minRead;
                }
                else if (val2 > maxRead)
                {
                    val2 = maxRead;
                }
            }

            // userUnits 1 means the page has just switched to Fahrenheit, so the values in the
            // boxes are still Celsius.
            ctc = new CalibrateTc(userUnits);
            if (userUnits == 1)
            {
                defread1val1_h.Text = convertCtoF(val1.ToString());
                defread2val1_h.Text = convertCtoF(val2.ToString());
                double increment = 0.5;
                if (globalClass.loggertype == 27)
                {
                    increment = 0.1;
                }
                float val = ctc.convertCtoFAdjustment(point1adjustval1_h.Text, increment);
                if (val < 0)
                {
                    // Negative values carry their own minus; zero and above get a plus so the text
                    // matches a row name, as "+1.5" matches "temp+1.5".
                    point1adjustval1_h.Text = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}", val);
                }
                else
                {
                    point1adjustval1_h.Text = "+" + String.Format(loggerFunctions.FormatProvider(), "{0:0.0}", val);
                }
                val = ctc.convertCtoFAdjustment(point2adjustval1_h.Text, increment);
                if (val < 0)
                {
                    point2adjustval1_h.Text = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}", val);
                }
                else
                {
                    point2adjustval1_h.Text = "+" + String.Format(loggerFunctions.FormatProvider(), "{0:0.0}", val);
                }
            }
            else
            {
                defread1val1_h.Text = convertFtoC(val1.ToString());
                defread2val1_h.Text = convertFtoC(val2.ToString());
                double increment = 0.5;
                if (globalClass.loggertype == 27)
                {
                    increment = 0.1;
                }
                float val = ctc.convertFtoCAdjustment(point1adjustval1_h.Text, increment);
                if (val < 0)
                {
                    point1adjustval1_h.Text = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}", val);
                }
                else
                {
                    point1adjustval1_h.Text = "+" + String.Format(loggerFunctions.FormatProvider(), "{0:0.0}", val);
                }
                val = ctc.convertFtoCAdjustment(point2adjustval1_h.Text, increment);
                if (val < 0)
                {
                    point2adjustval1_h.Text = String.Format(loggerFunctions.FormatProvider(), "{0:0.0}", val);
                }
                else
                {
                    point2adjustval1_h.Text = "+" + String.Format(loggerFunctions.FormatProvider(), "{0:0.0}", val);
                }                
                
            }
            // As in convertWithinBounds, an empty selector falls back to the defAdj adjustment.
            if (point1adjustsel1.Text == "") point1adjustval1_h.Text = defAdj;
            if (point2adjustsel1.Text == "") point2adjustval1_h.Text = defAdj;
        }

        /// <summary>
        /// Parses a Celsius reading, converts it with loggerFunctions.ctof, clamps it to
        /// -328..2174, rounds to one decimal and formats it with one decimal, so a result of 2500
        /// comes back as "2174.0". Math.Round with no mode rounds halves to even.
        /// </summary>
        private string convertCtoF(string t)
        {
            double temp = loggerFunctions.StringToDouble(t);
            double x = loggerFunctions.ctof(temp);
            if (x > maxFahr) x = maxFahr;
            if (x < minFahr) x = minFahr;
            x=Math.Round(x, 1);
            return String.Format(loggerFunctions.FormatProvider(), "{0:0.0}", x); ;
        }

        /// <summary>
        /// Fahrenheit counterpart of convertCtoF: clamps the result to -200..1350, then rounds and
        /// formats the same way.
        /// </summary>
        private string convertFtoC(string t)
        {
            double temp = loggerFunctions.StringToDouble(t);
            double x = loggerFunctions.ftoc(temp);
            if (x < minCel) x = minCel;
            if (x > maxCel) x = maxCel;
            x = Math.Round(x, 1);
            return String.Format(loggerFunctions.FormatProvider(), "{0:0.0}", x); ;
        }

        /// <summary>
        /// Switches the page to Celsius. When Fahrenheit is current the user must first confirm the
        /// rounding warning, and cancelling leaves everything as it was. Checking falseDegC1, by
        /// the focus or the next line, runs falseDeg_CheckedChanged, which checks tempunit1_h while
        /// ignoreit is false, so tempunit1_CheckedChanged converts the values there; the
        /// ignoreit-wrapped write below then finds the box already checked.
        /// </summary>
        private void tempc_Click(object sender, EventArgs e)
        {
            if (falseDegF1.Checked)
            {
                if (!showScalingWarning())
                    return;
            }
            
            falseDegC1.Focus();
            // Focus checks a radio button on Windows but not under Mono, so check it here too.
            falseDegC1.Checked = true;
            CheckBox c = (CheckBox)this.Controls["tempunit" + globalClass.nameConfigType + "_h"];
            ignoreit = true;
            c.Checked = true;
            ignoreit = false;
            PictureBox p = (PictureBox)sender;
            p.Image = EasyLogUSB.Properties.Resources.radio_onFocus;
            
            PictureBox c2 = (PictureBox)this.Controls["tempf" + globalClass.nameConfigType];
            c2.Image = EasyLogUSB.Properties.Resources.radio_off;
        }

        /// <summary>
        /// Fahrenheit counterpart of tempc_Click.
        /// </summary>
        private void tempf_Click(object sender, EventArgs e)
        {
            if (falseDegC1.Checked)
            {
                if (!showScalingWarning())
                    return;
            }

            falseDegF1.Focus();
            // Focus checks a radio button on Windows but not under Mono, so check it here too.
            falseDegF1.Checked = true;
            CheckBox c = (CheckBox)this.Controls["tempunit" + globalClass.nameConfigType + "_h"];
            ignoreit = true;
            c.Checked = false;
            ignoreit = false;
            PictureBox p = (PictureBox)sender;
            p.Image = EasyLogUSB.Properties.Resources.radio_onFocus;
            PictureBox c2 = (PictureBox)this.Controls["tempc" + globalClass.nameConfigType];
            c2.Image = EasyLogUSB.Properties.Resources.radio_off;
        }

        /// <summary>
        /// Returns true only when the user presses OK.
        /// </summary>
        private bool showScalingWarning()
        {
            if (MessageBox.Show("Warning: Changing scale may result in entered calibration values being altered due to rounding.\n(Note: Custom scaling applies applies to both °C and °F scales).", "Easy Log USB", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                return true;
            return false;
            
        }

        /// <summary>
        /// Sets the picture radios to the new state and converts the page through reAdjustValues;
        /// skipped while ignoreit is set.
        /// </summary>
        private void tempunit1_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreit == false)
            {
                if (tempunit1_h.Checked == true)
                {
                    PictureBox h1 = (PictureBox)this.Controls["tempc" + globalClass.nameConfigType];
                    h1.Image = EasyLogUSB.Properties.Resources.radio_on;
                    PictureBox h2 = (PictureBox)this.Controls["tempf" + globalClass.nameConfigType];
                    h2.Image = EasyLogUSB.Properties.Resources.radio_off;
                }
                else
                {
                    PictureBox h1 = (PictureBox)this.Controls["tempc" + globalClass.nameConfigType];
                    h1.Image = EasyLogUSB.Properties.Resources.radio_off;
                    PictureBox h2 = (PictureBox)this.Controls["tempf" + globalClass.nameConfigType];
                    h2.Image = EasyLogUSB.Properties.Resources.radio_on;
                }
                reAdjustValues();
            }
        }

        /// <summary>
        /// Keeps tempunit1_h and the other radio in step with the checked radio. It runs for both
        /// radios on each switch; the second run sets states that already hold, so it raises no
        /// further conversion.
        /// </summary>
        private void falseDeg_CheckedChanged(object sender, EventArgs e)
        {
            if (falseDegC1.Checked)
            {
                tempunit1_h.Checked = true;
                falseDegF1.Checked = false;
            }
            else
            {
                tempunit1_h.Checked = false;
                falseDegC1.Checked = false;
            }
        }

        #region designer

        /// <summary>
        /// Container for the timer, disposed with the form.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Picture boxes used as the Cancel, Back and Next buttons; their images show the off, on
        /// and focused states.
        /// </summary>
        private PictureBox cancelbutt;
        private PictureBox backbutt;
        private PictureBox nextbutt;
        private PictureBox pictureBox4;
        private PictureBox pictureBox2;
        /// <summary>
        /// For each reading the "sel" box is the one typed into, and the hidden "_h" box holds the
        /// value saveGlobs reads.
        /// </summary>
        private TextBox defread1sel1;
        private TextBox defread2val1_h;
        private TextBox defread1val1_h;
        private Label point2_Lbl1;
        private Label point1_Lbl1;
        /// <summary>
        /// Interval 1100 ms; its Tick closes both adjustment lists.
        /// </summary>
        private System.Windows.Forms.Timer droptimer;
        private TextBox defread2sel1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox3;
        /// <summary>
        /// Buttons lying under the picture buttons, giving them keyboard focus and a click action.
        /// </summary>
        private Button nextFalseButton;
        private Button cancelFalseButton;
        private Button backFalseButton;
        private Label valibrationInstructions_lbl1;
        private Label defaultReading_Lbl1;
        private PictureBox screw_1;
        private Label calibrationMode_Lbl1;
        private Label adjust1_Lbl1;
        private Label adjust2_Lbl1;
        private TextBox probeName_Tb1;
        private PictureBox pictureBox5;
        private Label probName_Lbl1;
        private Label point2Measure1;
        private Label point1Measure1;
        /// <summary>
        /// Each adjustment list is a scrolling Panel of Label rows with a custom scrollbar and a
        /// border frame shown and hidden with it.
        /// </summary>
        private CustomScrollbarSmallThumb point1adjustScroll1;
        private Panel point1adjustpulldown1;
        private CustomFrame point1adjustPullDown1Border;
        private CustomScrollbarSmallThumb point2adjustScroll1;
        private Panel point2adjustpulldown1;
        private CustomFrame point2adjustPullDown1Border;
        /// <summary>
        /// Read-only selectors showing the chosen row's text; clicking them toggles the list and Up
        /// or Down step the value.
        /// </summary>
        private TextBox point2adjustsel1;
        private TextBox point1adjustsel1;
        private PictureBox point2adjustdropdown1;
        private PictureBox point1adjustdropdown1;
        /// <summary>
        /// Hidden boxes holding the adjustment value, the row name without "temp".
        /// </summary>
        private TextBox point2adjustval1_h;
        private TextBox point1adjustval1_h;
        /// <summary>
        /// Hidden mode number, "1" or "3".
        /// </summary>
        private TextBox tctype1_h;
        /// <summary>
        /// Mode list with rows type1 and type3; tctext_1 shows the chosen row's text and
        /// tcdropdown1 is its opener.
        /// </summary>
        private Panel tcpulldown1;
        private Label type3;
        private Label type1;
        private CustomFrame tcpulldown1border;
        private TextBox tctext_1;
        private PictureBox tcdropdown1;
        private Label point2Measure21;
        private Label point1measure21;
        private PictureBox pictureBox6;
        private Label calibrationTitle_1;
        private PictureBox pictureBox7;
        private Label label1;
        private Label label5;
        private Label label4;
        /// <summary>
        /// Picture radios for °C and °F. falseDegC1 and falseDegF1 lie under them for the keyboard,
        /// and the hidden tempunit1_h, checked for Celsius, holds the scale.
        /// </summary>
        private PictureBox tempf1;
        private PictureBox tempc1;
        private PictureBox pictureBoxTempRadios1;
        private Panel tempRadiosGroup1;
        private RadioButton falseDegC1;
        private RadioButton falseDegF1;
        private CheckBox tempunit1_h;

        /// <summary>
        /// Disposes the timer's container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events. Names matter here: Load shows
        /// top-level controls by the last character of their name, hookEvents and cancelDropDown
        /// single controls out by name, and several handlers find controls by name. Most controls
        /// start hidden until Load shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(calibrateUserTC));
            this.pictureBox2 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.nextbutt = new PictureBox();
            this.backbutt = new PictureBox();
            this.cancelbutt = new PictureBox();
            this.defread1sel1 = new TextBox();
            this.defread2val1_h = new TextBox();
            this.defread1val1_h = new TextBox();
            this.point2_Lbl1 = new Label();
            this.point1_Lbl1 = new Label();
            this.droptimer = new System.Windows.Forms.Timer(this.components);
            this.defread2sel1 = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.nextFalseButton = new Button();
            this.cancelFalseButton = new Button();
            this.backFalseButton = new Button();
            this.valibrationInstructions_lbl1 = new Label();
            this.defaultReading_Lbl1 = new Label();
            this.screw_1 = new PictureBox();
            this.calibrationMode_Lbl1 = new Label();
            this.adjust1_Lbl1 = new Label();
            this.adjust2_Lbl1 = new Label();
            this.probeName_Tb1 = new TextBox();
            this.pictureBox5 = new PictureBox();
            this.probName_Lbl1 = new Label();
            this.point2Measure1 = new Label();
            this.point1Measure1 = new Label();
            this.point1adjustScroll1 = new CustomScrollbarSmallThumb();
            this.point1adjustpulldown1 = new Panel();
            this.point1adjustPullDown1Border = new CustomFrame();
            this.point2adjustScroll1 = new CustomScrollbarSmallThumb();
            this.point2adjustpulldown1 = new Panel();
            this.point2adjustPullDown1Border = new CustomFrame();
            this.point2adjustsel1 = new TextBox();
            this.point1adjustsel1 = new TextBox();
            this.point2adjustdropdown1 = new PictureBox();
            this.point1adjustdropdown1 = new PictureBox();
            this.point2adjustval1_h = new TextBox();
            this.point1adjustval1_h = new TextBox();
            this.tctype1_h = new TextBox();
            this.tcpulldown1 = new Panel();
            this.type3 = new Label();
            this.type1 = new Label();
            this.tcpulldown1border = new CustomFrame();
            this.tctext_1 = new TextBox();
            this.tcdropdown1 = new PictureBox();
            this.point2Measure21 = new Label();
            this.point1measure21 = new Label();
            this.pictureBox6 = new PictureBox();
            this.calibrationTitle_1 = new Label();
            this.pictureBox7 = new PictureBox();
            this.label1 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.tempf1 = new PictureBox();
            this.tempc1 = new PictureBox();
            this.pictureBoxTempRadios1 = new PictureBox();
            this.tempRadiosGroup1 = new Panel();
            this.falseDegC1 = new RadioButton();
            this.falseDegF1 = new RadioButton();
            this.tempunit1_h = new CheckBox();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.nextbutt)).BeginInit();
            ((ISupportInitialize)(this.backbutt)).BeginInit();
            ((ISupportInitialize)(this.cancelbutt)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.screw_1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((ISupportInitialize)(this.point2adjustdropdown1)).BeginInit();
            ((ISupportInitialize)(this.point1adjustdropdown1)).BeginInit();
            this.tcpulldown1.SuspendLayout();
            ((ISupportInitialize)(this.tcdropdown1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((ISupportInitialize)(this.tempf1)).BeginInit();
            ((ISupportInitialize)(this.tempc1)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxTempRadios1)).BeginInit();
            this.tempRadiosGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(56, 24);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(678, 2);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = Color.Transparent;
            this.pictureBox4.Image = ((Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new Point(56, 438);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(678, 2);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.TabStop = false;
            // 
            // nextbutt
            // 
            this.nextbutt.BackColor = Color.Transparent;
            this.nextbutt.BackgroundImageLayout = ImageLayout.Stretch;
            this.nextbutt.Cursor = Cursors.Hand;
            this.nextbutt.Image = EasyLogUSB.Properties.Resources.nextoff;
            this.nextbutt.Location = new Point(643, 477);
            this.nextbutt.Name = "nextbutt";
            this.nextbutt.Size = new Size(91, 30);
            this.nextbutt.SizeMode = PictureBoxSizeMode.StretchImage;
            this.nextbutt.TabIndex = 2;
            this.nextbutt.TabStop = false;
            this.nextbutt.Click += new EventHandler(this.nextbutt_Click);
            // 
            // backbutt
            // 
            this.backbutt.BackColor = Color.Transparent;
            this.backbutt.BackgroundImageLayout = ImageLayout.Stretch;
            this.backbutt.Cursor = Cursors.Hand;
            this.backbutt.Image = EasyLogUSB.Properties.Resources.backoff;
            this.backbutt.Location = new Point(551, 477);
            this.backbutt.Name = "backbutt";
            this.backbutt.Size = new Size(90, 30);
            this.backbutt.SizeMode = PictureBoxSizeMode.StretchImage;
            this.backbutt.TabIndex = 1;
            this.backbutt.TabStop = false;
            this.backbutt.Click += new EventHandler(this.backbutt_Click);
            // 
            // cancelbutt
            // 
            this.cancelbutt.BackColor = Color.Transparent;
            this.cancelbutt.BackgroundImageLayout = ImageLayout.Stretch;
            this.cancelbutt.Cursor = Cursors.Hand;
            this.cancelbutt.Image = EasyLogUSB.Properties.Resources.canceloff;
            this.cancelbutt.Location = new Point(458, 477);
            this.cancelbutt.Name = "cancelbutt";
            this.cancelbutt.Size = new Size(91, 30);
            this.cancelbutt.SizeMode = PictureBoxSizeMode.StretchImage;
            this.cancelbutt.TabIndex = 0;
            this.cancelbutt.TabStop = false;
            this.cancelbutt.Click += new EventHandler(this.cancelbutt_Click);
            // 
            // defread1sel1
            // 
            this.defread1sel1.BackColor = Color.FromArgb(43, 43, 43);
            this.defread1sel1.BorderStyle = BorderStyle.None;
            this.defread1sel1.Cursor = Cursors.IBeam;
            this.defread1sel1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.defread1sel1.ForeColor = Color.White;
            this.defread1sel1.Location = new Point(281, 230);
            this.defread1sel1.MaxLength = 6;
            this.defread1sel1.Name = "defread1sel1";
            this.defread1sel1.Size = new Size(93, 15);
            this.defread1sel1.TabIndex = 3;
            this.defread1sel1.TextChanged += new EventHandler(this.defread1sel1_TextChanged);
            this.defread1sel1.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // defread2val1_h
            // 
            this.defread2val1_h.Location = new Point(131, 290);
            this.defread2val1_h.Name = "defread2val1_h";
            this.defread2val1_h.Size = new Size(71, 20);
            this.defread2val1_h.TabIndex = 53;
            this.defread2val1_h.Visible = false;
            this.defread2val1_h.TextChanged += new EventHandler(this.point2defreadval1_h_TextChanged);
            // 
            // defread1val1_h
            // 
            this.defread1val1_h.Location = new Point(131, 230);
            this.defread1val1_h.Name = "defread1val1_h";
            this.defread1val1_h.Size = new Size(71, 20);
            this.defread1val1_h.TabIndex = 52;
            this.defread1val1_h.Visible = false;
            this.defread1val1_h.TextChanged += new EventHandler(this.point1defreadval1_h_TextChanged);
            // 
            // point2_Lbl1
            // 
            this.point2_Lbl1.AutoSize = true;
            this.point2_Lbl1.BackColor = Color.Transparent;
            this.point2_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.point2_Lbl1.ForeColor = Color.White;
            this.point2_Lbl1.Location = new Point(222, 290);
            this.point2_Lbl1.Name = "point2_Lbl1";
            this.point2_Lbl1.Size = new Size(48, 17);
            this.point2_Lbl1.TabIndex = 47;
            this.point2_Lbl1.Text = "Point 2";
            this.point2_Lbl1.Visible = false;
            // 
            // point1_Lbl1
            // 
            this.point1_Lbl1.AutoSize = true;
            this.point1_Lbl1.BackColor = Color.Transparent;
            this.point1_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.point1_Lbl1.ForeColor = Color.White;
            this.point1_Lbl1.Location = new Point(222, 229);
            this.point1_Lbl1.Name = "point1_Lbl1";
            this.point1_Lbl1.Size = new Size(48, 17);
            this.point1_Lbl1.TabIndex = 46;
            this.point1_Lbl1.Text = "Point 1";
            this.point1_Lbl1.Visible = false;
            // 
            // droptimer
            // 
            this.droptimer.Interval = 1100;
            // 
            // defread2sel1
            // 
            this.defread2sel1.BackColor = Color.FromArgb(43, 43, 43);
            this.defread2sel1.BorderStyle = BorderStyle.None;
            this.defread2sel1.Cursor = Cursors.IBeam;
            this.defread2sel1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.defread2sel1.ForeColor = Color.White;
            this.defread2sel1.Location = new Point(281, 291);
            this.defread2sel1.MaxLength = 6;
            this.defread2sel1.Name = "defread2sel1";
            this.defread2sel1.Size = new Size(93, 15);
            this.defread2sel1.TabIndex = 5;
            this.defread2sel1.TextChanged += new EventHandler(this.defread2sel1_TextChanged);
            this.defread2sel1.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox1.Image = EasyLogUSB.Properties.Resources.alarmDelayInput;
            this.pictureBox1.Location = new Point(276, 221);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(102, 33);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox3.Image = EasyLogUSB.Properties.Resources.alarmDelayInput;
            this.pictureBox3.Location = new Point(276, 282);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(102, 33);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // nextFalseButton
            // 
            this.nextFalseButton.BackgroundImageLayout = ImageLayout.None;
            this.nextFalseButton.Location = new Point(659, 485);
            this.nextFalseButton.Name = "nextFalseButton";
            this.nextFalseButton.Size = new Size(60, 16);
            this.nextFalseButton.TabIndex = 0;
            this.nextFalseButton.Text = "Next";
            this.nextFalseButton.UseVisualStyleBackColor = true;
            this.nextFalseButton.Click += new EventHandler(this.falseButtonClick);
            this.nextFalseButton.GotFocus += new EventHandler(this.button_GotFocus);
            this.nextFalseButton.LostFocus += new EventHandler(this.button_LostFocus);
            // 
            // cancelFalseButton
            // 
            this.cancelFalseButton.BackgroundImageLayout = ImageLayout.None;
            this.cancelFalseButton.Location = new Point(474, 485);
            this.cancelFalseButton.Name = "cancelFalseButton";
            this.cancelFalseButton.Size = new Size(60, 16);
            this.cancelFalseButton.TabIndex = 8;
            this.cancelFalseButton.Text = "Cancel";
            this.cancelFalseButton.UseVisualStyleBackColor = true;
            this.cancelFalseButton.Click += new EventHandler(this.falseButtonClick);
            this.cancelFalseButton.GotFocus += new EventHandler(this.button_GotFocus);
            this.cancelFalseButton.LostFocus += new EventHandler(this.button_LostFocus);
            // 
            // backFalseButton
            // 
            this.backFalseButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.backFalseButton.Location = new Point(567, 485);
            this.backFalseButton.Name = "backFalseButton";
            this.backFalseButton.Size = new Size(60, 16);
            this.backFalseButton.TabIndex = 9;
            this.backFalseButton.Text = "Back";
            this.backFalseButton.UseVisualStyleBackColor = true;
            this.backFalseButton.Click += new EventHandler(this.falseButtonClick);
            this.backFalseButton.GotFocus += new EventHandler(this.button_GotFocus);
            this.backFalseButton.LostFocus += new EventHandler(this.button_LostFocus);
            // 
            // valibrationInstructions_lbl1
            // 
            this.valibrationInstructions_lbl1.BackColor = Color.Transparent;
            this.valibrationInstructions_lbl1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.valibrationInstructions_lbl1.Location = new Point(222, 147);
            this.valibrationInstructions_lbl1.Name = "valibrationInstructions_lbl1";
            this.valibrationInstructions_lbl1.Size = new Size(419, 39);
            this.valibrationInstructions_lbl1.TabIndex = 72;
            this.valibrationInstructions_lbl1.Text = "Calibration: Enter the default reading in the left hand box and the corresponding adjustment in the right hand box.";
            this.valibrationInstructions_lbl1.Visible = false;
            // 
            // defaultReading_Lbl1
            // 
            this.defaultReading_Lbl1.AutoSize = true;
            this.defaultReading_Lbl1.BackColor = Color.Transparent;
            this.defaultReading_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.defaultReading_Lbl1.Location = new Point(276, 190);
            this.defaultReading_Lbl1.Name = "defaultReading_Lbl1";
            this.defaultReading_Lbl1.Size = new Size(98, 17);
            this.defaultReading_Lbl1.TabIndex = 73;
            this.defaultReading_Lbl1.Text = "Default Reading";
            this.defaultReading_Lbl1.Visible = false;
            // 
            // screw_1
            // 
            this.screw_1.BackColor = Color.Transparent;
            this.screw_1.BackgroundImageLayout = ImageLayout.None;
            this.screw_1.Image = ((Image)(resources.GetObject("screw_1.Image")));
            this.screw_1.Location = new Point(46, 137);
            this.screw_1.Name = "screw_1";
            this.screw_1.Size = new Size(105, 96);
            this.screw_1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.screw_1.TabIndex = 75;
            this.screw_1.TabStop = false;
            // 
            // calibrationMode_Lbl1
            // 
            this.calibrationMode_Lbl1.AutoSize = true;
            this.calibrationMode_Lbl1.BackColor = Color.Transparent;
            this.calibrationMode_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.calibrationMode_Lbl1.Location = new Point(222, 69);
            this.calibrationMode_Lbl1.Name = "calibrationMode_Lbl1";
            this.calibrationMode_Lbl1.Size = new Size(106, 17);
            this.calibrationMode_Lbl1.TabIndex = 76;
            this.calibrationMode_Lbl1.Text = "Calibration mode:";
            this.calibrationMode_Lbl1.Visible = false;
            // 
            // adjust1_Lbl1
            // 
            this.adjust1_Lbl1.AutoSize = true;
            this.adjust1_Lbl1.BackColor = Color.Transparent;
            this.adjust1_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.adjust1_Lbl1.Location = new Point(466, 229);
            this.adjust1_Lbl1.Name = "adjust1_Lbl1";
            this.adjust1_Lbl1.Size = new Size(57, 17);
            this.adjust1_Lbl1.TabIndex = 77;
            this.adjust1_Lbl1.Text = "adjust by";
            this.adjust1_Lbl1.Visible = false;
            // 
            // adjust2_Lbl1
            // 
            this.adjust2_Lbl1.AutoSize = true;
            this.adjust2_Lbl1.BackColor = Color.Transparent;
            this.adjust2_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.adjust2_Lbl1.Location = new Point(466, 290);
            this.adjust2_Lbl1.Name = "adjust2_Lbl1";
            this.adjust2_Lbl1.Size = new Size(57, 17);
            this.adjust2_Lbl1.TabIndex = 78;
            this.adjust2_Lbl1.Text = "adjust by";
            this.adjust2_Lbl1.Visible = false;
            // 
            // probeName_Tb1
            // 
            this.probeName_Tb1.BackColor = Color.FromArgb(43, 43, 43);
            this.probeName_Tb1.BorderStyle = BorderStyle.None;
            this.probeName_Tb1.Cursor = Cursors.IBeam;
            this.probeName_Tb1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.probeName_Tb1.ForeColor = Color.White;
            this.probeName_Tb1.Location = new Point(349, 382);
            this.probeName_Tb1.MaxLength = 8;
            this.probeName_Tb1.Name = "probeName_Tb1";
            this.probeName_Tb1.Size = new Size(93, 15);
            this.probeName_Tb1.TabIndex = 7;
            this.probeName_Tb1.Click += new EventHandler(this.cancelDropDown);
            this.probeName_Tb1.TextChanged += new EventHandler(this.ProbeName_TextChanged);
            this.probeName_Tb1.KeyPress += new KeyPressEventHandler(this.probeName_KeyPress);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox5.Image = EasyLogUSB.Properties.Resources.alarmDelayInput;
            this.pictureBox5.Location = new Point(344, 373);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(102, 33);
            this.pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 79;
            this.pictureBox5.TabStop = false;
            // 
            // probName_Lbl1
            // 
            this.probName_Lbl1.AutoSize = true;
            this.probName_Lbl1.BackColor = Color.Transparent;
            this.probName_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.probName_Lbl1.ForeColor = Color.White;
            this.probName_Lbl1.Location = new Point(222, 381);
            this.probName_Lbl1.Name = "probName_Lbl1";
            this.probName_Lbl1.Size = new Size(118, 17);
            this.probName_Lbl1.TabIndex = 81;
            this.probName_Lbl1.Text = "Probe ID (optional) :";
            this.probName_Lbl1.Visible = false;
            // 
            // point2Measure1
            // 
            this.point2Measure1.AutoSize = true;
            this.point2Measure1.BackColor = Color.Transparent;
            this.point2Measure1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.point2Measure1.Location = new Point(384, 290);
            this.point2Measure1.Name = "point2Measure1";
            this.point2Measure1.Size = new Size(23, 17);
            this.point2Measure1.TabIndex = 99;
            this.point2Measure1.Text = "°F";
            this.point2Measure1.Visible = false;
            // 
            // point1Measure1
            // 
            this.point1Measure1.AutoSize = true;
            this.point1Measure1.BackColor = Color.Transparent;
            this.point1Measure1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.point1Measure1.Location = new Point(384, 229);
            this.point1Measure1.Name = "point1Measure1";
            this.point1Measure1.Size = new Size(23, 17);
            this.point1Measure1.TabIndex = 98;
            this.point1Measure1.Text = "°F";
            this.point1Measure1.Visible = false;
            // 
            // point1adjustScroll1
            // 
            this.point1adjustScroll1.BackColor = Color.Transparent;
            this.point1adjustScroll1.ChannelColor = Color.FromArgb(43, 43, 43);
            this.point1adjustScroll1.DownArrowImage = ((Image)(resources.GetObject("point1adjustScroll1.DownArrowImage")));
            this.point1adjustScroll1.FineAdjust = 0;
            this.point1adjustScroll1.LargeChange = 10;
            this.point1adjustScroll1.Location = new Point(672, 255);
            this.point1adjustScroll1.Maximum = 100;
            this.point1adjustScroll1.Minimum = 0;
            this.point1adjustScroll1.MinimumSize = new Size(19, 70);
            this.point1adjustScroll1.Name = "point1adjustScroll1";
            this.point1adjustScroll1.Size = new Size(19, 90);
            this.point1adjustScroll1.SmallChange = 0.2f;
            this.point1adjustScroll1.TabIndex = 109;
            this.point1adjustScroll1.TabStop = false;
            this.point1adjustScroll1.ThumbBottomImage = ((Image)(resources.GetObject("point1adjustScroll1.ThumbBottomImage")));
            this.point1adjustScroll1.ThumbBottomSpanImage = ((Image)(resources.GetObject("point1adjustScroll1.ThumbBottomSpanImage")));
            this.point1adjustScroll1.ThumbDownMiddleImage = ((Image)(resources.GetObject("point1adjustScroll1.ThumbDownMiddleImage")));
            this.point1adjustScroll1.ThumbMiddleImage = EasyLogUSB.Properties.Resources.scroll_thumb_new_off;
            this.point1adjustScroll1.ThumbTopImage = ((Image)(resources.GetObject("point1adjustScroll1.ThumbTopImage")));
            this.point1adjustScroll1.ThumbTopSpanImage = ((Image)(resources.GetObject("point1adjustScroll1.ThumbTopSpanImage")));
            this.point1adjustScroll1.UpArrowImage = ((Image)(resources.GetObject("point1adjustScroll1.UpArrowImage")));
            this.point1adjustScroll1.Value = 0;
            this.point1adjustScroll1.Scroll += new EventHandler(this.point1adjust_Scroll);
            // 
            // point1adjustpulldown1
            // 
            this.point1adjustpulldown1.AutoScroll = true;
            this.point1adjustpulldown1.BackColor = Color.FromArgb(43, 43, 43);
            this.point1adjustpulldown1.Location = new Point(530, 256);
            this.point1adjustpulldown1.Name = "point1adjustpulldown1";
            this.point1adjustpulldown1.Size = new Size(159, 88);
            this.point1adjustpulldown1.TabIndex = 102;
            this.point1adjustpulldown1.Visible = false;
            // 
            // point1adjustPullDown1Border
            // 
            this.point1adjustPullDown1Border.BackColor = Color.Transparent;
            this.point1adjustPullDown1Border.BorderColourBottom = Color.FromArgb(79, 79, 79);
            this.point1adjustPullDown1Border.BorderColourLeft = Color.FromArgb(24, 24, 24);
            this.point1adjustPullDown1Border.BorderColourRight = Color.FromArgb(79, 79, 79);
            this.point1adjustPullDown1Border.BorderColourTop = Color.FromArgb(24, 24, 24);
            this.point1adjustPullDown1Border.BorderOffset = 0;
            this.point1adjustPullDown1Border.BorderSize = 1;
            this.point1adjustPullDown1Border.Location = new Point(529, 255);
            this.point1adjustPullDown1Border.Name = "point1adjustPullDown1Border";
            this.point1adjustPullDown1Border.Size = new Size(161, 90);
            this.point1adjustPullDown1Border.TabIndex = 101;
            this.point1adjustPullDown1Border.Visible = false;
            // 
            // point2adjustScroll1
            // 
            this.point2adjustScroll1.BackColor = Color.Transparent;
            this.point2adjustScroll1.ChannelColor = Color.FromArgb(43, 43, 43);
            this.point2adjustScroll1.DownArrowImage = ((Image)(resources.GetObject("point2adjustScroll1.DownArrowImage")));
            this.point2adjustScroll1.FineAdjust = 0;
            this.point2adjustScroll1.LargeChange = 10;
            this.point2adjustScroll1.Location = new Point(672, 317);
            this.point2adjustScroll1.Maximum = 100;
            this.point2adjustScroll1.Minimum = 0;
            this.point2adjustScroll1.MinimumSize = new Size(19, 71);
            this.point2adjustScroll1.Name = "point2adjustScroll1";
            this.point2adjustScroll1.Size = new Size(19, 90);
            this.point2adjustScroll1.SmallChange = 0.2f;
            this.point2adjustScroll1.TabIndex = 108;
            this.point2adjustScroll1.TabStop = false;
            this.point2adjustScroll1.ThumbBottomImage = ((Image)(resources.GetObject("point2adjustScroll1.ThumbBottomImage")));
            this.point2adjustScroll1.ThumbBottomSpanImage = ((Image)(resources.GetObject("point2adjustScroll1.ThumbBottomSpanImage")));
            this.point2adjustScroll1.ThumbDownMiddleImage = ((Image)(resources.GetObject("point2adjustScroll1.ThumbDownMiddleImage")));
            this.point2adjustScroll1.ThumbMiddleImage = EasyLogUSB.Properties.Resources.scroll_thumb_new_off;
            this.point2adjustScroll1.ThumbTopImage = ((Image)(resources.GetObject("point2adjustScroll1.ThumbTopImage")));
            this.point2adjustScroll1.ThumbTopSpanImage = ((Image)(resources.GetObject("point2adjustScroll1.ThumbTopSpanImage")));
            this.point2adjustScroll1.UpArrowImage = ((Image)(resources.GetObject("point2adjustScroll1.UpArrowImage")));
            this.point2adjustScroll1.Value = 0;
            this.point2adjustScroll1.Scroll += new EventHandler(this.point2adjust_Scroll);
            // 
            // point2adjustpulldown1
            // 
            this.point2adjustpulldown1.AutoScroll = true;
            this.point2adjustpulldown1.BackColor = Color.FromArgb(43, 43, 43);
            this.point2adjustpulldown1.Location = new Point(530, 318);
            this.point2adjustpulldown1.Name = "point2adjustpulldown1";
            this.point2adjustpulldown1.Size = new Size(159, 88);
            this.point2adjustpulldown1.TabIndex = 104;
            this.point2adjustpulldown1.Visible = false;
            // 
            // point2adjustPullDown1Border
            // 
            this.point2adjustPullDown1Border.BackColor = Color.Transparent;
            this.point2adjustPullDown1Border.BorderColourBottom = Color.FromArgb(79, 79, 79);
            this.point2adjustPullDown1Border.BorderColourLeft = Color.FromArgb(24, 24, 24);
            this.point2adjustPullDown1Border.BorderColourRight = Color.FromArgb(79, 79, 79);
            this.point2adjustPullDown1Border.BorderColourTop = Color.FromArgb(24, 24, 24);
            this.point2adjustPullDown1Border.BorderOffset = 0;
            this.point2adjustPullDown1Border.BorderSize = 1;
            this.point2adjustPullDown1Border.Location = new Point(529, 317);
            this.point2adjustPullDown1Border.Name = "point2adjustPullDown1Border";
            this.point2adjustPullDown1Border.Size = new Size(161, 90);
            this.point2adjustPullDown1Border.TabIndex = 107;
            this.point2adjustPullDown1Border.Visible = false;
            // 
            // point2adjustsel1
            // 
            this.point2adjustsel1.BackColor = Color.FromArgb(43, 43, 43);
            this.point2adjustsel1.BorderStyle = BorderStyle.None;
            this.point2adjustsel1.Cursor = Cursors.Hand;
            this.point2adjustsel1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.point2adjustsel1.ForeColor = Color.White;
            this.point2adjustsel1.Location = new Point(537, 293);
            this.point2adjustsel1.MaxLength = 15;
            this.point2adjustsel1.Name = "point2adjustsel1";
            this.point2adjustsel1.ReadOnly = true;
            this.point2adjustsel1.Size = new Size(105, 15);
            this.point2adjustsel1.TabIndex = 6;
            this.point2adjustsel1.Visible = false;
            this.point2adjustsel1.Click += new EventHandler(this.point2adjustdropdown1_Click);
            this.point2adjustsel1.KeyDown += new KeyEventHandler(this.point2adjust_KeyDown);
            this.point2adjustsel1.MouseEnter += new EventHandler(this.point2adjustpulldown1_MouseEnter);
            // 
            // point1adjustsel1
            // 
            this.point1adjustsel1.BackColor = Color.FromArgb(43, 43, 43);
            this.point1adjustsel1.BorderStyle = BorderStyle.None;
            this.point1adjustsel1.Cursor = Cursors.Hand;
            this.point1adjustsel1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.point1adjustsel1.ForeColor = Color.White;
            this.point1adjustsel1.Location = new Point(536, 231);
            this.point1adjustsel1.MaxLength = 15;
            this.point1adjustsel1.Name = "point1adjustsel1";
            this.point1adjustsel1.ReadOnly = true;
            this.point1adjustsel1.Size = new Size(105, 15);
            this.point1adjustsel1.TabIndex = 4;
            this.point1adjustsel1.Visible = false;
            this.point1adjustsel1.Click += new EventHandler(this.point1adjustdropdown1_Click);
            this.point1adjustsel1.KeyDown += new KeyEventHandler(this.point1adjust_KeyDown);
            this.point1adjustsel1.MouseEnter += new EventHandler(this.point1adjustpulldown1_MouseEnter);
            // 
            // point2adjustdropdown1
            // 
            this.point2adjustdropdown1.BackColor = Color.Transparent;
            this.point2adjustdropdown1.Cursor = Cursors.Hand;
            this.point2adjustdropdown1.Image = EasyLogUSB.Properties.Resources.alarmpulldowndis;
            this.point2adjustdropdown1.Location = new Point(529, 284);
            this.point2adjustdropdown1.Name = "point2adjustdropdown1";
            this.point2adjustdropdown1.Size = new Size(163, 33);
            this.point2adjustdropdown1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.point2adjustdropdown1.TabIndex = 106;
            this.point2adjustdropdown1.TabStop = false;
            this.point2adjustdropdown1.Visible = false;
            this.point2adjustdropdown1.Click += new EventHandler(this.point2adjustdropdown1_Click);
            // 
            // point1adjustdropdown1
            // 
            this.point1adjustdropdown1.BackColor = Color.Transparent;
            this.point1adjustdropdown1.Cursor = Cursors.Hand;
            this.point1adjustdropdown1.Image = EasyLogUSB.Properties.Resources.alarmpulldowndis;
            this.point1adjustdropdown1.Location = new Point(529, 222);
            this.point1adjustdropdown1.Name = "point1adjustdropdown1";
            this.point1adjustdropdown1.Size = new Size(163, 33);
            this.point1adjustdropdown1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.point1adjustdropdown1.TabIndex = 105;
            this.point1adjustdropdown1.TabStop = false;
            this.point1adjustdropdown1.Visible = false;
            this.point1adjustdropdown1.Click += new EventHandler(this.point1adjustdropdown1_Click);
            // 
            // point2adjustval1_h
            // 
            this.point2adjustval1_h.Location = new Point(707, 187);
            this.point2adjustval1_h.Name = "point2adjustval1_h";
            this.point2adjustval1_h.Size = new Size(71, 20);
            this.point2adjustval1_h.TabIndex = 111;
            this.point2adjustval1_h.Visible = false;
            this.point2adjustval1_h.TextChanged += new EventHandler(this.point2adjustval1_h_TextChanged);
            // 
            // point1adjustval1_h
            // 
            this.point1adjustval1_h.Location = new Point(707, 130);
            this.point1adjustval1_h.Name = "point1adjustval1_h";
            this.point1adjustval1_h.Size = new Size(71, 20);
            this.point1adjustval1_h.TabIndex = 110;
            this.point1adjustval1_h.Visible = false;
            this.point1adjustval1_h.TextChanged += new EventHandler(this.point1adjustval1_h_TextChanged);
            // 
            // tctype1_h
            // 
            this.tctype1_h.Location = new Point(504, 32);
            this.tctype1_h.Name = "tctype1_h";
            this.tctype1_h.Size = new Size(45, 20);
            this.tctype1_h.TabIndex = 113;
            this.tctype1_h.Visible = false;
            this.tctype1_h.TextChanged += new EventHandler(this.tctype1_h_TextChanged);
            // 
            // tcpulldown1
            // 
            this.tcpulldown1.AutoScroll = true;
            this.tcpulldown1.BackColor = Color.FromArgb(43, 43, 43);
            this.tcpulldown1.BackgroundImageLayout = ImageLayout.None;
            this.tcpulldown1.Controls.Add(this.type3);
            this.tcpulldown1.Controls.Add(this.type1);
            this.tcpulldown1.Location = new Point(339, 94);
            this.tcpulldown1.Name = "tcpulldown1";
            this.tcpulldown1.Size = new Size(160, 39);
            this.tcpulldown1.TabIndex = 114;
            this.tcpulldown1.Visible = false;
            // 
            // type3
            // 
            this.type3.Cursor = Cursors.Hand;
            this.type3.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.type3.Location = new Point(4, 17);
            this.type3.Name = "type3";
            this.type3.Size = new Size(150, 17);
            this.type3.TabIndex = 1;
            this.type3.Text = "Dual Point";
            this.type3.Click += new EventHandler(this.type_Click);
            this.type3.MouseEnter += new EventHandler(this.l_MouseEnter);
            this.type3.MouseLeave += new EventHandler(this.l_MouseLeave);
            // 
            // type1
            // 
            this.type1.Cursor = Cursors.Hand;
            this.type1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.type1.Location = new Point(4, 0);
            this.type1.Name = "type1";
            this.type1.Size = new Size(150, 17);
            this.type1.TabIndex = 0;
            this.type1.Text = "Single Point";
            this.type1.Click += new EventHandler(this.type_Click);
            this.type1.MouseEnter += new EventHandler(this.l_MouseEnter);
            this.type1.MouseLeave += new EventHandler(this.l_MouseLeave);
            // 
            // tcpulldown1border
            // 
            this.tcpulldown1border.BackColor = Color.Transparent;
            this.tcpulldown1border.BackgroundImageLayout = ImageLayout.None;
            this.tcpulldown1border.BorderColourBottom = Color.FromArgb(79, 79, 79);
            this.tcpulldown1border.BorderColourLeft = Color.FromArgb(24, 24, 24);
            this.tcpulldown1border.BorderColourRight = Color.FromArgb(79, 79, 79);
            this.tcpulldown1border.BorderColourTop = Color.FromArgb(24, 24, 24);
            this.tcpulldown1border.BorderOffset = 0;
            this.tcpulldown1border.BorderSize = 1;
            this.tcpulldown1border.Location = new Point(338, 93);
            this.tcpulldown1border.Name = "tcpulldown1border";
            this.tcpulldown1border.Size = new Size(162, 40);
            this.tcpulldown1border.TabIndex = 116;
            this.tcpulldown1border.Visible = false;
            // 
            // tctext_1
            // 
            this.tctext_1.BackColor = Color.FromArgb(43, 43, 43);
            this.tctext_1.BorderStyle = BorderStyle.None;
            this.tctext_1.Cursor = Cursors.Hand;
            this.tctext_1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.tctext_1.ForeColor = Color.White;
            this.tctext_1.Location = new Point(343, 69);
            this.tctext_1.MaxLength = 15;
            this.tctext_1.Name = "tctext_1";
            this.tctext_1.ReadOnly = true;
            this.tctext_1.Size = new Size(105, 15);
            this.tctext_1.TabIndex = 1;
            this.tctext_1.Visible = false;
            this.tctext_1.Click += new EventHandler(this.tcdropdown1_Click);
            this.tctext_1.KeyDown += new KeyEventHandler(this.type_KeyDown);
            // 
            // tcdropdown1
            // 
            this.tcdropdown1.BackColor = Color.Transparent;
            this.tcdropdown1.BackgroundImageLayout = ImageLayout.None;
            this.tcdropdown1.Cursor = Cursors.Hand;
            this.tcdropdown1.Image = EasyLogUSB.Properties.Resources.alarmpulldown;
            this.tcdropdown1.Location = new Point(338, 60);
            this.tcdropdown1.Name = "tcdropdown1";
            this.tcdropdown1.Size = new Size(163, 33);
            this.tcdropdown1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.tcdropdown1.TabIndex = 115;
            this.tcdropdown1.TabStop = false;
            this.tcdropdown1.Click += new EventHandler(this.tcdropdown1_Click);
            // 
            // point2Measure21
            // 
            this.point2Measure21.AutoSize = true;
            this.point2Measure21.BackColor = Color.Transparent;
            this.point2Measure21.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.point2Measure21.Location = new Point(698, 289);
            this.point2Measure21.Name = "point2Measure21";
            this.point2Measure21.Size = new Size(23, 17);
            this.point2Measure21.TabIndex = 118;
            this.point2Measure21.Text = "°F";
            this.point2Measure21.Visible = false;
            // 
            // point1measure21
            // 
            this.point1measure21.AutoSize = true;
            this.point1measure21.BackColor = Color.Transparent;
            this.point1measure21.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.point1measure21.Location = new Point(698, 228);
            this.point1measure21.Name = "point1measure21";
            this.point1measure21.Size = new Size(23, 17);
            this.point1measure21.TabIndex = 117;
            this.point1measure21.Text = "°F";
            this.point1measure21.Visible = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = Color.Transparent;
            this.pictureBox6.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox6.Image = EasyLogUSB.Properties.Resources.nameicon;
            this.pictureBox6.Location = new Point(46, 333);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(140, 97);
            this.pictureBox6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 119;
            this.pictureBox6.TabStop = false;
            // 
            // calibrationTitle_1
            // 
            this.calibrationTitle_1.BackColor = Color.Transparent;
            this.calibrationTitle_1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.calibrationTitle_1.Location = new Point(316, 30);
            this.calibrationTitle_1.Name = "calibrationTitle_1";
            this.calibrationTitle_1.Size = new Size(158, 19);
            this.calibrationTitle_1.TabIndex = 34;
            this.calibrationTitle_1.Text = "User Calibration Settings";
            this.calibrationTitle_1.Visible = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = Color.Transparent;
            this.pictureBox7.Image = ((Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new Point(56, 322);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(678, 2);
            this.pictureBox7.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 120;
            this.pictureBox7.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.label1.Location = new Point(222, 108);
            this.label1.Name = "label1";
            this.label1.Size = new Size(225, 17);
            this.label1.TabIndex = 121;
            this.label1.Text = "Select scale to enter Calibration values:";
            this.label1.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.label5.Location = new Point(584, 82);
            this.label5.Name = "label5";
            this.label5.Size = new Size(23, 17);
            this.label5.TabIndex = 126;
            this.label5.Text = "°F";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Franklin Gothic Medium", 9.75f);
            this.label4.Location = new Point(528, 82);
            this.label4.Name = "label4";
            this.label4.Size = new Size(24, 17);
            this.label4.TabIndex = 125;
            this.label4.Text = "°C";
            // 
            // tempf1
            // 
            this.tempf1.BackColor = Color.Transparent;
            this.tempf1.Cursor = Cursors.Hand;
            this.tempf1.Image = EasyLogUSB.Properties.Resources.radio_off;
            this.tempf1.Location = new Point(583, 103);
            this.tempf1.Name = "tempf1";
            this.tempf1.Size = new Size(26, 26);
            this.tempf1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.tempf1.TabIndex = 124;
            this.tempf1.TabStop = false;
            this.tempf1.Visible = false;
            this.tempf1.Click += new EventHandler(this.tempf_Click);
            // 
            // tempc1
            // 
            this.tempc1.BackColor = Color.Transparent;
            this.tempc1.Cursor = Cursors.Hand;
            this.tempc1.Image = EasyLogUSB.Properties.Resources.radio_on;
            this.tempc1.Location = new Point(529, 103);
            this.tempc1.Name = "tempc1";
            this.tempc1.Size = new Size(26, 26);
            this.tempc1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.tempc1.TabIndex = 123;
            this.tempc1.TabStop = false;
            this.tempc1.Visible = false;
            this.tempc1.Click += new EventHandler(this.tempc_Click);
            // 
            // pictureBoxTempRadios1
            // 
            this.pictureBoxTempRadios1.BackColor = Color.Transparent;
            this.pictureBoxTempRadios1.Location = new Point(526, 100);
            this.pictureBoxTempRadios1.Name = "pictureBoxTempRadios1";
            this.pictureBoxTempRadios1.Size = new Size(146, 45);
            this.pictureBoxTempRadios1.TabIndex = 127;
            this.pictureBoxTempRadios1.TabStop = false;
            // 
            // tempRadiosGroup1
            // 
            this.tempRadiosGroup1.BackColor = Color.Transparent;
            this.tempRadiosGroup1.BackgroundImageLayout = ImageLayout.None;
            this.tempRadiosGroup1.Controls.Add(this.falseDegC1);
            this.tempRadiosGroup1.Controls.Add(this.falseDegF1);
            this.tempRadiosGroup1.Location = new Point(529, 103);
            this.tempRadiosGroup1.Name = "tempRadiosGroup1";
            this.tempRadiosGroup1.Size = new Size(85, 25);
            this.tempRadiosGroup1.TabIndex = 2;
            // 
            // falseDegC1
            // 
            this.falseDegC1.AutoSize = true;
            this.falseDegC1.Location = new Point(8, 5);
            this.falseDegC1.Name = "falseDegC1";
            this.falseDegC1.Size = new Size(14, 13);
            this.falseDegC1.TabIndex = 0;
            this.falseDegC1.TabStop = true;
            this.falseDegC1.UseVisualStyleBackColor = true;
            this.falseDegC1.CheckedChanged += new EventHandler(this.falseDeg_CheckedChanged);
            this.falseDegC1.GotFocus += new EventHandler(this.falseDeg_GotFocus);
            this.falseDegC1.LostFocus += new EventHandler(this.falseDeg_LostFocus);
            // 
            // falseDegF1
            // 
            this.falseDegF1.AutoSize = true;
            this.falseDegF1.Location = new Point(62, 4);
            this.falseDegF1.Name = "falseDegF1";
            this.falseDegF1.Size = new Size(14, 13);
            this.falseDegF1.TabIndex = 1;
            this.falseDegF1.TabStop = true;
            this.falseDegF1.UseVisualStyleBackColor = true;
            this.falseDegF1.CheckedChanged += new EventHandler(this.falseDeg_CheckedChanged);
            this.falseDegF1.GotFocus += new EventHandler(this.falseDeg_GotFocus);
            this.falseDegF1.LostFocus += new EventHandler(this.falseDeg_LostFocus);
            // 
            // tempunit1_h
            // 
            this.tempunit1_h.AutoSize = true;
            this.tempunit1_h.Location = new Point(707, 60);
            this.tempunit1_h.Name = "tempunit1_h";
            this.tempunit1_h.Size = new Size(53, 17);
            this.tempunit1_h.TabIndex = 128;
            this.tempunit1_h.Text = "deg c";
            this.tempunit1_h.UseVisualStyleBackColor = true;
            this.tempunit1_h.Visible = false;
            this.tempunit1_h.CheckedChanged += new EventHandler(this.tempunit1_CheckedChanged);
            // 
            // calibrateUserTC
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(790, 576);
            this.ControlBox = false;
            this.Controls.Add(this.tempunit1_h);
            this.Controls.Add(this.valibrationInstructions_lbl1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tempf1);
            this.Controls.Add(this.tempc1);
            this.Controls.Add(this.pictureBoxTempRadios1);
            this.Controls.Add(this.tempRadiosGroup1);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.point2Measure21);
            this.Controls.Add(this.point1measure21);
            this.Controls.Add(this.tctype1_h);
            this.Controls.Add(this.tcpulldown1);
            this.Controls.Add(this.tcpulldown1border);
            this.Controls.Add(this.tctext_1);
            this.Controls.Add(this.tcdropdown1);
            this.Controls.Add(this.point2adjustval1_h);
            this.Controls.Add(this.point1adjustval1_h);
            this.Controls.Add(this.point1adjustScroll1);
            this.Controls.Add(this.point1adjustpulldown1);
            this.Controls.Add(this.point1adjustPullDown1Border);
            this.Controls.Add(this.point2adjustScroll1);
            this.Controls.Add(this.point2adjustpulldown1);
            this.Controls.Add(this.point2adjustPullDown1Border);
            this.Controls.Add(this.point2adjustsel1);
            this.Controls.Add(this.point1adjustsel1);
            this.Controls.Add(this.point2adjustdropdown1);
            this.Controls.Add(this.point1adjustdropdown1);
            this.Controls.Add(this.point2Measure1);
            this.Controls.Add(this.point1Measure1);
            this.Controls.Add(this.probeName_Tb1);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.probName_Lbl1);
            this.Controls.Add(this.adjust2_Lbl1);
            this.Controls.Add(this.adjust1_Lbl1);
            this.Controls.Add(this.calibrationMode_Lbl1);
            this.Controls.Add(this.screw_1);
            this.Controls.Add(this.defaultReading_Lbl1);
            this.Controls.Add(this.defread2sel1);
            this.Controls.Add(this.defread1sel1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.defread2val1_h);
            this.Controls.Add(this.defread1val1_h);
            this.Controls.Add(this.point2_Lbl1);
            this.Controls.Add(this.point1_Lbl1);
            this.Controls.Add(this.calibrationTitle_1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.nextbutt);
            this.Controls.Add(this.backbutt);
            this.Controls.Add(this.cancelbutt);
            this.Controls.Add(this.nextFalseButton);
            this.Controls.Add(this.cancelFalseButton);
            this.Controls.Add(this.backFalseButton);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "calibrateUserTC";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "calibrateUserTC";
            this.Load += new EventHandler(this.calibrateUserTC_Load);
            this.Shown += new EventHandler(this.alarms_Shown);
            this.MouseWheel += new MouseEventHandler(this.scrolling_MouseWheel);
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.nextbutt)).EndInit();
            ((ISupportInitialize)(this.backbutt)).EndInit();
            ((ISupportInitialize)(this.cancelbutt)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.screw_1)).EndInit();
            ((ISupportInitialize)(this.pictureBox5)).EndInit();
            ((ISupportInitialize)(this.point2adjustdropdown1)).EndInit();
            ((ISupportInitialize)(this.point1adjustdropdown1)).EndInit();
            this.tcpulldown1.ResumeLayout(false);
            ((ISupportInitialize)(this.tcdropdown1)).EndInit();
            ((ISupportInitialize)(this.pictureBox6)).EndInit();
            ((ISupportInitialize)(this.pictureBox7)).EndInit();
            ((ISupportInitialize)(this.tempf1)).EndInit();
            ((ISupportInitialize)(this.tempc1)).EndInit();
            ((ISupportInitialize)(this.pictureBoxTempRadios1)).EndInit();
            this.tempRadiosGroup1.ResumeLayout(false);
            this.tempRadiosGroup1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
