/*
 * Checks, through Form1 and UltraCheckEditorTS, that the editor placed on the form and a newly
 * constructed one both carry a LightCyan back, bold 15-point text and fifteen 30 by 30 check box
 * glyphs. Form1's editor is read from its private field by reflection, and glyph content is
 * checked by sampling pixels of the Normal group at indices 3 and 4.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Xunit;

namespace ControlPropertyDefaultValue.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Glyph order of a CheckBoxImageGlyphInfo: visual state groups of Unchecked, Checked,
        /// Indeterminate, the Normal group second.
        /// </summary>
        private const int NormalUnchecked = 3;
        private const int NormalChecked = 4;

        [Fact]
        public void Form1ShowsTheDesignersCheckEditor()
        {
            using (Form1 form = new Form1())
            {
                // GetField returns null if the field is renamed, and the test then fails with
                // NullReferenceException at GetValue.
                UltraCheckEditorTS editor = (UltraCheckEditorTS)typeof(Form1)
                    .GetField("ultraCheckEditorTS1", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(form);

                Assert.Same(form, editor.Parent);
                Assert.Equal(Color.LightCyan, editor.Appearance.BackColor);
                Assert.Equal(DefaultableBoolean.True, editor.Appearance.FontData.Bold);
                Assert.Equal(15F, editor.Appearance.FontData.SizeInPoints);
                Assert.IsType<CheckBoxImageGlyphInfo>(editor.GlyphInfo);
                Assert.Equal(15, editor.GlyphInfo.Images.Count);
                Assert.All(editor.GlyphInfo.Images, image => Assert.Equal(new Size(30, 30), image.Size));
                // (15, 15) is the centre of a 30 by 30 glyph, expected White in the Normal Checked
                // glyph.
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)editor.GlyphInfo.Images[NormalChecked]).GetPixel(15, 15).ToArgb());
            }
        }

        [Fact]
        public void NewCheckEditorCarriesItsConstructorDefaults()
        {
            using (UltraCheckEditorTS editor = new UltraCheckEditorTS())
            {
                Assert.Equal(Color.LightCyan, editor.Appearance.BackColor);
                Assert.Equal(DefaultableBoolean.True, editor.Appearance.FontData.Bold);
                Assert.Equal(15F, editor.Appearance.FontData.SizeInPoints);
                Assert.Equal("Microsoft Sans Serif", editor.Appearance.FontData.Name);
                Assert.Equal(new Size(30, 30), editor.GlyphInfo.GlyphSize);
                Assert.Equal(15, editor.GlyphInfo.Images.Count);
                Assert.All(editor.GlyphInfo.Images, image => Assert.Equal(new Size(30, 30), image.Size));
                // A Checked glyph must have more than ten near-black pixels inside its box and an
                // Unchecked glyph none, so dark marks appear only when checked.
                Assert.True(CountBlackInsideBox(editor.GlyphInfo.Images[NormalChecked]) > 10);
                Assert.Equal(0, CountBlackInsideBox(editor.GlyphInfo.Images[NormalUnchecked]));
            }
        }

        /// <summary>
        /// Counts opaque (alpha above 200) pixels with every channel below 64, leaving out the
        /// outermost three rows and columns; a 30 by 30 glyph yields a 24 by 24 area, columns and
        /// rows 3 to 26.
        /// </summary>
        private static int CountBlackInsideBox(Image image)
        {
            Bitmap bitmap = (Bitmap)image;
            return Enumerable.Range(3, bitmap.Width - 6)
                .SelectMany(x => Enumerable.Range(3, bitmap.Height - 6).Select(y => bitmap.GetPixel(x, y)))
                .Count(pixel => pixel.A > 200 && pixel.R < 64 && pixel.G < 64 && pixel.B < 64);
        }
    }
}
