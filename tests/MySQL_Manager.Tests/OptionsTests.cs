/*
 * Tests the options dialog's OK and Cancel paths without showing it. Choose opens the dialog with
 * a status label, the shared Monospace font and English, then sets a new language in its list and
 * a new font in its private font dialog. OK copies the language to the label and the font to
 * sqlfont. Cancel leaves the label text unchanged and keeps the very Font object passed in, which
 * Assert.Same checks.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MySQL_Manager.Tests
{
    public class OptionsTests
    {
        private static readonly Font Monospace = new Font(FontFamily.GenericMonospace, 9.75F);

        private static OptionsForm Choose(ToolStripStatusLabel label, string language, Font font)
        {
            OptionsForm f = new OptionsForm(label, Monospace, "English");
            ComboBox list = TestServer.Field<ComboBox>(f, "comboBoxLanguage");
            // The list starts on the language given to the constructor.
            Assert.Equal("English", list.SelectedItem);
            list.SelectedItem = language;
            // The font is put into the private FontDialog, where OK reads it from.
            TestServer.Field<FontDialog>(f, "fontDialogSQL").Font = font;
            return f;
        }

        [Fact]
        public void PolskiAndOkSetsLabelFontAndLanguage()
        {
            ToolStripStatusLabel label = new ToolStripStatusLabel("English");
            Font sansSerif = new Font(FontFamily.GenericSansSerif, 12F);
            OptionsForm f = Choose(label, "Polski", sansSerif);

            TestServer.Click(f, "buttonOK_Click");

            Assert.Equal("Polski", label.Text);
            Assert.Equal(sansSerif, f.sqlfont);
            // With the label now reading Polski, Translate gives the Polish text.
            Assert.Equal("Ustawienia", Languages.Translate("menu_properties", label.Text));
        }

        [Fact]
        public void CancelLeavesLabelAndFont()
        {
            ToolStripStatusLabel label = new ToolStripStatusLabel("English");
            OptionsForm f = Choose(label, "Polski", new Font(FontFamily.GenericSansSerif, 12F));

            TestServer.Click(f, "buttonCancel_Click");

            Assert.Equal("English", label.Text);
            Assert.Same(Monospace, f.sqlfont);
        }
    }
}
