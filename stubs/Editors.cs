// Stand-in for the control library's UltraCheckEditor and UltraOptionSet: only the members that the
// program calls, written from its callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A check box that draws its glyphs from a GlyphInfo and its text in the font of its Appearance.
    /// </summary>
    public class UltraCheckEditor : Control, ISupportInitialize
    {
        #region Private Data Members
        private readonly UIElement _uiElement;
        private Appearance _appearance = null;
        private GlyphInfoBase _glyphInfo = null;
        private CheckState _checkState = CheckState.Unchecked;
        private bool _mouseOver = false;
        private bool _mousePressed = false;
        #endregion

        #region Ctor
        public UltraCheckEditor()
        {
            _uiElement = new UIElement(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }
        #endregion

        #region Public Properties
        public Appearance Appearance
        {
            // Returns null until an Appearance is assigned, unlike Infragistics, whose Appearance
            // property creates one on first read; OnPaint here paints with a new empty Appearance
            // in that case.
            get { return _appearance; }
            set
            {
                _appearance = value;
                Invalidate();
            }
        }

        public GlyphInfoBase GlyphInfo
        {
            get { return _glyphInfo; }
            set
            {
                _glyphInfo = value;
                Invalidate();
            }
        }

        public UIElement UIElement
        {
            get { return _uiElement; }
        }
        #endregion Public Properties

        #region ISupportInitialize
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
        #endregion ISupportInitialize

        #region Mouse
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetMouseState(ClientRectangle.Contains(e.Location), _mousePressed);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetMouseState(false, _mousePressed);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            SetMouseState(_mouseOver, e.Button == MouseButtons.Left);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SetMouseState(_mouseOver, false);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A click here only swaps Checked and Unchecked, unlike the library editor, which also
            // steps through Indeterminate when its ThreeState is true.
            _checkState = (_checkState == CheckState.Checked) ? CheckState.Unchecked : CheckState.Checked;
            Invalidate();
        }

        private void SetMouseState(bool mouseOver, bool mousePressed)
        {
            _mouseOver = mouseOver;
            _mousePressed = mousePressed;
            Invalidate();
        }
        #endregion Mouse

        #region OnPaint
        /// <summary>
        /// Draws the back colour, the glyph for the current check and visual state, and the text
        /// after the glyph.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Appearance appearance = _appearance ?? new Appearance(string.Empty);
            FontData fontData = appearance.FontData;
            e.Graphics.Clear(appearance.BackColor.IsEmpty ? BackColor : appearance.BackColor);

            int textLeft = 0;
            if (_glyphInfo != null)
            {
                Size glyphSize = _glyphInfo.GlyphSize;
                Image glyph = _glyphInfo.GetGlyph(GetVisualStateIndex(), _checkState);
                e.Graphics.DrawImage(glyph, new Rectangle(new Point(0, (Height - glyphSize.Height) / 2), glyphSize));
                textLeft = glyphSize.Width + 2;
            }

            using (Font font = new Font(fontData.Name ?? Font.Name,
                (fontData.SizeInPoints > 0) ? fontData.SizeInPoints : Font.SizeInPoints,
                (fontData.Bold == DefaultableBoolean.True) ? FontStyle.Bold : FontStyle.Regular))
            {
                TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(textLeft, 0, Width - textLeft, Height),
                    ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Returns the visual state in the GlyphInfo's order: Disabled, Normal, MouseOver, Pressed,
        /// PressedAndOver.
        /// </summary>
        private int GetVisualStateIndex()
        {
            if (!Enabled)
                return 0;
            if (_mousePressed)
                return _mouseOver ? 4 : 3;
            return _mouseOver ? 2 : 1;
        }
        #endregion OnPaint
    }

    /// <summary>
    /// A set of radio buttons that draws its glyphs from a GlyphInfo.
    /// </summary>
    public class UltraOptionSet : Control
    {
        #region Private Data Members
        private readonly UIElement _uiElement;
        #endregion

        #region Ctor
        public UltraOptionSet()
        {
            _uiElement = new UIElement(this);
        }
        #endregion

        #region Public Properties
        public GlyphInfoBase GlyphInfo { get; set; }

        public UIElement UIElement
        {
            get { return _uiElement; }
        }
        #endregion Public Properties
    }
}
