/*
 * Lets the user set a single- or dual-point user calibration for a logger probe, as one step of a
 * borderless wizard run by the parent outerwin. On Load it shows only the controls whose names end
 * in the current config type, reads the calibration mode, temperature unit and stored inputs
 * through loggerFunctions, fills the two adjustment pull-down panels with offset steps, and lets
 * convertWithinBounds put the stored readings and adjustments into hidden "_h" text boxes. Each
 * hidden box drives a visible box through TextChanged handlers, and the ignoreit flag stops the
 * pair from echoing into each other. The pull-downs are hand-built panels of labels with custom
 * scrollbars: clicks open them, cancelDropDown or the drop timer closes them, and arrow keys step
 * through them. Two helpers turn the hidden values into a gain M and an offset C and send them to
 * the logger, while Back and Next hand control back to the parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using EasyLogUSB.Properties;

using CustomControls;

namespace EasyLogUSB
{
    /// <summary>
    /// User calibration settings form.
    /// Two points adjust model
    /// </summary>
    public class ThermocoupleCal : Form
    {
        /// <summary>
        /// Re-entrancy guard for the TextChanged handlers: it is set while code writes a hidden or
        /// visible box directly, so the paired handler does not run its lookup or copy the value
        /// back.
        /// </summary>
        bool ignoreit = false;
        /// <summary>
        /// Together with minRead, set in Load to maxCel/minCel or maxFahr/minFahr according to the
        /// logger's temperature unit.
        /// </summary>
        short maxRead = 0;                          //The maximum calibration value
        short minRead = 0;                          //The minimum calibration value
        /// <summary>
        /// Set in Load to ±10 for Celsius or ±18 for Fahrenheit; convertWithinBounds limits
        /// carried-over adjustments to this range when the unit has changed.
        /// </summary>
        short maxAdjust = 0;                        //The maximum adjustment value
        short minAdjust = 0;                        //The minimum adjustment value
        long offset = 0;                            //The sample period read from the logger
        /// <summary>
        /// Clamp limits for converted default readings: convertCtoF keeps results within
        /// minFahr..maxFahr, and convertFtoC within minCel..maxCel.
        /// </summary>
        short maxFahr = 2174;
        short minFahr = -328;
        short maxCel = 1350;
        short minCel = -200;
        /// <summary>
        /// Default readings shown when a stored calibration input is not numeric; Load replaces
        /// them with 77 and 212, the Fahrenheit equivalents of 25 and 100, when the logger does not
        /// use Celsius.
        /// </summary>
        string defin1 = "25";
        string defin2 = "100";

        /// <summary>
        /// Fallback adjustment that convertWithinBounds writes when no list entry matched; the
        /// TextChanged handler then looks up the label named "temp+0.0", the zero row of either
        /// list.
        /// </summary>
        string defAdj = "+0.0";
        
        /// <summary>
        /// Owning wizard window, which supplies cancelprocess, hideThermalcoupleCal, shownextform
        /// and the shared FormFreezer slot ff.
        /// </summary>
        outerwin m_parent = null;                   //Outwin parent

        /// <summary>
        /// Rebuilt by every poplists call, so after Load it holds the labels of the panel filled
        /// last (point 2). The arrow-key handlers of both points step through it, which works
        /// because Load fills both panels with the same range and step.
        /// </summary>
        List<Label> alarmsList;                     //Type alarm pull down list
        /// <summary>
        /// Type entries used for arrow-key stepping; type_KeyDown does nothing while this is null.
        /// </summary>
        List<Label> typeList;

        /// <summary>
        /// These start as unparented labels so that l_MouseEnter can recolor them before any real
        /// entry has been highlighted. setupScrollbar and the show methods replace them with the
        /// matching list entry.
        /// </summary>
        Label currentHighlightedPoint1 = new Label();//The point current selected when the pulldown is open
        Label currentHighlightedPoint2 = new Label();//The point current selected when the pulldown is open
        Color highlightedColor = Color.FromArgb(51, 153, 255);//Highlight color
        Color dehighlightedColor = Color.FromArgb(43, 43, 43);//Diehighlight color

        /// <summary>
        /// Entry of the type list last highlighted by setupScrollbar or showTCPullDown.
        /// </summary>
        Label currentHighlightedType = new Label();


        /// <summary>
        /// True while point 2 is active. Load clears it for mode 1, and type_Click sets it from the
        /// chosen type. It gates opening the point 2 list and decides between the normal and the
        /// grayed arrow image in hidePoint2AdjustPullDown1.
        /// </summary>
        bool dualMode = true;

        /// <summary>
        /// Initialize the thermocouple cal object, parent object, controls and events.
        /// </summary>
        /// <param name="frm1"></param>
        public ThermocoupleCal(outerwin frm1)
        {
            // Must run first, because hookEvents walks the Controls collection that
            // InitializeComponent fills.
            InitializeComponent();
            // User painting with double buffering, together with WS_EX_COMPOSITED in CreateParams,
            // reduces flicker when the pull-down panels open over the transparent labels.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            m_parent = frm1;
            hookEvents();
            // Layout stays suspended until the ResumeLayout at the end of ThermocoupleCal_Load, so
            // the form must be loaded after construction for layout to resume.
            this.SuspendLayout();   //Suspend the layout to improve loading time.

        }

        /// <summary>
        /// When the form is loading, to change the control's visibility by the type the probe is.
        /// Pop lists before loading any form. 
        /// Set the scroll bar and lists location and position after loading the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermocoupleCal_Load(object sender, EventArgs e)
        {
            // Most designer controls start hidden. A control is shown when the last character of
            // its name equals alarmConfigType, so with type 1, names such as point1_Lbl1 or
            // tctext_1 become visible. Controls ending in any other character keep their designer
            // visibility.
            foreach (Control c in this.Controls)    //Loop all controls in the form, to change visibility by probe type.
            {
                if (c.Name.Substring(c.Name.Length - 1) == globalClass.alarmConfigType.ToString())
                {

                    c.Visible = true;
                }
            }

            // Only config type 1 is handled here. For any other value the mode, unit and stored
            // values are not loaded, but the background and scrollbars are still set up.
            switch (globalClass.alarmConfigType)
            {
                case 1:
                    {
                        hideTCPullDown();

                        // The logger mode is folded onto the two type entries: 0 and 1 give 1
                        // (Single Point), 2 and 3 give 3 (Dual Point), and other values pass
                        // through unchanged.
                        short mode = loggerFunctions.GetUserCalibrationMode();           //Get calibration mode
                        if (mode == 0)
                            mode = 1;
                        if(mode == 2)
                            mode = 3;
                        // Writing the mode fires tctype1_h_TextChanged, which copies the text of
                        // label "type" + mode into tctext_1; for example "3" shows "Dual Point".
                        tctype1_h.Text = mode.ToString();

                        offset = loggerFunctions.getSamplePeriod(); //Get the sample period

                        // Unit 0 is Celsius and anything else is treated as Fahrenheit. The unit
                        // picks the reading limits, the adjustment range and the list step.
                        if (loggerFunctions.getTempUnit() == 0) // Celcius
                        {
                            maxRead = maxCel;
                            minRead = minCel;
                            maxAdjust = 10;
                            minAdjust = -10;
                            // Celsius lists run from +10.0 down to -10.0 in 0.5 steps, 41 entries
                            // each. Both lists must exist before convertWithinBounds runs, because
                            // its adjustment writes are matched against these labels.
                            poplists(point1adjustpulldown1, -10, 10, 0.5);
                            poplists(point2adjustpulldown1, -10, 10, 0.5);

                            // The unit labels default to °F in the designer, so only the Celsius
                            // branch rewrites them.
                            point1Measure1.Text = "°C";
                            point1measure21.Text = "°C";
                            point2Measure1.Text = "°C";
                            point2Measure21.Text = "°C";
                        }
                        else        //Farenheit
                        {
                            defin1 = "77";
                            defin2 = "212";
                            maxRead = maxFahr;
                            minRead = minFahr;
                            maxAdjust = 18;
                            minAdjust = -18;
                            // Fahrenheit lists run from +18.0 down to -18.0 in whole steps, 37
                            // entries each.
                            poplists(point1adjustpulldown1, -18, 18, 1);
                            poplists(point2adjustpulldown1, -18, 18, 1);

                        }
                        
                        // Mode 1, including a stored 0, is single-point, so point 2 is grayed and
                        // its list is locked.
                        if (mode == 1)          //Single mode, disable point 2
                        {
                            disablePoint2();
                            dualMode = false;
                        }

                        // Fills the probe ID box; its TextChanged handler then passes the name
                        // through checkStringCharactersAreByte.
                        probeName_Tb1.Text = loggerFunctions.GetProbeIdName();
                        // Runs after defin1/defin2, maxAdjust/minAdjust and the lists are set,
                        // because it falls back on those defaults, clamps to those limits and
                        // relies on the list labels to fill the selection boxes.
                        convertWithinBounds();
                        // Replaces the designer's alarmpulldowndis arrow images. In single mode
                        // dualMode is already false at this point, so point 2 gets the grayed
                        // image.
                        hidePoint2AdjustPullDown1();
                        hidePoint1AdjustPullDown1();
                        break;
                    }
            }

            float x = BitConverter.ToSingle(globalClass.configBlock, 236);
            float y = BitConverter.ToSingle(globalClass.configBlock, 240);

            BackgroundImage = Resources.background;
            BackgroundImageLayout = ImageLayout.Stretch;

            // Runs after the lists and selections are filled, because it sizes the scrollbars from
            // the panels' content and scrolls each list to its selected entry.
            setupScrollbar();

            this.ResumeLayout();    //Resume layout to display the form.
        }

        /// <summary>
        /// Set the point 2 and adjust 2 controls invisible and disable.
        /// </summary>
        private void disablePoint2()
        {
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
            // dualMode is cleared before hidePoint2AdjustPullDown1 runs, so that call chooses the
            // grayed arrow image.
            dualMode = false;
            hidePoint2AdjustPullDown1();
            point2Measure1.ForeColor = Color.Gray;
            point2Measure21.ForeColor = Color.Gray;
        }


        /// <summary>
        /// Set the point 2 and adjust 2 controls visible and enable.
        /// </summary>
        private void enablePoint2()
        {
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
            // The image is set directly because dualMode is still false here; type_Click sets it
            // only after this call returns.
            point2adjustdropdown1.Image = Resources.alarmpulldown;
        }

        /// <summary>
        /// Hook the event to controls that when the controls have been clicked,
        /// the pull down list will close. 
        /// Expect type list, scrolls and pull down lists.
        /// </summary>
        private void hookEvents()
        {
            // Only direct children of the form are hooked. The scrollbars, the two selection boxes
            // and all three pull-down panels are left out, so clicks on them do not close the open
            // list. The list labels live inside the panels and are not in this collection.
            foreach (Control c in Controls)
            {
                if (c.Name != "point2adjustScroll1" && c.Name != "point1adjustScroll1" &&
                    c.Name != "point1adjustsel1" && c.Name != "point2adjustsel1" &&
                    c.Name != "point1adjustpulldown1" && c.Name != "point2adjustpulldown1" &&
                    c.Name != "tcpulldown1")
                    c.MouseClick += new MouseEventHandler(cancelDropDown);
            }

            // Clicks on empty form area also close the lists.
            MouseClick += new MouseEventHandler(cancelDropDown);
        }

        /// <summary>
        /// Set up the scroll bar.
        /// Set the small change value to adjust the sensitivity of the scroll bar.
        /// </summary>
        private void setupScrollbar()
        {
            float smallchgAdjust = .00045F;
            if (loggerFunctions.getTempUnit() == 0)
                smallchgAdjust = .00030F;
            //-------------------------------------------------
            //Adjust 2 scroll

            //Point the scroll to the highlighted item
            //Highlight the item which current selected
            Point scrollPosition = new Point(point2adjustpulldown1.AutoScrollPosition.X, point2adjustpulldown1.AutoScrollPosition.Y);

            point2adjustScroll1.Minimum = 0;
            // The scroll range spans the panel's content height; for point 2 the down-arrow image
            // height is subtracted, while point 1 below uses the full height.
            point2adjustScroll1.Maximum = point2adjustpulldown1.DisplayRectangle.Height - point2adjustScroll1.DownArrowImage.Height;
            // The small change is the scrollbar's CalculateSmallChange result for the visible
            // height plus 20 against the content height, divided by 5, plus the unit-dependent
            // amount chosen above (.00030 for Celsius, .00045 otherwise).
            point2adjustScroll1.SmallChange = (point2adjustScroll1.CalculateSmallChange(point2adjustpulldown1.Height + 20,point2adjustpulldown1.DisplayRectangle.Height) / 5.000F) + smallchgAdjust;
            // The large change combines the range-to-track-height ratio with the panel height less
            // 75.
            point2adjustScroll1.LargeChange = point2adjustScroll1.Maximum / point2adjustScroll1.Height + point2adjustpulldown1.Height - 75;
            // AutoScrollPosition reports a negative Y once scrolled, so its absolute value is the
            // scroll offset. Assignments take a positive Y, as the later lines do.
            point2adjustScroll1.Value = Math.Abs(point2adjustpulldown1.AutoScrollPosition.Y);
            
            //-------------------------------------------------
            //Adjust 1 scroll

            //Point the scroll to the highlighted item
            //Highlight the item which current selected
            scrollPosition = new Point(point1adjustpulldown1.AutoScrollPosition.X, point1adjustpulldown1.AutoScrollPosition.Y);

            point1adjustScroll1.Minimum = 0;
            point1adjustScroll1.Maximum = point1adjustpulldown1.DisplayRectangle.Height;
            point1adjustScroll1.LargeChange = point1adjustScroll1.Maximum / point1adjustScroll1.Height + point1adjustpulldown1.Height - 75;
            point1adjustScroll1.SmallChange = (point1adjustScroll1.CalculateSmallChange(point1adjustpulldown1.Height + 20,point1adjustpulldown1.DisplayRectangle.Height) / 5.000F) + smallchgAdjust;
            float totalMovableTrackSpace = point1adjustScroll1.GetTotalMovableTrackSpace();
            point1adjustScroll1.Value = Math.Abs(point1adjustpulldown1.AutoScrollPosition.Y);
            //-------------------------------------------------\
            int i = 0;
            // Highlights the entry whose text matches the current selection and scrolls so it sits
            // two rows (34 px, with rows 17 px apart) below the top. For example, Celsius "+0.0"
            // is row 20 at top 340, so the value becomes 306. Entries at y 34 or less leave the
            // value as read above.
            for (; i < point1adjustpulldown1.Controls.Count; i++)
            {
                if (point1adjustsel1.Text == point1adjustpulldown1.Controls[i].Text)
                {
                    currentHighlightedPoint1 = (Label)point1adjustpulldown1.Controls[i];
                    currentHighlightedPoint1.BackColor = highlightedColor;

                    int y = point1adjustpulldown1.Controls[i].Location.Y;
                    if (y - 34 > 0)
                        point1adjustScroll1.Value = y - 34;
                    if (point1adjustScroll1.Value < 0)
                        point1adjustScroll1.Value = 0;
                    // The scroll value is copied into the panel so the list and the bar agree.
                    point1adjustpulldown1.AutoScrollPosition = new Point(0, point1adjustScroll1.Value);
                    point1adjustScroll1.Invalidate();

                    break;
                }
                
            }

            i = 0;
            // Same highlighting and positioning for the point 2 list.
            for (; i < point2adjustpulldown1.Controls.Count; i++)
            {
                if (point2adjustsel1.Text == point2adjustpulldown1.Controls[i].Text)
                {
                    currentHighlightedPoint2 = (Label)point2adjustpulldown1.Controls[i];
                    currentHighlightedPoint2.BackColor = highlightedColor;

                    int y = point2adjustpulldown1.Controls[i].Location.Y;
                    if (y - 34 > 0)
                        point2adjustScroll1.Value = y - 34;
                    if (point2adjustScroll1.Value < 0)
                        point2adjustScroll1.Value = 0;
                    point2adjustpulldown1.AutoScrollPosition = new Point(0, point2adjustScroll1.Value);
                    point2adjustScroll1.Invalidate();

                    break;
                }
                
            }

            i = 0;
            // Marks the current type entry. The loop does not break, but tctext_1 can match at
            // most one of the two entries because their texts differ.
            for (; i < tcpulldown1.Controls.Count; i++)
            {
                
                if (tctext_1.Text == tcpulldown1.Controls[i].Text)
                {
                    currentHighlightedType = (Label)tcpulldown1.Controls[i];
                    currentHighlightedType.BackColor = highlightedColor;
                }
                
            }
            //-------------------------------------------------\
        }

        
        /// <summary>
        /// Turn off the label flashing
        /// </summary>
        protected override CreateParams CreateParams
        {
            // WS_EX_COMPOSITED makes Windows paint the form and all its descendants bottom to top
            // with double buffering, which keeps the overlapping transparent labels from
            // flickering.
            get
            {
                CreateParams parms = base.CreateParams;
                parms.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED 
                return parms;
            }
        }

        /// <summary>
        /// Unfreeze the form when the form has been shown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermocoupleCal_Shown(object sender, EventArgs e)
        {
            // Releases the freezer that the previous step left in m_parent.ff; nextbutt_Click
            // stores a freezer in the same slot when leaving this form.
            if (m_parent.ff != null)
            {
                m_parent.ff.Unfreeze(true);
            }
        }

        #region buttons click events

        /// <summary>
        /// Invoke the canceling process method when clicking the cancel button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelbutt_Click(object sender, EventArgs e)
        {
            // Refresh paints the pressed image at once. Thread.Sleep then blocks the UI thread for
            // 200 ms so the press stays visible before the action runs.
            cancelbutt.Image = Resources.cancelon;
            cancelbutt.Refresh();
            Thread.Sleep(200);

            if (!m_parent.cancelprocess())         // if you abort the cancel of the loggerconf then redraw the screen..
            {
                cancelbutt.Image = Resources.canceloff;
            }
        }

        /// <summary>
        /// When clicking the back button, go to thermocouple type window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backbutt_Click(object sender, EventArgs e)
        {
            backbutt.Image = Resources.backon;
            backbutt.Refresh();
            Thread.Sleep(200);

            // saveGlobs returns true unconditionally, so Back always proceeds.
            if (saveGlobs())
            {
                // Records the logger's current unit as the unit of the displayed values.
                // convertWithinBounds compares against it the next time this step loads and
                // converts the readings when the unit differs.
                globalClass.LoadedTempUnit = loggerFunctions.getTempUnit();
                m_parent.hideThermalcoupleCal();    //Open the Thermocouple Type
            }

            // Restored whether or not the step changed.
            backbutt.Image = Resources.backoff;
        }

        /// <summary>
        /// When clicking the next button, go to probe name window.
        /// Set the thermocouple type form frozen(label will flash when using pulldown list).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nextbutt_Click(object sender, EventArgs e)
        {
            nextbutt.Image = Resources.nexton;
            nextbutt.Refresh();
            Thread.Sleep(200);

            if (saveGlobs())
            {
                // The freezer is kept in m_parent.ff, replacing any earlier one; that is the slot
                // ThermocoupleCal_Shown releases.
                m_parent.ff = new FormFreezer(this, m_parent, true);
                m_parent.ff.Freeze();       //Freeze the form before switching to the next form.
                m_parent.shownextform(3);   //Open the probe name ot thermocouple type window
            }

            nextbutt.Image = Resources.nextoff;
        }
        #endregion

        #region popups (paneles with mouse wheel )
        /// <summary>
        /// Pop the measurement option to pulldown list.
        /// </summary>
        /// <param name="whichone">Which pulldown list to add options</param>
        /// <param name="lowval">Low val</param>
        /// <param name="highval">High val</param>
        /// <param name="increment">Increment value (how much to increase for each option)</param>
        public void poplists(Panel whichone, double lowval, double highval, double increment)
        {
            // Rows are placed 17 px apart from the panel's top. alarmsList is replaced, so after
            // Load's two calls it holds the point 2 labels.
            int top = 0;
            alarmsList = new List<Label>();
            
            // Unit 0 walks doubles in the given step. Any other unit converts the bounds and the
            // step with Convert.ToInt32 and walks integers; for example, -18..18 by 1 gives 37
            // rows.
            if (loggerFunctions.getTempUnit() == 0)     //celcun
            {
                // Counts down from highval, so the largest positive adjustment is the first row.
                // The 0.5 step is exact in binary floating point, so for -10..10 the loop reaches
                // -10.0 exactly and yields 41 rows.
                for (double i = highval; i >= lowval; i = i - increment)
                {

                    String insert = "";
                    // Zero and positive values get a leading "+", so 0 shows as "+0.0" and 2.5 as
                    // "+2.5"; negative values carry their own "-".
                    if (i >= 0)
                        insert = "+";

                    Label l = new Label();
                    l.AutoSize = false;
                    l.Text = insert + string.Format(loggerFunctions.FormatProvider(), "{0:0.0}", i);
                    // The name is "temp" plus the shown text, for example "temp-0.5". The click
                    // and key handlers strip "temp" to get the hidden value, and the TextChanged
                    // handlers rebuild the name to find the label.
                    l.Name = "temp" + insert + string.Format(loggerFunctions.FormatProvider(), "{0:0.0}", i);
                    l.Left = 3;
                    l.Font = new Font("Franklin Gothic Medium", 9.75F);
                    l.ForeColor = Color.White;
                    l.Top = top;
                    l.Cursor = Cursors.Hand;
                    l.Width = 136;
                    l.Height = 17;

                    // A row's click writes to whichever point owns the panel, decided by the panel
                    // name.
                    if (whichone.Name == "point2adjustpulldown1")
                    {
                        l.Click += new EventHandler(point2adjustval_Click);
                    }
                    else
                    {
                        l.Click += new EventHandler(point1adjustval_Click);
                    }
                    // The hover handlers highlight the row under the pointer.
                    l.MouseLeave += new EventHandler(l_MouseLeave);
                    l.MouseEnter += new EventHandler(l_MouseEnter);
                    whichone.Controls.Add(l);
                    top = top + 17;

                    alarmsList.Add(l);
                }
            }
            else                                      //farenhiet
            {
                // Fahrenheit values are whole numbers but are still formatted with one decimal, so
                // 5 shows as "+5.0" and is named "temp+5.0".
                for (int i = Convert.ToInt32(highval); i >= Convert.ToInt32(lowval); i -= Convert.ToInt32(increment))
                {
                    String insert = "";
                    if (i >= 0)
                        insert = "+";

                    Label l = new Label();
                    l.AutoSize = false;
                    l.Text = insert + string.Format(loggerFunctions.FormatProvider(), "{0:0.0}", i);
                    l.Name = "temp" + insert + string.Format(loggerFunctions.FormatProvider(), "{0:0.0}", i);
                    l.Left = 3;
                    l.Font = new Font("Franklin Gothic Medium", 9.75F);
                    l.ForeColor = Color.White;
                    l.Top = top;
                    l.Cursor = Cursors.Hand;
                    l.Width = 136;
                    l.Height = 18;

                    if (whichone.Name == "point2adjustpulldown1")
                    {
                        l.Click += new EventHandler(point2adjustval_Click);
                    }
                    else
                    {
                        l.Click += new EventHandler(point1adjustval_Click);
                    }
                    l.MouseEnter += new EventHandler(l_MouseEnter);
                    l.MouseLeave += new EventHandler(l_MouseLeave);
                    whichone.Controls.Add(l);
                    top = top + 17;

                    alarmsList.Add(l);
                }
            }

            
            //add blank line 

            Label l1 = new Label();
            // A 3 px spacer with no text sits below the last row and extends the scrollable
            // height. Its name, "temp" + (lowval - 1), for example "temp-11", lies outside the
            // list's values, and it has no click or hover handlers.
            l1.Name = "temp" + (lowval - 1);
            l1.Left = 3;
            l1.Font = new Font("Franklin Gothic Medium", 9.75F);
            l1.AutoSize = false;
            l1.Height = 3;
            l1.Top = top;
            whichone.Controls.Add(l1);
            
        }

        /// <summary>
        /// When clicking the pulldown list's option, 
        /// set the point 2 adjustment to the selected value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point2adjustval_Click(object sender, EventArgs e)
        {
            // ignoreit keeps point2adjustval1_h_TextChanged from repeating the lookup, since the
            // display text is set directly from the label.
            ignoreit = true;

            Label label = (Label)sender;

            // The hidden box gets the value from the label name, so "temp+1.5" gives "+1.5". These
            // names resolve only while nameConfigType is 1, the only numbered control set the form
            // declares.
            Controls["point2adjustval" + globalClass.nameConfigType.ToString() + "_h"].Text = label.Name.Replace("temp", "");
            Controls["point2adjustsel" + globalClass.nameConfigType.ToString()].Text = label.Text;
            // hidePoint2AdjustPullDown1 also hides the border and scrollbar and resets the arrow
            // image.
            Controls["point2adjustpulldown" + globalClass.nameConfigType.ToString()].Visible = false;
            hidePoint2AdjustPullDown1();
            ignoreit = false;
        }

        /// <summary>
        /// When clicking the pulldown list's option, 
        /// set the point 1 adjustment to the selected value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point1adjustval_Click(object sender, EventArgs e)
        {
            // Mirror of point2adjustval_Click for the point 1 controls.
            ignoreit = true;

            Label label = (Label)sender;
            Controls["point1adjustval" + globalClass.nameConfigType.ToString() + "_h"].Text = label.Name.Replace("temp", "");
            Controls["point1adjustsel" + globalClass.nameConfigType.ToString()].Text = label.Text;
            Controls["point1adjustpulldown" + globalClass.nameConfigType.ToString()].Visible = false;
            hidePoint1AdjustPullDown1();
            ignoreit = false;
        }

        /// <summary>
        /// Close all pull down lists when tick a period of time (for example change windows)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void droptimer_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer disables itself on the first tick (interval 1100 ms) and then
            // closes both adjustment lists; the type list is left as it is.
            droptimer.Enabled = false;

            Controls["point2adjustpulldown" + globalClass.nameConfigType.ToString()].Visible = false;
            Controls["point1adjustpulldown" + globalClass.nameConfigType.ToString()].Visible = false;
            hidePoint2AdjustPullDown1();
            hidePoint1AdjustPullDown1();
        }

        /// <summary>
        /// Pull down point 1 adjust list when clicking the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point1adjustdropdown1_Click(object sender, EventArgs e)
        {
            // Opening one adjustment list first closes the other, so at most one of the two is
            // open at a time.
            Controls["point2adjustpulldown" + globalClass.nameConfigType.ToString()].Visible = false;
            hidePoint2AdjustPullDown1();

            // The arrow image and the read-only selection box both route here, so each click
            // toggles the list.
            if (point1adjustpulldown1.Visible)
            {
                Controls["point1adjustpulldown" + globalClass.nameConfigType.ToString()].Visible = false;
                hidePoint1AdjustPullDown1();
            }
            else
            {
                Controls["point1adjustpulldown" + globalClass.nameConfigType.ToString()].Visible = true;
                showPoint1AdjustPullDown1();
            }
        }

        /// <summary>
        /// Pull down point 2 adjust list when clicking the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point2adjustdropdown1_Click(object sender, EventArgs e)
        {
            // In single mode, clicks on the grayed point 2 controls do nothing.
            if (dualMode)
            {
                Controls["point1adjustpulldown" + globalClass.nameConfigType.ToString()].Visible = false;
                hidePoint1AdjustPullDown1();

                if (point2adjustpulldown1.Visible)
                {
                    Controls["point2adjustpulldown" + globalClass.nameConfigType.ToString()].Visible = false;
                    hidePoint2AdjustPullDown1();
                }
                else
                {
                    Controls["point2adjustpulldown" + globalClass.nameConfigType.ToString()].Visible = true;
                    // showLowAlarmPullDown1 is the point 2 counterpart of
                    // showPoint1AdjustPullDown1.
                    showLowAlarmPullDown1();
                }
            }
        }

        /// <summary>
        /// Mouse enter on the point 1 adjust selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point1adjustpulldown1_MouseEnter(object sender, EventArgs e)
        {
            if (point1adjustdropdown1.Visible)
            {
            }
        }

        /// <summary>
        /// Set the drop down timer to false
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point2adjustpulldown1_MouseEnter(object sender, EventArgs e)
        {
            // Hooked to point2adjustsel1's MouseEnter, so hovering over the selection box stops a
            // pending timed close.
            if (point2adjustdropdown1.Visible)
            {
                droptimer.Enabled = false;
            }
        }

        /// <summary>
        /// Mouse enter on the alarms
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void alarms_MouseEnter(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// When a value changed for the adjust, show the matching pull down list entry in the selection box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point1adjustval1_h_TextChanged(object sender, EventArgs e)
        {
            // Skipped while ignoreit is set by code that has already written the display box.
            if (!ignoreit)
            {
                if (point1adjustval1_h.Text != string.Empty && point1adjustval1_h.Text != null)
                {
                    try
                    {
                        // Finds the list label named "temp" + value and shows its text; for
                        // example "-2.5" finds "temp-2.5". A value not on the list, such as
                        // "+0.25", makes the indexer return null. The resulting exception is
                        // swallowed and the selection box keeps its old text, and
                        // convertWithinBounds later replaces an empty one with defAdj.
                        Controls["point1adjustsel1"].Text = Controls["point1adjustpulldown1"].Controls["temp" + point1adjustval1_h.Text].Text;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// When a value changed for the adjust, show the matching pull down list entry in the selection box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point2adjustval1_h_TextChanged(object sender, EventArgs e)
        {
            if (!ignoreit)
            {
                if (point2adjustval1_h.Text != string.Empty && point2adjustval1_h.Text != null)
                {
                    try
                    {
                        // Same lookup in the point 2 list.
                        Controls["point2adjustsel1"].Text = Controls["point2adjustpulldown1"].Controls["temp" + point2adjustval1_h.Text].Text;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Up and down key for pull down list(Point 1)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point1adjust_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys step the value only while the list is closed.
            if (!point1adjustpulldown1.Visible)
            {
                int current = 0;
                // Locates the current selection in alarmsList. If it is not found, stepping starts
                // from row 0, the largest value.
                for (int i = 0; i < alarmsList.Count; i++)
                {
                    if (alarmsList[i].Text.Equals(point1adjustsel1.Text))
                    {
                        current = i;
                        break;
                    }
                }

                // Rows run from highest to lowest, so Up moves to a larger adjustment and Down to
                // a smaller one. For example, in Celsius "+0.0" is row 20 and Up gives row 19,
                // "+0.5". At either end the index does not move.
                if (e.KeyCode == Keys.Up)
                {
                    if (current > 0)
                        current--;
                }
                else
                {

                    if (e.KeyCode == Keys.Down)
                    {
                        if (current < alarmsList.Count - 1)
                        {
                            current++;
                            e.Handled = true;
                        }
                        else
                            e.Handled = true;
                    }
                    else
                        return;

                }


                // Writing the hidden value with ignoreit clear runs
                // point1adjustval1_h_TextChanged, which finds the same label in the point 1 panel
                // and sets the same text again.
                point1adjustsel1.Text = alarmsList[current].Text;
                point1adjustval1_h.Text = alarmsList[current].Name.Replace("temp", "");
            }
        }

        /// <summary>
        /// Up and down key for pull down list(Point2)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point2adjust_KeyDown(object sender, KeyEventArgs e)
        {
            // Same stepping for point 2, through the same alarmsList.
            if (!point2adjustpulldown1.Visible)
            {
                int current = 0;

                for (int i = 0; i < alarmsList.Count; i++)
                {
                    if (alarmsList[i].Text.Equals(point2adjustsel1.Text))
                    {
                        current = i;
                        break;
                    }
                }

                if (e.KeyCode == Keys.Up)
                {
                    if (current > 0)
                        current--;
                }
                else
                {

                    if (e.KeyCode == Keys.Down)
                    {
                        if (current < alarmsList.Count - 1)
                        {
                            current++;
                            e.Handled = true;
                        }
                        else
                            e.Handled = true;
                    }
                    else
                        return;
                }


                point2adjustsel1.Text = alarmsList[current].Text;
                point2adjustval1_h.Text = alarmsList[current].Name.Replace("temp", "");
            }
        }

        /// <summary>
        /// Drop down timer clicks, make sure the drop down pull list be closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelDropDown(object sender, EventArgs e)
        {
            // Any click cancels a pending timed close.
            droptimer.Enabled = false;

            // Each list is closed unless the click came from its own arrow image or selection box,
            // whose Click handlers toggle it. For example, a click on point1adjustdropdown1 closes
            // the type and point 2 lists but leaves point 1 to its toggle.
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
        /// Handle the point 2 adjust scroll while clicking the scroll bar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point2adjust_Scroll(object sender, EventArgs e)
        {
            // The bar's value is used directly as the panel's scroll offset. Invalidate and
            // DoEvents repaint both while the thumb is being dragged.
            point2adjustpulldown1.AutoScrollPosition = new Point(0, point2adjustScroll1.Value);

            point2adjustScroll1.Invalidate();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Handle the point 1 adjust scroll while clicking the scroll bar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point1adjust_Scroll(object sender, EventArgs e)
        {
            // Same mapping for the point 1 list.
            point1adjustpulldown1.AutoScrollPosition = new Point(0, point1adjustScroll1.Value);

            point1adjustScroll1.Invalidate();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// The mouse wheel event, handling the pull down list's scroll while using the scroll wheel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrolling_MouseWheel(object sender, MouseEventArgs e)
        {
            // One wheel notch has a Delta of ±120, which gives a step of ±36 px, about two rows.
            // Wheel up gives a positive step, which is subtracted to move toward the top.
            int scrollsensitivity = (int)Math.Floor(e.Delta * 0.3);

            // Only one list scrolls per event, and point 1 takes precedence.
            if (point1adjustpulldown1.Visible)          //Scroll the pulldown list1 only when it is visible
            {

                // With step s and content height h, a value above s and below h + s moves by s, a
                // larger value is set to h, and a value at or below s is set to 0. For example,
                // wheel up (s = 36) at 20 gives 0 and at 100 gives 64; wheel down (s = -36) at 100
                // gives 136, and within 36 of h it jumps to h.
                if (point1adjustScroll1.Value > scrollsensitivity &&
                        point1adjustScroll1.Value < point1adjustpulldown1.DisplayRectangle.Height + scrollsensitivity)
                    point1adjustScroll1.Value -= scrollsensitivity;
                else if (point1adjustScroll1.Value > scrollsensitivity)
                    point1adjustScroll1.Value = point1adjustpulldown1.DisplayRectangle.Height;
                else if (point1adjustScroll1.Value < point1adjustpulldown1.DisplayRectangle.Height + scrollsensitivity)
                    point1adjustScroll1.Value = 0;

                point1adjustpulldown1.AutoScrollPosition = new Point(0, point1adjustScroll1.Value);

                point1adjustScroll1.Invalidate();
                System.Windows.Forms.Application.DoEvents();
            }
            else if (point2adjustpulldown1.Visible)     //Scroll the pulldown list2 only when it is visible
            {
                // Same rules for the point 2 list.
                if (point2adjustScroll1.Value > scrollsensitivity &&
                        point2adjustScroll1.Value < point2adjustpulldown1.DisplayRectangle.Height + scrollsensitivity)
                    point2adjustScroll1.Value -= scrollsensitivity;
                else if (point2adjustScroll1.Value > scrollsensitivity)
                    point2adjustScroll1.Value = point2adjustpulldown1.DisplayRectangle.Height;
                else if (point2adjustScroll1.Value < point2adjustpulldown1.DisplayRectangle.Height + scrollsensitivity)
                    point2adjustScroll1.Value = 0;

                point2adjustpulldown1.AutoScrollPosition = new Point(0, point2adjustScroll1.Value);

                point2adjustScroll1.Invalidate();
                System.Windows.Forms.Application.DoEvents();
            }


        }


        /// <summary>
        /// Hide the point 1 adjust pull down list(ListBox)
        /// </summary>
        private void hidePoint1AdjustPullDown1()
        {
            // Closes the list as a unit: the arrow image returns to normal, and the panel, border
            // frame and scrollbar are hidden.
            point1adjustdropdown1.Image = Resources.alarmpulldown;
            point1adjustpulldown1.Visible = false;
            point1adjustPullDown1Border.Visible = false;
            point1adjustScroll1.Visible = false;
        }

        /// <summary>
        /// Show the point 1 adjust pull down list(ListBox)
        /// </summary>
        private void showPoint1AdjustPullDown1()
        {
            // Focus moves to the selection box so the arrow keys reach its key handler.
            point1adjustsel1.Focus();

            if (point1adjustsel1.Text != null && point1adjustsel1.Text != "")
            {
                // Every row is recolored: the matching one is highlighted and the rest get the
                // dark color, which clears any hover highlight left from the last time the list
                // was open. The spacer label has empty text, so it never matches a non-empty
                // selection.
                foreach (Control item in point1adjustpulldown1.Controls)
                {
                    if (item.Text == point1adjustsel1.Text)
                    {
                        currentHighlightedPoint1 = (Label)item;
                        currentHighlightedPoint1.BackColor = highlightedColor;

                        // Scrolling is reset to the top before the match is positioned, so its
                        // Location.Y is measured from the top of the content. The match then sits
                        // 34 px (two rows) below the top; for example, row 5 at y 85 gives a value
                        // of 51.
                        point1adjustScroll1.Value = 0;//Reset the scroll value.
                        point1adjustpulldown1.AutoScrollPosition = new Point(0, point1adjustScroll1.Value);

                        int y = item.Location.Y;
                        if (y - 34 > 0)
                            point1adjustScroll1.Value = y - 34;
                        if (point1adjustScroll1.Value < 0)
                            point1adjustScroll1.Value = 0;
                        point1adjustpulldown1.AutoScrollPosition = new Point(0, point1adjustScroll1.Value);
                        point1adjustScroll1.Invalidate();

                    }
                    else
                        ((Label)item).BackColor = dehighlightedColor;
                }
            }

            // The list is made visible after positioning, so it appears already scrolled to the
            // selection.
            point1adjustdropdown1.Image = Resources.alarmpulldownOn;
            point1adjustScroll1.Visible = true;
            point1adjustpulldown1.Visible = true;
            point1adjustPullDown1Border.Visible = true;
        }

        /// <summary>
        /// Hide the point 2 adjust pull down list(ListBox)
        /// </summary>
        private void hidePoint2AdjustPullDown1()
        {
            // The arrow image shows whether point 2 can be used: normal in dual mode, grayed
            // otherwise.
            if(dualMode)
                point2adjustdropdown1.Image = Resources.alarmpulldown;
            else
                point2adjustdropdown1.Image = Resources.alarmpulldownGrayedout;

            point2adjustpulldown1.Visible = false;
            point2adjustPullDown1Border.Visible = false;
            point2adjustScroll1.Visible = false;
        }

        /// <summary>
        /// Show the point 2 adjust pull down list(ListBox)
        /// </summary>
        private void showLowAlarmPullDown1()
        {
            // Point 2 counterpart of showPoint1AdjustPullDown1, with the same two-row offset.
            point2adjustsel1.Focus();
            if (point2adjustsel1.Text != null && point2adjustsel1.Text != "")
            {
                foreach (Control item in point2adjustpulldown1.Controls)
                {
                    if (item.Text == point2adjustsel1.Text)
                    {
                        currentHighlightedPoint2 = (Label)item;
                        currentHighlightedPoint2.BackColor = highlightedColor;

                        point2adjustScroll1.Value = 0;//Reset the scroll value.
                        point2adjustpulldown1.AutoScrollPosition = new Point(0, point2adjustScroll1.Value);

                        int y = item.Location.Y;
                        if (y - 34 > 0)
                            point2adjustScroll1.Value = y - 34;
                        if (point2adjustScroll1.Value < 0)
                            point2adjustScroll1.Value = 0;
                        point2adjustpulldown1.AutoScrollPosition = new Point(0, point2adjustScroll1.Value);
                        point2adjustScroll1.Invalidate();
                    }
                    else
                        ((Label)item).BackColor = dehighlightedColor;
                }
            }

            point2adjustdropdown1.Image = Resources.alarmpulldownOn;
            point2adjustScroll1.Visible = true;
            point2adjustpulldown1.Visible = true;
            point2adjustPullDown1Border.Visible = true;
        }

        #endregion

        #region thermocouple type related
        /// <summary>
        /// Change type accordingly (whether selected for 1 or 2 point adjust.)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tctype1_h_TextChanged(object sender, EventArgs e)
        {
            if (!ignoreit)
            {
                if (tctype1_h.Text != string.Empty && tctype1_h.Text != null)
                {
                    try
                    {
                        // Maps the hidden mode number to the type label "type" + number. Load
                        // writes only 1 or 3 here, which name type1 ("Single Point") and type3
                        // ("Dual Point"). Any other number finds no label, and the swallowed
                        // exception leaves tctext_1 as it was.
                        Controls["tctext_" + globalClass.nameConfigType.ToString()].Text = Controls["tcpulldown" + globalClass.nameConfigType.ToString()].Controls["type" + tctype1_h.Text].Text;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// When clicking the pulldown list's option, 
        /// change the type accordingly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void type_Click(object sender, EventArgs e)
        {
            // ignoreit stops tctype1_h_TextChanged from repeating the lookup.
            ignoreit = true;

            Label label = (Label)sender;
            // The hidden mode becomes the label name without "type", so "1" or "3".
            Controls["tctype" + globalClass.nameConfigType.ToString() + "_h"].Text = label.Name.Replace("type", "");
            Controls["tctext_" + globalClass.nameConfigType.ToString()].Text = label.Text;
            Controls["tcpulldown" + globalClass.nameConfigType.ToString()].Visible = false;
            hideTCPullDown();

            // Point 2 follows the chosen text: an entry starting with "dual", in any case, enables
            // it, and every other entry disables it.
            if (label.Text.ToLower().StartsWith("dual")){
                enablePoint2();
                dualMode = true;
            }
            else{
                disablePoint2();
                dualMode = false;
            }

            ignoreit = false;
        }

        /// <summary>
        /// Show TC pulldown list
        /// </summary>
        private void showTCPullDown()
        {
            tcpulldown1.Visible = true;
            tcpulldown1border.Visible = true;
            tctext_1.Focus();
            tcdropdown1.Image = Resources.alarmpulldownOn;

            // Casting each child to Label holds because tcpulldown1 contains only type1 and type3.
            for (int i = 0; i < tcpulldown1.Controls.Count; i++)
            {
                if (tctext_1.Text == tcpulldown1.Controls[i].Text)
                {
                    currentHighlightedType = (Label)tcpulldown1.Controls[i];
                    currentHighlightedType.BackColor = highlightedColor;
                }
                else
                    ((Label)tcpulldown1.Controls[i]).BackColor = dehighlightedColor;
            }

        }

        /// <summary>
        /// Hide TC pulldown list
        /// </summary>
        private void hideTCPullDown()
        {
            tcpulldown1.Visible = false;
            tcpulldown1border.Visible = false;
            tcdropdown1.Image = Resources.alarmpulldown;
        }

        /// <summary>
        /// Pull down TC list when clicking the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcdropdown1_Click(object sender, EventArgs e)
        {
            // Both the arrow image and tctext_1 route here, so each click toggles the type list.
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
        /// Up and down key for the type list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void type_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only while the type list is closed and typeList is set. Unlike the adjustment
            // handlers, Up at the first entry also marks the key as handled.
            if (!tcpulldown1.Visible && typeList != null)
            {
                int current = 0;

                for (int i = 0; i < typeList.Count; i++)
                {
                    if (typeList[i].Text.Equals(tctext_1.Text))
                    {
                        current = i;
                        break;
                    }
                }

                if (e.KeyCode == Keys.Up)
                {
                    if (current > 0)
                        current--;
                    else
                        e.Handled = true;
                }
                else
                {

                    if (e.KeyCode == Keys.Down)
                    {
                        if (current < typeList.Count - 1)
                        {
                            current++;
                            e.Handled = true;
                        }
                        else
                            e.Handled = true;
                    }
                    else
                    {
                        return;
                    }

                }


                tctext_1.Text = typeList[current].Text;
            }
        }
        #endregion

        /// <summary>
        /// Checking the probe name text box for invalid characters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProbeName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(TextBox))
                {
                    TextBox tb = (TextBox)sender;
                    // The name is passed through checkStringCharactersAreByte and written back,
                    // and writing back a changed string raises TextChanged again. Exceptions are
                    // swallowed.
                    probeName_Tb1.Text = loggerFunctions.checkStringCharactersAreByte(probeName_Tb1.Text);
                }
            }
            catch
            { }

        }

        /// <summary>
        /// Handling invalid characters binary operator character and file reserved character
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void probeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects the listed characters as they are typed; the box's MaxLength of 8 limits the
            // length.
            if (e.KeyChar == '"' ||     //Reserved Filename characters
                e.KeyChar == '%' ||     //Binary operator characters
                e.KeyChar == '&' ||     //Binary operator characters
                e.KeyChar == '*' ||     //Reserved Filename characters and Binary operator characters
                e.KeyChar == ',' ||     //Reserved Filename characters
                e.KeyChar == '.' ||     //Reserved Filename characters
                e.KeyChar == '/' ||     //Reserved Filename characters
                e.KeyChar == ':' ||     //Reserved Filename characters
                e.KeyChar == '<' ||     //Binary operator characters
                e.KeyChar == '>' ||     //Binary operator characters
                e.KeyChar == '?' ||     //Binary operator characters
                e.KeyChar == '\\' ||    //Reserved Filename characters
                e.KeyChar == '|' ||     //Reserved Filename characters
                e.KeyChar == '(' ||     //Binary operator characters
                e.KeyChar == ')')       //Binary operator characters
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Highlight the label the mouse is currently on and dehighlight the current labels
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void l_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(Label))
                {
                    Label l = (Label)sender;
                    // The three remembered highlights are dimmed unless one of them is the hovered
                    // label, and then the hovered label is lit. This also clears the selection
                    // highlight set when the list opened.
                    if (currentHighlightedPoint1 != l)
                        currentHighlightedPoint1.BackColor = dehighlightedColor;

                    if (currentHighlightedPoint2 != l)
                        currentHighlightedPoint2.BackColor = dehighlightedColor;

                    if (currentHighlightedType != l)
                        currentHighlightedType.BackColor = dehighlightedColor;

                    l.BackColor = highlightedColor;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Label leave(deactive)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void l_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(Label))
                {
                    Label l = (Label)sender;

                    // Transparent lets the panel's (43, 43, 43) background show through, which
                    // matches dehighlightedColor.
                    l.BackColor = Color.Transparent;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Checking the value of the text box, only accept number.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            string t = ((TextBox)sender).Text;
            TextBox textBox = (TextBox)sender;
            int selStart = textBox.SelectionStart;
            int selLen = textBox.SelectionLength;
            int max = 0;

            // Used by both default reading boxes. A digit is accepted while the text, minus any
            // selected characters it would replace, is shorter than 4 characters, so "-200" is
            // already full. The decimal point and every other key are rejected, so readings are
            // whole numbers.
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                max = 4;
                if ((textBox.Text.Length - textBox.SelectedText.Length) >= max)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if (e.KeyChar == '-')
            {
                // A minus sign is accepted once, and only with the caret at position 0.
                if (textBox.Text.IndexOf("-") > -1) // can only occur once
                {
                    e.Handled = true;
                }
                else
                {
                    if (selStart > 0) // it can only occur at the front
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
            else if (e.KeyChar == 8) //Backspace
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When the text box for default read1 value changed, 
        /// change the label for the adjust accordingly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point1defreadval1_h_TextChanged(object sender, EventArgs e)
        {
            if (!ignoreit)
            {
                // Copies the hidden value to the visible box. defread1sel1_TextChanged then writes
                // the same text back with ignoreit set, which ends the cycle here.
                defread1sel1.Text = defread1val1_h.Text;
            }
        }

        /// <summary>
        /// When the text box for default read2 value changed, 
        /// change the label for the adjust accordingly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point2defreadval1_h_TextChanged(object sender, EventArgs e)
        {
            if (!ignoreit)
            {
                defread2sel1.Text = defread2val1_h.Text;
            }
        }

        /// <summary>
        /// When the text box for default reading 1 changed, 
        /// copy the value into the hidden default read value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defread1sel1_TextChanged(object sender, EventArgs e)
        {
            // Copies the visible value to the hidden box under ignoreit, so
            // point1defreadval1_h_TextChanged does not write it back.
            ignoreit = true;
            defread1val1_h.Text = defread1sel1.Text;
            ignoreit = false;
        }

        /// <summary>
        /// When the text box for default reading 2 changed, 
        /// copy the value into the hidden default read value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defread2sel1_TextChanged(object sender, EventArgs e)
        {
            // Same pairing for point 2.
            ignoreit = true;
            defread2val1_h.Text = defread2sel1.Text;
            ignoreit = false;
        }

        #region false buttons replace button function because of instability of buttons.
        /// <summary>
        /// Handling while the dummy next and back buttons getting focus.  
        /// Replaces picture box containing next and back buttons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Real buttons sit behind the picture-box buttons so the steps can be reached with
                // Tab. When one gets focus, the matching picture box shows its focused image.
                Button b = (Button)sender;
                if (b.Name == "nextFalseButton")
                {
                    nextbutt.Image = Resources.nextoffFocus;
                }
                else if (b.Name == "backFalseButton")
                {
                    backbutt.Image = Resources.backoffFocus;
                }
                else if (b.Name == "cancelFalseButton")
                {
                    cancelbutt.Image = Resources.canceloffFocus;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Handling while the dummy next and back buttons lose focus.
        /// Replaces picture box containing next and back buttons.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Losing focus restores the matching picture box's normal image.
                Button b = (Button)sender;
                if (b.Name == "nextFalseButton")
                {
                    nextbutt.Image = Resources.nextoff;
                }
                else if (b.Name == "backFalseButton")
                {
                    backbutt.Image = Resources.backoff;
                }
                else if (b.Name == "cancelFalseButton")
                {
                    cancelbutt.Image = Resources.canceloff;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Handling when next and back buttons while being clicked.
        /// Clicks what instead picture box on what the sender is additionally.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        private void falseButtonClick(object sender, EventArgs ea)
        {
            try
            {
                // Forwards the click to the picture-box handlers with null arguments, which those
                // handlers never read. Exceptions from the step change are swallowed.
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

        /// <summary>
        /// Checks whether the entered values can be kept.
        /// </summary>
        /// <returns>true</returns>
        public bool saveGlobs()
        {
            // Always true, so Back and Next never stop here.
            return true;
        }


        /// <summary>
        /// Calcute the parameter C from the point 1 adjustment
        /// Pass value 1 into parameter M
        /// </summary>
        /// <returns>whether both parameters were set</returns>
        private bool calcAndSetSingleModeMC()
        {
            // Single point shifts readings without scaling: the gain is 1 and the offset equals
            // the point 1 adjustment. For example, "+1.5" gives M = 1 and C = 1.5, so M·x + C
            // turns 20 into 21.5.
            float multiplier = 1;
            float newCalibration = 0;

            try
            {
                // Parsed with the logger's FormatProvider, the same provider used to format the
                // list labels. A parse failure shows a warning and returns false before anything
                // is sent.
                newCalibration = Convert.ToSingle(point1adjustval1_h.Text, loggerFunctions.FormatProvider());
            }
            catch
            { MessageBox.Show("Error with calibration values", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false; }
            
            // && short-circuits, so C is not sent when setting M fails; the result is true only
            // when both calls succeed.
            if (loggerFunctions.SetUserCalibM(multiplier) && loggerFunctions.SetUserCalibC(newCalibration))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Calcute the parameters M and C while dual mode
        /// </summary>
        /// <returns>whether both parameters were set</returns>
        private bool calcAndSetDualModeMC()
        {
            float defread1 = 0;
            float defread2 = 0;
            float adjust1 = 0;
            float adjust2 = 0;

            try
            {
                defread1 = Convert.ToSingle(defread1val1_h.Text, loggerFunctions.FormatProvider());
                defread2 = Convert.ToSingle(defread2val1_h.Text, loggerFunctions.FormatProvider());
                adjust1 = Convert.ToSingle(point1adjustval1_h.Text, loggerFunctions.FormatProvider());
                adjust2 = Convert.ToSingle(point2adjustval1_h.Text, loggerFunctions.FormatProvider());
            }
            catch
            { MessageBox.Show("Error with calibration values", "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false; }

            // The target values are the default readings shifted by their adjustments.
            float measurement1 = defread1 + adjust1;
            float measurement2 = defread2 + adjust2;

            // Two equal readings give no line, so nothing is written.
            if (defread1 == defread2)
            { MessageBox.Show("Error with calibration values", "EasyLog USB", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false; }

            // Gain and offset of the line through (defread1, measurement1) and (defread2,
            // measurement2). Example: readings 25 and 100 with adjustments +1.0 and -2.0 give the
            // points (25, 26) and (100, 98), so gain = -72 / -75 = 0.96 and offset = (2450 - 2600)
            // / -75 = 2. Check: 0.96·25 + 2 = 26.
            float newGain = (measurement1 - measurement2) / (defread1 - defread2);
            float newOffset = (defread1 * measurement2 - defread2 * measurement1) / (defread1 - defread2);

            // As in single mode, C is sent only after M succeeds.
            if (loggerFunctions.SetUserCalibM(newGain) && loggerFunctions.SetUserCalibC(newOffset))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Check current unit is C or F,
        /// if unit is F, display the tempreture value in F, vice vesa
        /// </summary>
        private void convertWithinBounds()
        {
            // Reads the stored inputs for both points. A value that IsNum rejects is replaced by
            // the unit default (defin1/defin2) and flagged so it is not converted below.
            string t1 = loggerFunctions.GetUserCalibInput(1);
            string t2 = loggerFunctions.GetUserCalibInput(2);

            bool setDef1 = false;
            bool setDef2 = false;
            if (!loggerFunctions.IsNum(t1))
            {

                t1 = defin1;
                setDef1 = true;
                // Writing the hidden box also fills the visible box through
                // point1defreadval1_h_TextChanged.
                defread1val1_h.Text = t1;
            }

            if (!loggerFunctions.IsNum(t2))
            {
                t2 = defin2;
                setDef2 = true;
                defread2val1_h.Text = t2;
            }

            // When the unit is the same as when the values were last left, the stored readings and
            // adjustments are shown unchanged.
            if (globalClass.LoadedTempUnit == loggerFunctions.getTempUnit())
            {
                defread1val1_h.Text = t1;
                defread2val1_h.Text = t2;
                // The adjustment text is matched against the list labels by
                // point1adjustval1_h_TextChanged; a text that is not on the list leaves the
                // selection box empty.
                point1adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(1);
                point2adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(2);
            }
            else
            {
                // The unit has changed. LoadedTempUnit 0 means the stored values are Celsius and
                // are converted with convertCtoF; the else branch converts with convertFtoC.
                // Readings are converted and clamped, while adjustments are not converted, only
                // limited to the current minAdjust..maxAdjust.
                if (globalClass.LoadedTempUnit == 0)        //Celcun
                {
                    if (!setDef1)
                        defread1val1_h.Text = convertCtoF(loggerFunctions.GetUserCalibInput(1));
                    if (!setDef2)
                        defread2val1_h.Text = convertCtoF(loggerFunctions.GetUserCalibInput(2));

                    double tempDouble =  loggerFunctions.StringToDouble(loggerFunctions.GetUserCalibAdjustment(1));
                    if(tempDouble > maxAdjust)
                        point1adjustval1_h.Text = "+" + maxAdjust.ToString();
                    else if(tempDouble < minAdjust)
                        point1adjustval1_h.Text = minAdjust.ToString();
                    else
                        point1adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(1);

                    tempDouble = loggerFunctions.StringToDouble(loggerFunctions.GetUserCalibAdjustment(2));
                    if (tempDouble > maxAdjust)
                        point2adjustval1_h.Text = "+" + maxAdjust.ToString();
                    else if (tempDouble < minAdjust)
                        point2adjustval1_h.Text = minAdjust.ToString();
                    else
                        point2adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(2);
                }
                else                                        //Fahrentheit
                {
                    if (!setDef1)
                        defread1val1_h.Text = convertFtoC(loggerFunctions.GetUserCalibInput(1));
                    if (!setDef2)
                        defread2val1_h.Text = convertFtoC(loggerFunctions.GetUserCalibInput(2));


                    double tempDouble = loggerFunctions.StringToDouble(loggerFunctions.GetUserCalibAdjustment(1));
                    if (tempDouble > maxAdjust)
                        point1adjustval1_h.Text = "+" + maxAdjust + ".0";
                    else if (tempDouble < minAdjust)
                        point1adjustval1_h.Text = minAdjust.ToString() + ".0";
                    else
                        point1adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(1);

                    tempDouble = loggerFunctions.StringToDouble(loggerFunctions.GetUserCalibAdjustment(2));
                    if (tempDouble > maxAdjust) 
                        point2adjustval1_h.Text = "+" + maxAdjust + ".0";
                    else if (tempDouble < minAdjust)
                        point2adjustval1_h.Text = minAdjust.ToString() + ".0";
                    else
                        point2adjustval1_h.Text = loggerFunctions.GetUserCalibAdjustment(2);
                }
            }


            // A selection box that is still empty, because its adjustment found no list label,
            // gets defAdj, and its TextChanged lookup then selects the "+0.0" row.
            if (point1adjustsel1.Text == "")
                point1adjustval1_h.Text = defAdj;
            if (point2adjustsel1.Text == "")
                point2adjustval1_h.Text = defAdj;

        }

        /// <summary>
        /// Transform celcius to fahrentheit
        /// </summary>
        /// <param name="t">Tempreture value used for calibration</param>
        private string convertCtoF(string t)
        {
            // Converts with ctof, clamps to minFahr..maxFahr, then rounds to a whole degree using
            // Math.Round's default round-half-to-even rule, so 76.5 gives 76 and 77.5 gives 78.
            // The result is formatted with one decimal; for example, a value above 2174 becomes
            // "2174.0", with the provider's decimal separator.
            double iT = loggerFunctions.StringToDouble(t);
            double i = loggerFunctions.ctof(iT);
            if (i > maxFahr)
                i = maxFahr;
            else if(i < minFahr)
                i = minFahr;
            i = Math.Round(i, 0);

            return string.Format(loggerFunctions.FormatProvider(), "{0:0.0}",i);
        }

        /// <summary>
        /// Transform fahrentheit to celcius
        /// </summary>
        /// <param name="t">Tempreture value used for calibration</param>
        private string convertFtoC(string t)
        {
            // Same steps with ftoc and the minCel..maxCel limits; for example, anything below -200
            // becomes "-200.0".
            double iT = loggerFunctions.StringToDouble(t);
            double i = loggerFunctions.ftoc(iT);
            if (i < minCel)
                i = minCel;
            else if (i > maxCel)
                i = maxCel;
            i = Math.Round(i, 0);

            return string.Format(loggerFunctions.FormatProvider(), "{0:0.0}", i);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns droptimer, so disposing it also releases the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Many labels and input boxes start hidden and are revealed by Load's
        /// name-suffix check. Images come partly from Resources and partly through a
        /// ComponentResourceManager bound to calibrateUserTC. The type list is built here, with
        /// type1 ("Single Point") at y 0 and type3 ("Dual Point") at y 17, while poplists fills the
        /// adjustment lists at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.nextbutt.Image = Resources.nextoff;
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
            this.backbutt.Image = Resources.backoff;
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
            this.cancelbutt.Image = Resources.canceloff;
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
            this.defread1sel1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.defread1sel1.ForeColor = Color.White;
            this.defread1sel1.Location = new Point(281, 222);
            this.defread1sel1.MaxLength = 4;
            this.defread1sel1.Name = "defread1sel1";
            this.defread1sel1.Size = new Size(93, 15);
            this.defread1sel1.TabIndex = 2;
            this.defread1sel1.TextChanged += new EventHandler(this.defread1sel1_TextChanged);
            this.defread1sel1.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // defread2val1_h
            // 
            this.defread2val1_h.Location = new Point(131, 285);
            this.defread2val1_h.Name = "defread2val1_h";
            this.defread2val1_h.Size = new Size(71, 20);
            this.defread2val1_h.TabIndex = 53;
            this.defread2val1_h.Visible = false;
            this.defread2val1_h.TextChanged += new EventHandler(this.point2defreadval1_h_TextChanged);
            // 
            // defread1val1_h
            // 
            this.defread1val1_h.Location = new Point(131, 222);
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
            this.point2_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.point2_Lbl1.ForeColor = Color.White;
            this.point2_Lbl1.Location = new Point(222, 285);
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
            this.point1_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.point1_Lbl1.ForeColor = Color.White;
            this.point1_Lbl1.Location = new Point(222, 221);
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
            this.defread2sel1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.defread2sel1.ForeColor = Color.White;
            this.defread2sel1.Location = new Point(281, 286);
            this.defread2sel1.MaxLength = 4;
            this.defread2sel1.Name = "defread2sel1";
            this.defread2sel1.Size = new Size(93, 15);
            this.defread2sel1.TabIndex = 4;
            this.defread2sel1.TextChanged += new EventHandler(this.defread2sel1_TextChanged);
            this.defread2sel1.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox1.Image = Resources.alarmDelayInput;
            this.pictureBox1.Location = new Point(276, 213);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(102, 33);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox3.Image = Resources.alarmDelayInput;
            this.pictureBox3.Location = new Point(276, 277);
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
            this.cancelFalseButton.TabIndex = 7;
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
            this.backFalseButton.TabIndex = 8;
            this.backFalseButton.Text = "Back";
            this.backFalseButton.UseVisualStyleBackColor = true;
            this.backFalseButton.Click += new EventHandler(this.falseButtonClick);
            this.backFalseButton.GotFocus += new EventHandler(this.button_GotFocus);
            this.backFalseButton.LostFocus += new EventHandler(this.button_LostFocus);
            // 
            // valibrationInstructions_lbl1
            // 
            this.valibrationInstructions_lbl1.BackColor = Color.Transparent;
            this.valibrationInstructions_lbl1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.valibrationInstructions_lbl1.Location = new Point(222, 132);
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
            this.defaultReading_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.defaultReading_Lbl1.Location = new Point(276, 182);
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
            this.calibrationMode_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75F);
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
            this.adjust1_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.adjust1_Lbl1.Location = new Point(466, 221);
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
            this.adjust2_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.adjust2_Lbl1.Location = new Point(466, 285);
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
            this.probeName_Tb1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.probeName_Tb1.ForeColor = Color.White;
            this.probeName_Tb1.Location = new Point(349, 382);
            this.probeName_Tb1.MaxLength = 8;
            this.probeName_Tb1.Name = "probeName_Tb1";
            this.probeName_Tb1.Size = new Size(93, 15);
            this.probeName_Tb1.TabIndex = 6;
            this.probeName_Tb1.Click += new EventHandler(this.cancelDropDown);
            this.probeName_Tb1.TextChanged += new EventHandler(this.ProbeName_TextChanged);
            this.probeName_Tb1.KeyPress += new KeyPressEventHandler(this.probeName_KeyPress);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox5.Image = Resources.alarmDelayInput;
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
            this.probName_Lbl1.Font = new Font("Franklin Gothic Medium", 9.75F);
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
            this.point2Measure1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.point2Measure1.Location = new Point(384, 285);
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
            this.point1Measure1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.point1Measure1.Location = new Point(384, 221);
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
            this.point1adjustScroll1.Location = new Point(672, 247);
            this.point1adjustScroll1.Maximum = 100;
            this.point1adjustScroll1.Minimum = 0;
            this.point1adjustScroll1.MinimumSize = new Size(19, 70);
            this.point1adjustScroll1.Name = "point1adjustScroll1";
            this.point1adjustScroll1.Size = new Size(19, 90);
            this.point1adjustScroll1.SmallChange = 0.2F;
            this.point1adjustScroll1.TabIndex = 109;
            this.point1adjustScroll1.TabStop = false;
            this.point1adjustScroll1.ThumbBottomImage = ((Image)(resources.GetObject("point1adjustScroll1.ThumbBottomImage")));
            this.point1adjustScroll1.ThumbBottomSpanImage = ((Image)(resources.GetObject("point1adjustScroll1.ThumbBottomSpanImage")));
            this.point1adjustScroll1.ThumbDownMiddleImage = ((Image)(resources.GetObject("point1adjustScroll1.ThumbDownMiddleImage")));
            this.point1adjustScroll1.ThumbMiddleImage = Resources.scroll_thumb_new_off;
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
            this.point1adjustpulldown1.Location = new Point(530, 248);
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
            this.point1adjustPullDown1Border.Location = new Point(529, 247);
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
            this.point2adjustScroll1.Location = new Point(672, 312);
            this.point2adjustScroll1.Maximum = 100;
            this.point2adjustScroll1.Minimum = 0;
            this.point2adjustScroll1.MinimumSize = new Size(19, 71);
            this.point2adjustScroll1.Name = "point2adjustScroll1";
            this.point2adjustScroll1.Size = new Size(19, 90);
            this.point2adjustScroll1.SmallChange = 0.2F;
            this.point2adjustScroll1.TabIndex = 108;
            this.point2adjustScroll1.TabStop = false;
            this.point2adjustScroll1.ThumbBottomImage = ((Image)(resources.GetObject("point2adjustScroll1.ThumbBottomImage")));
            this.point2adjustScroll1.ThumbBottomSpanImage = ((Image)(resources.GetObject("point2adjustScroll1.ThumbBottomSpanImage")));
            this.point2adjustScroll1.ThumbDownMiddleImage = ((Image)(resources.GetObject("point2adjustScroll1.ThumbDownMiddleImage")));
            this.point2adjustScroll1.ThumbMiddleImage = Resources.scroll_thumb_new_off;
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
            this.point2adjustpulldown1.Location = new Point(530, 313);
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
            this.point2adjustPullDown1Border.Location = new Point(529, 312);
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
            this.point2adjustsel1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.point2adjustsel1.ForeColor = Color.White;
            this.point2adjustsel1.Location = new Point(537, 288);
            this.point2adjustsel1.MaxLength = 15;
            this.point2adjustsel1.Name = "point2adjustsel1";
            this.point2adjustsel1.ReadOnly = true;
            this.point2adjustsel1.Size = new Size(105, 15);
            this.point2adjustsel1.TabIndex = 5;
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
            this.point1adjustsel1.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.point1adjustsel1.ForeColor = Color.White;
            this.point1adjustsel1.Location = new Point(536, 223);
            this.point1adjustsel1.MaxLength = 15;
            this.point1adjustsel1.Name = "point1adjustsel1";
            this.point1adjustsel1.ReadOnly = true;
            this.point1adjustsel1.Size = new Size(105, 15);
            this.point1adjustsel1.TabIndex = 3;
            this.point1adjustsel1.Visible = false;
            this.point1adjustsel1.Click += new EventHandler(this.point1adjustdropdown1_Click);
            this.point1adjustsel1.KeyDown += new KeyEventHandler(this.point1adjust_KeyDown);
            this.point1adjustsel1.MouseEnter += new EventHandler(this.point1adjustpulldown1_MouseEnter);
            // 
            // point2adjustdropdown1
            // 
            this.point2adjustdropdown1.BackColor = Color.Transparent;
            this.point2adjustdropdown1.Cursor = Cursors.Hand;
            this.point2adjustdropdown1.Image = Resources.alarmpulldowndis;
            this.point2adjustdropdown1.Location = new Point(529, 279);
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
            this.point1adjustdropdown1.Image = Resources.alarmpulldowndis;
            this.point1adjustdropdown1.Location = new Point(529, 214);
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
            this.point2adjustval1_h.Location = new Point(707, 179);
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
            this.tctype1_h.Location = new Point(567, 77);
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
            this.type3.Font = new Font("Franklin Gothic Medium", 9.75F);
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
            this.type1.Font = new Font("Franklin Gothic Medium", 9.75F);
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
            this.tctext_1.Font = new Font("Franklin Gothic Medium", 9.75F);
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
            this.tcdropdown1.Image = Resources.alarmpulldown;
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
            this.point2Measure21.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.point2Measure21.Location = new Point(698, 284);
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
            this.point1measure21.Font = new Font("Franklin Gothic Medium", 9.75F);
            this.point1measure21.Location = new Point(698, 220);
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
            this.pictureBox6.Image = Resources.nameicon;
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
            this.calibrationTitle_1.Font = new Font("Franklin Gothic Medium", 9.75F);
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
            // ThermocoupleCal
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(790, 576);
            this.ControlBox = false;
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
            this.Controls.Add(this.valibrationInstructions_lbl1);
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
            this.DoubleBuffered = true;
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThermocoupleCal";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "ThermocoupleCal";
            this.Load += new EventHandler(this.ThermocoupleCal_Load);
            this.Shown += new EventHandler(this.ThermocoupleCal_Shown);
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Holds droptimer and is released in Dispose.
        /// </summary>
        private IContainer components = null;
        private PictureBox cancelbutt;
        private PictureBox backbutt;
        private PictureBox nextbutt;
        private PictureBox pictureBox4;
        private PictureBox pictureBox2;
        /// <summary>
        /// Each visible default reading box (defread*sel1) pairs with a hidden one (defread*val1_h)
        /// through the TextChanged handlers. Only digits and a leading minus can be typed, up to 4
        /// characters.
        /// </summary>
        private TextBox defread1sel1;
        private TextBox defread2val1_h;
        private TextBox defread1val1_h;
        private Label point2_Lbl1;
        private Label point1_Lbl1;
        /// <summary>
        /// Close-delay timer with a 1100 ms interval; droptimer_Tick closes both adjustment lists
        /// once.
        /// </summary>
        private System.Windows.Forms.Timer droptimer;
        private TextBox defread2sel1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox3;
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
        /// Custom scrollbars that move their panel's AutoScrollPosition through the Scroll handlers
        /// and the wheel handler.
        /// </summary>
        private CustomScrollbarSmallThumb point1adjustScroll1;
        /// <summary>
        /// Panels that poplists fills with adjustment labels during Load.
        /// </summary>
        private Panel point1adjustpulldown1;
        private CustomFrame point1adjustPullDown1Border;
        private CustomScrollbarSmallThumb point2adjustScroll1;
        private Panel point2adjustpulldown1;
        private CustomFrame point2adjustPullDown1Border;
        /// <summary>
        /// Read-only boxes that show the selected label text; a click toggles the list and the
        /// arrow keys step the value.
        /// </summary>
        private TextBox point2adjustsel1;
        private TextBox point1adjustsel1;
        private PictureBox point2adjustdropdown1;
        private PictureBox point1adjustdropdown1;
        /// <summary>
        /// Hidden holders of the selected adjustment, in the form that follows "temp" in a label
        /// name; calcAndSetSingleModeMC and calcAndSetDualModeMC parse these.
        /// </summary>
        private TextBox point2adjustval1_h;
        private TextBox point1adjustval1_h;
        /// <summary>
        /// Hidden holder of the calibration mode number, which Load and type_Click set to 1 or 3.
        /// </summary>
        private TextBox tctype1_h;
        private Panel tcpulldown1;
        /// <summary>
        /// The two fixed type entries; each name ends in the mode number it stands for.
        /// </summary>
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

    }
}
