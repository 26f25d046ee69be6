/*
 * Holds the fore, back and border colors for one glyph visual state, and reports each color
 * assignment to the change handler supplied at construction. The handler runs on every set, even
 * when the value is unchanged. This lets the owning settings object rebuild its glyph images.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace ControlPropertyDefaultValue
{
    /// <summary>
    /// Exposes color properties which allow a CheckBox or RadioButton glyph image to be customized.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)),
    Description("Exposes color properties which allow a CheckBox or RadioButton glyph image to be customized.")]
    public class GlyphAppearance
    {
        #region Constructor
        /// <summary>
        /// propChangeHandler must be non-null, because each setter invokes it without a check.
        /// </summary>
        public GlyphAppearance(VisualState state, EventHandler propChangeHandler)
        {
            _state = state;
            _propChangeHandler = propChangeHandler;
        }
        #endregion Constructor
        #region Public Properties

        #region ForeColor
        [
        Description("The color used to render the checkmark for a CheckBox, or the dot for a RadioButton. Not applicable for appearances exposed by the 'Unchecked' state settings.")
        ]
        public Color ForeColor
        {
            get { return _foreColor; }
            // Assigning Color.Empty marks the color as unset. GlyphSettings then falls back to
            // another visual state's color, or derives one from BaseColor.
            set
            {
                _foreColor = value;
                _propChangeHandler(this, EventArgs.Empty);
            }
        }
        #endregion ForeColor

        #region BackColor
        [
        Description("The color used to render the area behind the checkmark or dot.")
        ]
        public Color BackColor
        {
            get { return _backColor; }
            set
            {
                _backColor = value;
                _propChangeHandler(this, EventArgs.Empty);
            }
        }
        #endregion BackColor

        #region BorderColor
        [
        Description("The color used to render the rectangle inside which the checkmark is drawn, or the circle inside which the dot is drawn.")
        ]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                _propChangeHandler(this, EventArgs.Empty);
            }
        }
        #endregion BorderColor
        #endregion Public Properties

        #region Private Data Members
        private VisualState _state = VisualState.Normal;
        private EventHandler _propChangeHandler = null;
        /// <summary>
        /// All colors start as Color.Empty, which readers treat as unset rather than as a color to
        /// draw.
        /// </summary>
        private Color _foreColor = Color.Empty;
        private Color _backColor = Color.Empty;
        private Color _borderColor = Color.Empty;
        #endregion Private Data Members

        /// <summary>
        /// An empty string keeps the expandable property-grid row free of summary text beside the
        /// object.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
