// Stand-in for the control library's UIElement: only the member that the program calls, written
// from its callers.
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// The drawn element of a control.
    /// </summary>
    public class UIElement
    {
        #region Private Data Members
        private readonly Control _control;
        #endregion

        #region Ctor
        internal UIElement(Control control)
        {
            _control = control;
        }
        #endregion

        #region DirtyChildElements
        /// <summary>
        /// Marks what the element drew as out of date; with invalidate true the control repaints.
        /// </summary>
        public void DirtyChildElements(bool invalidate)
        {
            if (invalidate)
                _control.Invalidate();
        }
        #endregion DirtyChildElements
    }
}
