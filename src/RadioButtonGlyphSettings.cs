using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace ControlPropertyDefaultValue
{
    /// <summary>
    /// Exposes properties which facilitate the generation of glyph images for a RadioButton.
    /// </summary>
    [Description("Exposes properties which facilitate the generation of glyph images for a RadioButton.")]
    public class RadioButtonGlyphSettings : GlyphSettings
    {
        #region Private Data Members
        /// <summary>
        /// This holds the caller's list by reference and stays null until Register is called.
        /// </summary>
        private List<UltraOptionSet> _optionSetList = null;
        #endregion

        #region Ctor
        public RadioButtonGlyphSettings() : base(GlyphType.Radio) {}
        #endregion

        #region Base Class Overrides
        /// <summary>
        /// The full radio image set is re-rendered on every property change, and the one GlyphInfo
        /// instance is shared by all registered option sets.
        /// </summary>
        protected override void OnPropChange(object sender, EventArgs e)
        {
            GlyphInfoBase ginfo = ToGlyphInfo();
            if (_optionSetList != null)
                for (int i = 0; i < _optionSetList.Count; i++)
                {
                    UltraOptionSet opts = _optionSetList[i];
                    opts.GlyphInfo = ginfo;
                    opts.UIElement.DirtyChildElements(true);
                }
        }
        #endregion Base Class Overrides

        #region Public methods

        #region Register
        /// <summary>
        /// Registers one or more UltraOptionSet controls with this GlyphSettings object. This enables the editors to be updated when the
        /// glyph settings are modified.
        /// </summary>
        /// <param name="optionSetList">
        /// The UltraOptionSet object(s) to be registered.
        /// </param>
        public void Register(List<UltraOptionSet> optionSetList)
        {
            // This replaces any earlier registration. Later additions to the same list are picked
            // up.
            _optionSetList = optionSetList;
        }
        #endregion Register
        #endregion Public methods

        #region Non-public methods

        #region Base Class Overrides

        #region ToGlyphInfo
        /// <summary>
        /// Returns an ImageGlyphInfo which has been configured using the current settings.
        /// </summary>
        /// <returns>
        /// A RadioButtonImageGlyphInfo.
        /// </returns>
        public override GlyphInfoBase ToGlyphInfo()
        {
            // Dispose any previously rendered images since we're about to generate new ones
            DisposeImages();

            // Radio buttons have no indeterminate state, so only Unchecked and Checked are
            // rendered: 10 images, grouped by visual state in the order the constructor expects.
            RadioButtonImageGlyphInfo returnVal = new RadioButtonImageGlyphInfo(Size,
                GetImage(CheckState.Unchecked, VisualState.Disabled),
                GetImage(CheckState.Checked, VisualState.Disabled),
                GetImage(CheckState.Unchecked, VisualState.Normal),
                GetImage(CheckState.Checked, VisualState.Normal),
                GetImage(CheckState.Unchecked, VisualState.MouseOver),
                GetImage(CheckState.Checked, VisualState.MouseOver),
                GetImage(CheckState.Unchecked, VisualState.Pressed),
                GetImage(CheckState.Checked, VisualState.Pressed),
                GetImage(CheckState.Unchecked, VisualState.PressedAndOver),
                GetImage(CheckState.Checked, VisualState.PressedAndOver));

            return returnVal;
        }
        #endregion ToGlyphInfo
        #endregion Base Class Overrides

        #endregion
    }
}
