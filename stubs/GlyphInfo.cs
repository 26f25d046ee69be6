// Stand-in for the control library's glyph infos: only the members that the program calls, written
// from its callers.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// The glyphs a check editor or option set draws, grouped by visual state (Disabled, Normal,
    /// MouseOver, Pressed, PressedAndOver), each group in CheckState order.
    /// </summary>
    public abstract class GlyphInfoBase
    {
        #region Constants
        private const int VisualStateCount = 5;
        #endregion

        #region Private Data Members
        private readonly Size _glyphSize;
        private readonly ReadOnlyCollection<Image> _images;
        #endregion

        #region Ctor
        protected GlyphInfoBase(Size glyphSize, Image[] images)
        {
            _glyphSize = glyphSize;
            _images = new ReadOnlyCollection<Image>(images);
        }
        #endregion

        #region Public Properties
        public Size GlyphSize
        {
            get { return _glyphSize; }
        }

        public ReadOnlyCollection<Image> Images
        {
            get { return _images; }
        }
        #endregion Public Properties

        #region GetGlyph
        /// <summary>
        /// Returns the glyph for a visual state, counted from 0 in the order Disabled, Normal,
        /// MouseOver, Pressed, PressedAndOver, and a check state.
        /// </summary>
        internal Image GetGlyph(int visualStateIndex, CheckState checkState)
        {
            return _images[visualStateIndex * (_images.Count / VisualStateCount) + (int)checkState];
        }
        #endregion GetGlyph
    }

    /// <summary>
    /// Fifteen check box glyphs: each visual state as Unchecked, Checked, Indeterminate.
    /// </summary>
    public class CheckBoxImageGlyphInfo : GlyphInfoBase
    {
        #region Constants
        private const int GlyphCount = 15;
        #endregion

        #region Ctor
        public CheckBoxImageGlyphInfo(Size glyphSize,
            Image disabledUnchecked, Image disabledChecked, Image disabledIndeterminate,
            Image normalUnchecked, Image normalChecked, Image normalIndeterminate,
            Image mouseOverUnchecked, Image mouseOverChecked, Image mouseOverIndeterminate,
            Image pressedUnchecked, Image pressedChecked, Image pressedIndeterminate,
            Image pressedAndOverUnchecked, Image pressedAndOverChecked, Image pressedAndOverIndeterminate)
            : base(glyphSize, new Image[] {
                disabledUnchecked, disabledChecked, disabledIndeterminate,
                normalUnchecked, normalChecked, normalIndeterminate,
                mouseOverUnchecked, mouseOverChecked, mouseOverIndeterminate,
                pressedUnchecked, pressedChecked, pressedIndeterminate,
                pressedAndOverUnchecked, pressedAndOverChecked, pressedAndOverIndeterminate })
        {
        }

        /// <summary>
        /// Cuts the fifteen glyphs, in the same order, from an image that holds them side by side.
        /// </summary>
        public CheckBoxImageGlyphInfo(Image image, string description)
            : base(new Size(image.Width / GlyphCount, image.Height), Split(image))
        {
        }
        #endregion

        #region Split
        private static Image[] Split(Image image)
        {
            Size glyphSize = new Size(image.Width / GlyphCount, image.Height);
            Image[] glyphs = new Image[GlyphCount];
            using (Bitmap bitmap = new Bitmap(image))
                for (int i = 0; i < GlyphCount; i++)
                    glyphs[i] = bitmap.Clone(new Rectangle(new Point(i * glyphSize.Width, 0), glyphSize), bitmap.PixelFormat);
            return glyphs;
        }
        #endregion Split
    }

    /// <summary>
    /// Ten radio button glyphs: each visual state as Unchecked, Checked.
    /// </summary>
    public class RadioButtonImageGlyphInfo : GlyphInfoBase
    {
        #region Ctor
        public RadioButtonImageGlyphInfo(Size glyphSize,
            Image disabledUnchecked, Image disabledChecked,
            Image normalUnchecked, Image normalChecked,
            Image mouseOverUnchecked, Image mouseOverChecked,
            Image pressedUnchecked, Image pressedChecked,
            Image pressedAndOverUnchecked, Image pressedAndOverChecked)
            : base(glyphSize, new Image[] {
                disabledUnchecked, disabledChecked,
                normalUnchecked, normalChecked,
                mouseOverUnchecked, mouseOverChecked,
                pressedUnchecked, pressedChecked,
                pressedAndOverUnchecked, pressedAndOverChecked })
        {
        }
        #endregion
    }
}
