using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace ControlPropertyDefaultValue
{
    /// <summary>
    /// Exposes properties which facilitate the generation of glyph images for a CheckBox.
    /// </summary>
    [Description("Exposes properties which facilitate the generation of glyph images for a CheckBox.")]
    public class CheckBoxGlyphSettings : GlyphSettings
    {
        #region Private Data Members
        /// <summary>
        /// This holds the caller's list by reference and stays null until Register is called.
        /// </summary>
        private List<UltraCheckEditor> _checkEditorList = null;
        private GlyphAppearances _indeterminateAppearances = null;
        #endregion

        #region Ctor
        public CheckBoxGlyphSettings() : base(GlyphType.Check) {}
        #endregion

        #region Public Properties

        #region IndeterminateAppearances
        [
        Category("Appearance"),
        Description("Returns a GlyphAppearances object specific to the 'Indeterminate' state.")
        ]
        public GlyphAppearances IndeterminateAppearances
        {
            get
            {
                if (_indeterminateAppearances == null)
                    _indeterminateAppearances = new GlyphAppearances(CheckState.Indeterminate, new EventHandler(OnPropChange));
                return _indeterminateAppearances;
            }
        }
        #endregion IndeterminateAppearances
        #endregion Public Properties

        #region Base Class Overrides
        /// <summary>
        /// A full image set is rendered on every property change, even when no editors are
        /// registered. All registered editors share the same GlyphInfo instance.
        /// </summary>
        protected override void OnPropChange(object sender, EventArgs e)
        {
            GlyphInfoBase ginfo = ToGlyphInfo();
            if (_checkEditorList != null)
                for (int i = 0; i < _checkEditorList.Count; i++)
                {
                    UltraCheckEditor check = _checkEditorList[i];
                    check.GlyphInfo = ginfo;
                    // Dirtying the child elements makes the editor redraw with the new glyphs
                    // rather than the ones it already drew.
                    check.UIElement.DirtyChildElements(true);
                }
        }
        #endregion Base Class Overrides

        #region Public methods

        #region Register
        /// <summary>
        /// Registers one or more UltraCheckEditor controls with this GlyphSettings object. This enables the editors to be updated when the
        /// glyph settings are modified.
        /// </summary>
        /// <param name="checkEditorList">
        /// The UltraCheckEditor object(s) to be registered.
        /// </param>
        public void Register(List<UltraCheckEditor> checkEditorList)
        {
            // This replaces any earlier registration. Because only the reference is kept, editors
            // added to the list later are also updated.
            _checkEditorList = checkEditorList;
        }
        #endregion Register
        #endregion Public methods

        #region Non-public methods

        #region Base Class Overrides

        #region GetAppearances
        /// <summary>
        /// Returns the GlyphAppearances object which reflects the current settings for the specified CheckState.
        /// </summary>
        /// <param name="checkState">
        /// The CheckState to be examined.
        /// </param>
        /// <returns>
        /// A GlyphAppearances object.
        /// </returns>
        protected override GlyphAppearances GetAppearances(CheckState checkState)
        {
            // Only Indeterminate is redirected. Checked and Unchecked still come from the base
            // class.
            return (checkState == CheckState.Indeterminate)
                ? IndeterminateAppearances
                : base.GetAppearances(checkState);
        }
        #endregion GetAppearances

        #region ToGlyphInfo
        /// <summary>
        /// Returns an ImageGlyphInfo which has been configured using the current settings.
        /// </summary>
        /// <returns>
        /// A CheckBoxImageGlyphInfo.
        /// </returns>
        public override GlyphInfoBase ToGlyphInfo()
        {
            // Dispose any previously rendered images since we're about to generate new ones
            DisposeImages();

            // Images are grouped by visual state (Disabled, Normal, MouseOver, Pressed,
            // PressedAndOver), each as Unchecked, Checked, Indeterminate. The order must match the
            // constructor's parameters, so 15 images are rendered here.
            CheckBoxImageGlyphInfo returnVal = new CheckBoxImageGlyphInfo(Size,
                GetImage(CheckState.Unchecked, VisualState.Disabled),
                GetImage(CheckState.Checked, VisualState.Disabled),
                GetImage(CheckState.Indeterminate, VisualState.Disabled),
                GetImage(CheckState.Unchecked, VisualState.Normal),
                GetImage(CheckState.Checked, VisualState.Normal),
                GetImage(CheckState.Indeterminate, VisualState.Normal),
                GetImage(CheckState.Unchecked, VisualState.MouseOver),
                GetImage(CheckState.Checked, VisualState.MouseOver),
                GetImage(CheckState.Indeterminate, VisualState.MouseOver),
                GetImage(CheckState.Unchecked, VisualState.Pressed),
                GetImage(CheckState.Checked, VisualState.Pressed),
                GetImage(CheckState.Indeterminate, VisualState.Pressed),
                GetImage(CheckState.Unchecked, VisualState.PressedAndOver),
                GetImage(CheckState.Checked, VisualState.PressedAndOver),
                GetImage(CheckState.Indeterminate, VisualState.PressedAndOver));

            return returnVal;
        }
        #endregion ToGlyphInfo
        #endregion Base Class Overrides

        #endregion
    }
}
