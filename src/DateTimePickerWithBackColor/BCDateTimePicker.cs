namespace DateTimePickerWithBackColor
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    #endregion Using Directives

    /// <summary>
    /// A DateTimePicker with background and foreground colours, including colours for the disabled state.
    /// </summary>
    internal class BCDateTimePicker : DateTimePicker
    {
        #region Private Fields

        /// <summary>
        /// The background color for a disabled item.
        /// </summary>
        private Color _backDisabledColor;

        /// <summary>
        /// The foreground color for a disabled item.
        /// </summary>
        private Color _foreDisabledColor;

        #endregion Private Fields

        #region Constructor/Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BCDateTimePicker"/> class.
        /// </summary>
        public BCDateTimePicker()
        {
            // With UserPaint set, OnPaint below draws the control in place of the native drawing,
            // so the colour properties take effect.
            this.SetStyle(ControlStyles.UserPaint, true);
            // Both disabled colours start as the system Control colour, so by default disabled
            // text and disabled background match.
            this._backDisabledColor = Color.FromKnownColor(KnownColor.Control);
            this._foreDisabledColor = Color.FromKnownColor(KnownColor.Control);
        }

        #endregion Constructor/Destructor

        #region Public Properties

        /// <summary>
        /// Gets or sets the background color for the control.
        /// </summary>
        [Browsable(true)]
        public override Color BackColor
        {
            // The override exists only to carry the Browsable attribute, so the Properties window
            // shows it; it adds no behaviour over the base colour.
            get
            {
                return base.BackColor;
            }

            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the background color for the component when disabled.
        /// </summary>
        [Description("The background color of the component when disabled")]
        [Category("Appearance")]
        [Browsable(true)]
        public Color BackDisabledColor
        {
            get
            {
                return this._backDisabledColor;
            }

            set
            {
                this._backDisabledColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the foreground color for the control.
        /// </summary>
        [Browsable(true)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }

            set
            {
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the foreground color for the component when disabled.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [Description("The foreground color of the component when disabled")]
        public Color ForeDisabledColor
        {
            get
            {
                return this._foreDisabledColor;
            }

            set
            {
                this._foreDisabledColor = value;
            }
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Override for OnPaint
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = this.CreateGraphics();
            // The button area is fixed at 35 by 21 pixels at the right edge whatever the control's
            // height; at a client width of 150 it starts at x = 115.
            Rectangle rec = new Rectangle(this.ClientRectangle.Right - 35, 0, 35, 21);
            Brush backBrush;
            Brush foreBrush;
            ComboBoxState state;

            // Enabled alone decides which colour pair is used; there is no separate hover or focus
            // colour.
            if (this.Enabled)
            {
                backBrush = new SolidBrush(this.BackColor);
                foreBrush = new SolidBrush(this.ForeColor);
                state = ComboBoxState.Normal;
            }
            else
            {
                backBrush = new SolidBrush(this._backDisabledColor);
                foreBrush = new SolidBrush(this._foreDisabledColor);
                state = ComboBoxState.Disabled;
            }

            g.FillRectangle(backBrush, this.ClientRectangle);
            // Text is drawn from the left edge, 2 pixels down, in the Font of the control and the
            // chosen foreground colour.
            g.DrawString(this.Text, this.Font, foreBrush, 0, 2);
            // The button image is drawn after the text, so any long text reaching the last 35
            // pixels is covered by it.
            g.DrawImage(EasyLogUSB.Properties.Resources.tempbutt, rec);
            g.Dispose();
            backBrush.Dispose();
            foreBrush.Dispose();
        }

        /// <summary>
        /// Override for when the control is clicked on.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnClick(EventArgs e)
        {
            // Passing the click to the base class keeps Click event handlers working.
            base.OnClick(e);
        }

        #endregion Protected Methods
    }
}
