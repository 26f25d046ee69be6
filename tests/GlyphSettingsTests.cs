/*
 * Checks the glyphs that CheckBoxGlyphSettings and RadioButtonGlyphSettings render, by reading
 * single pixels of the bitmaps in the returned GlyphInfo at fixed indices. It also checks that
 * controls in a list given to Register receive new glyphs when a setting changes. The register
 * tests add a control to the list after Register, so they expect the settings to go on reading
 * that same list rather than a copy made at registration.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace ControlPropertyDefaultValue.Tests
{
    public class GlyphSettingsTests
    {
        #region Glyph order
        // Check box glyphs: visual state groups (Disabled, Normal, MouseOver, Pressed, PressedAndOver)
        // of Unchecked, Checked, Indeterminate. Radio glyphs: the same groups of Unchecked, Checked.
        private const int CheckNormalUnchecked = 3;
        /// <summary>
        /// Index is visual state times glyphs per state plus check state, Normal being state 1 and
        /// Indeterminate 2: check box Normal Indeterminate is 1 × 3 + 2 = 5, PressedAndOver (state
        /// 4) Unchecked is 4 × 3 = 12, radio Normal Checked is 1 × 2 + 1 = 3.
        /// </summary>
        private const int CheckNormalChecked = 4;
        private const int CheckNormalIndeterminate = 5;
        private const int CheckMouseOverUnchecked = 6;
        private const int CheckPressedAndOverUnchecked = 12;
        private const int RadioNormalUnchecked = 2;
        private const int RadioNormalChecked = 3;
        #endregion

        [Fact]
        public void CheckBoxSettingsRenderFifteenGlyphsFromTheirColours()
        {
            CheckBoxGlyphSettings settings = new CheckBoxGlyphSettings();
            settings.BaseColor = Color.DarkRed;
            settings.Size = new Size(15, 15);
            settings.CheckedAppearances.NormalAppearance.ForeColor = Color.Green;
            settings.UncheckedAppearances.NormalAppearance.BackColor = Color.Yellow;
            settings.IndeterminateAppearances.NormalAppearance.BorderColor = Color.Blue;

            GlyphInfoBase info = settings.ToGlyphInfo();

            Assert.IsType<CheckBoxImageGlyphInfo>(info);
            Assert.Equal(new Size(15, 15), info.GlyphSize);
            Assert.Equal(15, info.Images.Count);
            Assert.All(info.Images, image => Assert.Equal(new Size(15, 15), image.Size));
            // (7, 7) is the centre of the 15 by 15 glyph; the Yellow back set on Unchecked must
            // fill it, and the Green set on Checked must not show anywhere in the Unchecked glyph.
            Assert.Equal(Color.Yellow.ToArgb(), Pixel(info, CheckNormalUnchecked, 7, 7));
            Assert.False(Shows(info, CheckNormalUnchecked, Color.Green));
            Assert.True(Shows(info, CheckNormalChecked, Color.Green));
            // The Checked glyph keeps a White centre although Unchecked has a Yellow back, so each
            // check state's back colour is taken from its own appearances.
            Assert.Equal(Color.White.ToArgb(), Pixel(info, CheckNormalChecked, 7, 7));
            // (0, 0) is the corner pixel, which the test expects to carry the Indeterminate
            // BorderColor.
            Assert.Equal(Color.Blue.ToArgb(), Pixel(info, CheckNormalIndeterminate, 0, 0));
            // With no Indeterminate ForeColor set, the centre is expected to show BaseColor at
            // half alpha over the White back.
            AssertHalfOverWhite(Color.DarkRed, Pixel(info, CheckNormalIndeterminate, 7, 7));
        }

        [Fact]
        public void RadioButtonSettingsRenderTenGlyphsFromTheirColours()
        {
            RadioButtonGlyphSettings settings = new RadioButtonGlyphSettings();
            settings.BaseColor = Color.Purple;
            settings.CheckedAppearances.NormalAppearance.ForeColor = Color.Orange;

            GlyphInfoBase info = settings.ToGlyphInfo();

            Assert.IsType<RadioButtonImageGlyphInfo>(info);
            Assert.Equal(10, info.Images.Count);
            Assert.All(info.Images, image => Assert.Equal(new Size(13, 13), image.Size));
            Assert.Equal(Color.Orange.ToArgb(), Pixel(info, RadioNormalChecked, 6, 6));
            // Alpha 0 at (0, 0): the radio glyph leaves its corner transparent rather than
            // painting a back there.
            Assert.Equal(0, Color.FromArgb(Pixel(info, RadioNormalChecked, 0, 0)).A);
            Assert.Equal(Color.White.ToArgb(), Pixel(info, RadioNormalUnchecked, 6, 6));
        }

        [Fact]
        public void RegisteredCheckEditorsGetNewGlyphsOnEveryChange()
        {
            CheckBoxGlyphSettings settings = new CheckBoxGlyphSettings();
            List<UltraCheckEditor> editors = new List<UltraCheckEditor> { new UltraCheckEditor() };
            settings.Register(editors);
            editors.Add(new UltraCheckEditor());

            settings.IndeterminateAppearances.NormalAppearance.ForeColor = Color.Green;

            // Every editor, including the one added after Register, must show the new
            // Indeterminate ForeColor at (6, 6), the centre of a default 13 by 13 glyph.
            Assert.All(editors, editor => Assert.Equal(Color.Green.ToArgb(), Pixel(editor.GlyphInfo, CheckNormalIndeterminate, 6, 6)));
            // Both editors are expected to hold one shared GlyphInfo instance rather than one
            // rendered per editor.
            Assert.Same(editors[0].GlyphInfo, editors[1].GlyphInfo);
        }

        [Fact]
        public void RegisteredOptionSetsGetNewGlyphsAndRepaint()
        {
            RadioButtonGlyphSettings settings = new RadioButtonGlyphSettings();
            List<UltraOptionSet> optionSets = new List<UltraOptionSet> { new UltraOptionSet() };
            settings.Register(optionSets);
            UltraOptionSet added = new UltraOptionSet();
            optionSets.Add(added);
            int repaints = 0;
            added.Invalidated += delegate { repaints++; };
            // Reading Handle creates the window handle; Control.Invalidate raises Invalidated only
            // once a handle exists, so without this line repaints would stay 0.
            Assert.NotEqual(System.IntPtr.Zero, added.Handle);

            settings.BaseColor = Color.Navy;

            Assert.All(optionSets, optionSet => Assert.Equal(Color.Navy.ToArgb(), Pixel(optionSet.GlyphInfo, RadioNormalChecked, 6, 6)));
            // Exactly one repaint per setting change is expected for the option set added after
            // Register.
            Assert.Equal(1, repaints);
        }

        #region Fallback and defaults
        [Fact]
        public void PressedColourShowsOnPressedAndOverButNotOnMouseOver()
        {
            CheckBoxGlyphSettings settings = new CheckBoxGlyphSettings();
            settings.UncheckedAppearances.PressedAppearance.BackColor = Color.Yellow;

            GlyphInfoBase info = settings.ToGlyphInfo();

            // PressedAndOver takes its colour from PressedAppearance, while MouseOver keeps the
            // default White back.
            Assert.Equal(Color.Yellow.ToArgb(), Pixel(info, CheckPressedAndOverUnchecked, 6, 6));
            Assert.Equal(Color.White.ToArgb(), Pixel(info, CheckMouseOverUnchecked, 6, 6));
        }

        [Fact]
        public void UnsetColoursDeriveFromTheGlyphTypesBaseColour()
        {
            GlyphInfoBase check = new CheckBoxGlyphSettings().ToGlyphInfo();
            GlyphInfoBase radio = new RadioButtonGlyphSettings().ToGlyphInfo();

            Assert.True(Shows(check, CheckNormalChecked, Color.RoyalBlue));
            Assert.Equal(Color.White.ToArgb(), Pixel(check, CheckNormalUnchecked, 6, 6));
            AssertHalfOverWhite(Color.RoyalBlue, Pixel(check, CheckNormalIndeterminate, 6, 6));
            // Defaults differ by glyph type: RoyalBlue for check boxes and SeaGreen for radio
            // buttons, the latter drawn fully opaque in the Checked radio centre.
            Assert.Equal(Color.SeaGreen.ToArgb(), Pixel(radio, RadioNormalChecked, 6, 6));
        }

        [Fact]
        public void EmptySizeGivesDefaultSizedGlyphsAgain()
        {
            CheckBoxGlyphSettings settings = new CheckBoxGlyphSettings();
            List<UltraCheckEditor> editors = new List<UltraCheckEditor> { new UltraCheckEditor() };
            settings.Register(editors);
            settings.Size = new Size(30, 30);

            // Setting Size.Empty after a 30 by 30 size must rebuild the registered editor's glyphs
            // at the 13 by 13 default, the same size that default radio glyphs get.
            settings.Size = Size.Empty;

            Assert.Equal(new Size(13, 13), editors[0].GlyphInfo.GlyphSize);
            Assert.All(editors[0].GlyphInfo.Images, image => Assert.Equal(new Size(13, 13), image.Size));
        }
        #endregion Fallback and defaults

        #region Helpers
        /// <summary>
        /// Casts to Bitmap, so a glyph of another Image type throws InvalidCastException; GetPixel
        /// throws if x or y lies outside the glyph.
        /// </summary>
        private static int Pixel(GlyphInfoBase info, int index, int x, int y)
        {
            return ((Bitmap)info.Images[index]).GetPixel(x, y).ToArgb();
        }

        /// <summary>
        /// Scans every pixel and returns true on the first exact ARGB match, so a blended or
        /// antialiased shade of the colour does not count.
        /// </summary>
        private static bool Shows(GlyphInfoBase info, int index, Color color)
        {
            Bitmap bitmap = (Bitmap)info.Images[index];
            return Enumerable.Range(0, bitmap.Width)
                .Any(x => Enumerable.Range(0, bitmap.Height).Any(y => bitmap.GetPixel(x, y).ToArgb() == color.ToArgb()));
        }

        /// <summary>
        /// Asserts that a pixel is the colour at alpha 128 drawn over the White back.
        /// </summary>
        private static void AssertHalfOverWhite(Color color, int argb)
        {
            // Expected channel is (c × 128 + 255 × 127) / 255, a 128/255 blend of c over 255, with
            // ±1 for rounding; DarkRed's R of 139 gives (17792 + 32385) / 255 = 196, so R must lie
            // in 195 to 197, and its G of 0 gives 127.
            Color pixel = Color.FromArgb(argb);
            Assert.Equal(255, pixel.A);
            Assert.InRange(pixel.R, (color.R * 128 + 255 * 127) / 255 - 1, (color.R * 128 + 255 * 127) / 255 + 1);
            Assert.InRange(pixel.G, (color.G * 128 + 255 * 127) / 255 - 1, (color.G * 128 + 255 * 127) / 255 + 1);
            Assert.InRange(pixel.B, (color.B * 128 + 255 * 127) / 255 - 1, (color.B * 128 + 255 * 127) / 255 + 1);
        }
        #endregion Helpers
    }
}
