// Stand-in for the control library's Appearance, FontData and DefaultableBoolean: only the members
// that the program calls, written from its callers.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// A boolean setting that may also be left unset.
    /// </summary>
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    /// <summary>
    /// The font settings of an Appearance. Unset members leave the control's own font in place.
    /// </summary>
    public class FontData
    {
        #region Public Properties
        public DefaultableBoolean Bold { get; set; }

        /// <summary>
        /// The string form of Bold, as the designer writes it ("True", "False" or "Default").
        /// </summary>
        public string BoldAsString
        {
            get { return Bold.ToString(); }
            set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); }
        }

        public string Name { get; set; }

        public float SizeInPoints { get; set; }
        #endregion Public Properties
    }

    /// <summary>
    /// The colours and font a control is drawn with. Unset members leave the control's own in place.
    /// </summary>
    public class Appearance
    {
        #region Private Data Members
        private readonly FontData _fontData = new FontData();
        #endregion

        #region Ctor
        public Appearance(string key)
        {
        }

        public Appearance(string key, int identifier) : this(key)
        {
        }
        #endregion

        #region Public Properties
        public Color BackColor { get; set; }

        public FontData FontData
        {
            get { return _fontData; }
        }
        #endregion Public Properties
    }
}
