/*
 * Defines the visual states and glyph kinds used by the glyph settings classes, plus the entry
 * point that shows Form1.
 */
using System;
using System.Windows.Forms;

namespace ControlPropertyDefaultValue
{
    /// <summary>
    /// Declaration order fixes each state's integer value, which the glyph classes use as array
    /// indexes.
    /// </summary>
    public enum VisualState
    {
        Normal,
        Disabled,
        Pressed,
        MouseOver,
        PressedAndOver
    }

    public enum GlyphType
    {
        Check,
        Radio
    }

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
