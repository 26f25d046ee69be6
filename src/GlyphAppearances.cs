/*
 * Groups the GlyphAppearance objects for one check state, one per visual state. Each is created on
 * first request and given the same change handler. GlyphSettings keeps one instance per check
 * state and reads a state's colors through GetAppearance while rendering. The named properties
 * expose the same objects to a property grid. Because creation is lazy, reading a property never
 * fires the handler; only setting a color on a returned appearance does.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ControlPropertyDefaultValue
{
    /// <summary>
    /// Exposes GlyphAppearance properties which are specific to a particular CheckState.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)),
    Description("Exposes GlyphAppearance properties which are specific to a particular CheckState.")]
    public class GlyphAppearances
    {
        #region Private Data Members
        private CheckState _checkState = CheckState.Unchecked;
        /// <summary>
        /// Five slots, one per VisualState value (Normal = 0 through PressedAndOver = 4), indexed
        /// by the enum's integer value.
        /// </summary>
        private GlyphAppearance[] _appearances = new GlyphAppearance[5];
        private EventHandler _propChangeHandler = null;
        #endregion

        #region Ctor
        public GlyphAppearances(CheckState checkState, EventHandler propChangeHandler)
        {
            _checkState = checkState;
            _propChangeHandler = propChangeHandler;
        }
        #endregion

        #region Public properties

        #region NormalAppearance
        [
        Description("Returns a GlyphAppearance which is used to render the checkbox or radio button for the 'normal' state, i.e., when the mouse is not pressed or positioned over the element.")
        ]
        public GlyphAppearance NormalAppearance
        {
            // Every named property goes through GetAppearance, so NormalAppearance and
            // GetAppearance(VisualState.Normal) return the same object.
            get { return GetAppearance(VisualState.Normal); }
        }
        #endregion NormalAppearance

        #region DisabledAppearance
        [
        Description("Returns a GlyphAppearance which is used to render the checkbox or radio button for the 'disabled' state.")
        ]
        public GlyphAppearance DisabledAppearance
        {
            get { return GetAppearance(VisualState.Disabled); }
        }
        #endregion DisabledAppearance

        #region PressedAppearance
        [
        Description("Returns a GlyphAppearance which is used to render the checkbox or radio button for the 'pressed' state, i.e., when the left mouse button is pressed over the element.")
        ]
        public GlyphAppearance PressedAppearance
        {
            get { return GetAppearance(VisualState.Pressed); }
        }
        #endregion PressedAppearance

        #region MouseOverAppearance
        [
        Description("Returns a GlyphAppearance which is used to render the checkbox or radio button for the 'mouse over' state, i.e., when the mouse is positioned over the element.")
        ]
        public GlyphAppearance MouseOverAppearance
        {
            get { return GetAppearance(VisualState.MouseOver); }
        }
        #endregion MouseOverAppearance

        #region PressedAndOverAppearance
        [
        Description("Returns a GlyphAppearance which is used to render the checkbox or radio button for the 'pressed and over' state, i.e., when the mouse is positioned over the element and the left button is pressed.")
        ]
        public GlyphAppearance PressedAndOverAppearance
        {
            get { return GetAppearance(VisualState.PressedAndOver); }
        }
        #endregion PressedAndOverAppearance

        #endregion Public properties

        #region Public methods

        #region GetAppearance
        /// <summary>
        /// Gets the GlyphAppearance object which represents visual attributes for the specified visual state.
        /// </summary>
        /// <param name="state">
        /// The VisualState for which settings are to be returned.
        /// </param>
        /// <returns>
        /// A GlyphAppearance object.
        /// </returns>
        public GlyphAppearance GetAppearance(VisualState state)
        {
            // The enum value is the array index; for example, VisualState.MouseOver gives 3. A
            // value outside 0 to 4 throws IndexOutOfRangeException, so adding a VisualState member
            // requires enlarging the array.
            int index = (int)state;
            // Lazy creation makes repeated calls return the same object, so colors set through one
            // reference are seen by later reads. Untouched states cost nothing until asked for.
            if (_appearances[index] == null)
                _appearances[index] = new GlyphAppearance(state, _propChangeHandler);
            return _appearances[index];
        }
        #endregion GetAppearance
        #endregion Public methods

        /// <summary>
        /// Returns an empty string so the expandable property-grid row shows no summary text.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
