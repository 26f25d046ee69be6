using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;

namespace ControlPropertyDefaultValue
{
    /// <summary>
    /// Exposes properties which facilitate the generation of glyph images for a CheckBox or RadioButton.
    /// </summary>
    [DefaultProperty("About"),
    Description("Exposes properties which facilitate the generation of glyph images for a CheckBox or RadioButton.")]
    public class GlyphSettings
    {
        #region Constants
        private const string ABOUT = "Demonstrates how to use the new CheckBoxImageGlyphInfo and RadioButtonImageGlyphInfo classes to render custom images for the various states exhibited by a CheckBox or RadioButton.";
        /// <summary>
        /// Used whenever no size has been set, or the size was set back to Size.Empty (0 by 0).
        /// </summary>
        private static readonly Size defaultSize = new Size(13, 13);
        #endregion

        #region Private Data Members
        private GlyphType _glyphType = GlyphType.Check;
        /// <summary>
        /// Empty here means "use the derived default" in the Size and BaseColor getters, not a real
        /// value.
        /// </summary>
        private Size _size = Size.Empty;
        private Color _baseColor = Color.Empty;
        private GlyphAppearances _checkedAppearances = null;
        private GlyphAppearances _uncheckedAppearances = null;
        private Image[] _checkedImages = null;
        private Image[] _uncheckedImages = null;
        private Image[] _indeterminateImages = null;
        #endregion

        #region Ctor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="glyphType">
        /// Specifies whether to create glyph settings for a CheckBox or RadioButton.
        /// </param>
        public GlyphSettings(GlyphType glyphType)
        {
            _glyphType = glyphType;
        }
        #endregion

        #region Public Properties

        #region None

        #region About
        [
        Category("Misc"),
        Description(ABOUT)
        ]
        public string About
        {
            // Always empty. The property exists to carry ABOUT as its Description, and it is the
            // class's DefaultProperty.
            get { return String.Empty; }
        }
        #endregion About

        #region BaseColor
        [
        Category("Appearance"),
        Description("Gets/sets the color on which the background, foreground, and border colors are derived when no specific setting exists. Use a dark color for best results.")
        ]
        public Color BaseColor
        {
            get
            {
                // With no colour set, check glyphs derive from RoyalBlue and radio glyphs from
                // SeaGreen.
                return (_baseColor.IsEmpty)
                    ? (_glyphType == GlyphType.Check)
                        ? Color.RoyalBlue
                        : Color.SeaGreen
                    : _baseColor;
            }
            set
            {
                // This compares against the stored field, not the getter, so setting the default
                // colour explicitly still counts as a change. Color equality also compares the
                // known-colour name, so an ARGB-equal Color.FromArgb value differs from a named
                // colour.
                if (value != _baseColor)
                {
                    _baseColor = value;
                    OnPropChange(this, EventArgs.Empty);
                }
            }
        }
        #endregion BaseColor

        #region Size
        [
        Category("Metrics"),
        Description("Gets/sets the size at which the glyph will be displayed. Use odd-numbered dimensions for best results, so the value marker is centered properly.")
        ]
        public Size Size
        {
            get { return (!_size.IsEmpty) ? _size : defaultSize; }
            set
            {
                // Setting Size.Empty reverts to defaultSize on the next read and still raises
                // OnPropChange.
                if (value != _size)
                {
                    _size = value;
                    OnPropChange(this, EventArgs.Empty);
                }
            }
        }
        #endregion Size

        #endregion None

        #region CheckedAppearances
        [
        Category("Appearance"),
        Description("Returns a GlyphAppearances object specific to the 'Checked' state.")
        ]
        public GlyphAppearances CheckedAppearances
        {
            get
            {
                // This is created on first read. The shared OnPropChange handler lets edits to
                // nested appearances re-render the glyphs.
                if (_checkedAppearances == null)
                    _checkedAppearances = new GlyphAppearances(CheckState.Checked, new EventHandler(OnPropChange));
                return _checkedAppearances;
            }
        }
        #endregion CheckedAppearances

        #region UncheckedAppearances
        [
        Category("Appearance"),
        Description("Returns a GlyphAppearances object specific to the 'Unchecked' state.")
        ]
        public GlyphAppearances UncheckedAppearances
        {
            get
            {
                if (_uncheckedAppearances == null)
                    _uncheckedAppearances = new GlyphAppearances(CheckState.Unchecked, new EventHandler(OnPropChange));
                return _uncheckedAppearances;
            }
        }
        #endregion UncheckedAppearances

        #region Internal-only usages

        #region GetAppearances
        /// <summary>
        /// Returns the GlyphAppearances object to be used for the specified CheckState.
        /// </summary>
        /// <param name="checkState">
        /// A CheckState indicating the GlyphAppearances object to return.
        /// </param>
        /// <returns>
        /// A GlyphAppearances object.
        /// </returns>
        protected virtual GlyphAppearances GetAppearances(CheckState checkState)
        {
            // In this base version Indeterminate falls through to the Unchecked appearances.
            // CheckBoxGlyphSettings gives it its own.
            return (checkState == CheckState.Checked) ? CheckedAppearances : UncheckedAppearances;
        }
        #endregion GetAppearances

        #region GetImage
        /// <summary>
        /// Returns an Image which can be used to render a CheckBox or RadioButton for the specified CheckState and VisualState.
        /// </summary>
        /// <param name="checkState">
        /// The CheckState for which an Image should be retrieved.
        /// </param>
        /// <param name="visualState">
        /// The visual state for which an Image should be retrieved.
        /// </param>
        /// <returns>
        /// An Image object.
        /// </returns>
        protected Image GetImage(CheckState checkState, VisualState visualState)
        {
            // The enum value is the array slot. The arrays are sized to the number of VisualState
            // members, so every member maps in range.
            int index = (int)visualState;
            Image[] imageArray = null;
            int len = Enum.GetValues(typeof(VisualState)).Length;
            switch (checkState)
            {
                case CheckState.Checked:
                    if(_checkedImages == null) _checkedImages = new Image[len];
                    imageArray = _checkedImages;
                    break;
                case CheckState.Unchecked:
                    if(_uncheckedImages == null) _uncheckedImages = new Image[len];
                    imageArray = _uncheckedImages;
                    break;
                case CheckState.Indeterminate:
                    if(_indeterminateImages == null) _indeterminateImages = new Image[len];
                    imageArray = _indeterminateImages;
                    break;
            }

            // Each checkState and visualState pair is rendered once. Later calls return the same
            // Bitmap until DisposeImages clears the slot.
            if (imageArray[index] == null)
            {
                GlyphAppearances appearances = GetAppearances(checkState);

                Color baseColor = BaseColor;
                // Each getter walks the fallback chain (PressedAndOver to Pressed to Normal). It
                // yields Empty only if no state in the chain sets the colour.
                Color backColor = GetBackColor(appearances, visualState);
                Color foreColor = GetForeColor(appearances, visualState);
                Color borderColor = GetBorderColor(appearances, visualState);

                // get color configuration
                if (foreColor.IsEmpty)
                {
                    // The indeterminate fill uses alpha 128, about half opacity. For example,
                    // RoyalBlue becomes a translucent RoyalBlue, so it reads differently from a
                    // checked mark.
                    foreColor = (checkState == CheckState.Indeterminate)
                        ? Color.FromArgb(128, baseColor)
                        : baseColor;
                }
                if (backColor.IsEmpty)
                {
                    backColor = Color.White;
                }
                // This must come after the foreColor default, because the border is derived from
                // the resolved fore colour.
                if (borderColor.IsEmpty)
                {
                    // Alpha 192 is about three-quarter opacity of the fore colour. Checked and
                    // unchecked glyphs get a lighter border than the mark.
                    borderColor = Color.FromArgb(192, foreColor);
                }

                // create glyph image at specified size
                Size size = Size;
                Bitmap returnVal = new Bitmap(size.Width, size.Height);
                Rectangle rect = new Rectangle(Point.Empty, size);
                // A 1-pixel pen draws a rectangle of width w across w+1 pixels. Shrinking by 1
                // keeps the border inside the bitmap: 13 by 13 gives a rect of 0,0,12,12, which
                // covers pixels 0 through 12.
                rect.Width -= 1;
                rect.Height -= 1;
                bool isCheckBox = (_glyphType == GlyphType.Check);

                using (Graphics g = Graphics.FromImage(returnVal))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                    // apply background color
                    using (SolidBrush brush = new SolidBrush(backColor))
                        if (isCheckBox)
                            g.FillRectangle(brush, rect);
                        else
                            g.FillEllipse(brush, rect);

                    // apply border color
                    using (Pen pen = new Pen(borderColor))
                        if (isCheckBox)
                            g.DrawRectangle(pen, rect);
                        else
                            g.DrawEllipse(pen, rect);

                    // Unchecked glyphs get only background and border. No mark is drawn.
                    if (checkState != CheckState.Unchecked)
                    {
                        // apply foreground color (checkmark or dot)
                        using (SolidBrush brush = new SolidBrush(foreColor))
                        {
                            // The inset leaves a gap between the border and the mark. With the
                            // default 13 by 13, the box rect becomes 2,2,8,8 and the radio rect
                            // becomes 3,3,6,6.
                            rect.Inflate(isCheckBox ? -2 : -3, isCheckBox ? -2 : -3);
                            if (isCheckBox)
                            {
                                if (checkState == CheckState.Indeterminate)
                                    g.FillRectangle(brush, rect);
                                else if (checkState == CheckState.Checked)
                                {
                                    // check mark is essentially drawing two lines
                                    using (Pen pen = new Pen(brush, 2))
                                    {
                                        // The mark starts at the left edge, half-way down. For a
                                        // rect of 2,2,8,8 the first stroke runs from 2,6 to 6,10,
                                        // and the second from 6,10 to 10,2.
                                        Point a = new Point(rect.X, rect.Y + (rect.Height / 2));
                                        Point b = new Point(rect.X + (rect.Width / 2), rect.Bottom);
                                        g.DrawLine(pen, a, b);

                                        a = b;
                                        b = new Point(rect.Right, rect.Y);
                                        g.DrawLine(pen, a, b);
                                    }
                                }
                            }
                            else
                                g.FillEllipse(brush, rect);
                        }
                    }
                }
                // The cached Bitmap stays owned by this object and is released only through
                // DisposeImages.
                imageArray[index] = returnVal;
            }
            return imageArray[index];
        }
        #endregion GetImage

        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Released slots are set to null so the next GetImage re-renders with the current
        /// settings. The arrays themselves are kept, and any array never rendered is still null and
        /// skipped.
        /// </summary>
        protected void DisposeImages()
        {
            int cnt = Enum.GetValues(typeof(VisualState)).Length;
            for (int i = 0; i < cnt; i++)
            {
                if (_checkedImages != null && _checkedImages[i] != null)
                {
                    _checkedImages[i].Dispose();
                    _checkedImages[i] = null;
                }
                if (_uncheckedImages != null && _uncheckedImages[i] != null)
                {
                    _uncheckedImages[i].Dispose();
                    _uncheckedImages[i] = null;
                }
                if (_indeterminateImages != null && _indeterminateImages[i] != null)
                {
                    _indeterminateImages[i].Dispose();
                    _indeterminateImages[i] = null;
                }
            }
        }
        #endregion Internal-only usages
        #endregion Public Properties

        #region Helper functions
        #region GetBackColor
        /// <summary>
        /// Returns the appropriate BackColor for the specified GlyphAppearances object given a particular visual state.
        /// </summary>
        /// <param name="glyphAppearances">
        /// The GlyphAppearances object to be examined.
        /// </param>
        /// <param name="visualState">
        /// The VisualState for which the appropriate BackColor should be returned.
        /// </param>
        /// <returns>
        /// A Color.
        /// </returns>
        static private Color GetBackColor(GlyphAppearances glyphAppearances, VisualState visualState)
        {
            // An Empty colour means "inherit": the lookup moves to the fallback state instead of
            // using Empty directly.
            GlyphAppearance appearance = glyphAppearances.GetAppearance(visualState);
            Color returnVal = appearance.BackColor;
            if (returnVal.IsEmpty)
            {
                VisualState fallbackState = GetFallbackState(visualState);
                // Recursion stops at Normal, whose fallback is itself, so at most three states are
                // examined (PressedAndOver, Pressed, Normal).
                if (fallbackState != visualState)
                {
                    return GetBackColor(glyphAppearances, fallbackState);
                }
            }
            else
                return returnVal;
            // This is reached only when Normal has no colour either. GetImage then substitutes its
            // own derived default.
            return Color.Empty;
        }
        #endregion GetBackColor

        #region GetForeColor
        /// <summary>
        /// Returns the appropriate ForeColor for the specified GlyphAppearances object given a particular visual state.
        /// </summary>
        /// <param name="glyphAppearances">
        /// The GlyphAppearances object to be examined.
        /// </param>
        /// <param name="visualState">
        /// The VisualState for which the appropriate ForeColor should be returned.
        /// </param>
        /// <returns>
        /// A Color.
        /// </returns>
        static private Color GetForeColor(GlyphAppearances glyphAppearances, VisualState visualState)
        {
            GlyphAppearance appearance = glyphAppearances.GetAppearance(visualState);
            Color returnVal = appearance.ForeColor;
            if (returnVal.IsEmpty)
            {
                VisualState fallbackState = GetFallbackState(visualState);
                if (fallbackState != visualState)
                {
                    return GetForeColor(glyphAppearances, fallbackState);
                }
            }
            else
                return returnVal;
            return Color.Empty;
        }
        #endregion GetForeColor

        #region GetBorderColor
        /// <summary>
        /// Returns the appropriate BorderColor for the specified GlyphAppearances object given a particular visual state.
        /// </summary>
        /// <param name="glyphAppearances">
        /// The GlyphAppearances object to be examined.
        /// </param>
        /// <param name="visualState">
        /// The VisualState for which the appropriate BorderColor should be returned.
        /// </param>
        /// <returns>
        /// A Color.
        /// </returns>
        static private Color GetBorderColor(GlyphAppearances glyphAppearances, VisualState visualState)
        {
            GlyphAppearance appearance = glyphAppearances.GetAppearance(visualState);
            Color returnVal = appearance.BorderColor;
            if (returnVal.IsEmpty)
            {
                VisualState fallbackState = GetFallbackState(visualState);
                if (fallbackState != visualState)
                {
                    return GetBorderColor(glyphAppearances, fallbackState);
                }
            }
            else
                return returnVal;
            return Color.Empty;
        }
        #endregion GetBorderColor

        #region GetFallbackState
        /// <summary>
        /// Returns the appropriate fallback visual state given a particular visual state.
        /// </summary>
        /// <param name="visualState">
        /// The VisualState to map to the appropriate fallback state.
        /// </param>
        /// <returns>
        /// A VisualState.
        /// </returns>
        static private VisualState GetFallbackState(VisualState visualState)
        {
            // PressedAndOver falls back to Pressed. Every other state, including Normal, falls
            // back to Normal.
            switch (visualState)
            {
                case VisualState.PressedAndOver:
                    return VisualState.Pressed;

                default:
                    return VisualState.Normal;
            }
        }
        #endregion GetFallbackState
        #endregion Helper functions

        #region Non-public functions

        #region OnPropChange
        /// <summary>
        /// This is a no-op in the base. Subclasses rebuild the glyph info here. It is raised by the
        /// BaseColor and Size setters and by every GlyphAppearance colour setter.
        /// </summary>
        protected virtual void OnPropChange(object sender, EventArgs e) {}
        #endregion OnPropChange

        #region ToGlyphInfo
        /// <summary>
        /// The base has no glyph info to build and returns null. The check-box and radio subclasses
        /// override this.
        /// </summary>
        public virtual GlyphInfoBase ToGlyphInfo()
        {
            return null;
        }
        #endregion ToGlyphInfo

        #endregion Non-public methods
    }
}
