/*
 * Check editor that sets its own default appearance and a generated glyph image set in its
 * constructor.
 */
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Drawing;

namespace ControlPropertyDefaultValue
{
    public class UltraCheckEditorTS : UltraCheckEditor
    {
        Appearance m_defaultAppearance;
        GlyphInfoBase m_defaultGlyphInfo;
        public UltraCheckEditorTS()
        {
            m_defaultAppearance = new Appearance("UltraCheckEditorTSDefault", 0);

            // Add our new defaults here!
            // Color
            m_defaultAppearance.BackColor = Color.LightCyan;
            // Font
            m_defaultAppearance.FontData.Bold = DefaultableBoolean.True;
            m_defaultAppearance.FontData.SizeInPoints = 15;
            m_defaultAppearance.FontData.Name = "Microsoft Sans Serif";

            // set the GlyphInfo data member with a new CheckBoxGlyphSettings cause we like it!
            GlyphSettings check = new CheckBoxGlyphSettings();
            // With no appearance colors set, black becomes the checkmark color. The border becomes
            // black at alpha 192, and the background is white.
            check.BaseColor = System.Drawing.Color.Black;
            check.Size = new System.Drawing.Size(30, 30);
            // Renders all fifteen check and visual state images at 30x30. The settings object is
            // local, so no editor is registered with it.
            m_defaultGlyphInfo = check.ToGlyphInfo();

            this.Appearance = m_defaultAppearance;
            this.GlyphInfo = m_defaultGlyphInfo;
        }
    }
}
