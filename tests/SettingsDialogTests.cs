/*
 * Exercises ProductSettingsDialog on the stored ProductSettings: the defaults it opens with, which
 * of Apply, Reset and Cancel write to the store, the preview and size sliders, the check boxes
 * that enable other controls, and the number field's key filter. Each test first resets the store.
 * Reload after the dialog closes reads back only what was actually saved.
 */
using System.Windows.Forms;
using UserInterface;
using Xunit;
using Settings = DXF_ProductSettings.ProductSettings;

namespace Tests
{
    [Collection("Product")]
    public class SettingsDialogTests
    {
        /// <summary>Opens the dialog on the stored settings, as the Extend button does, but not modally.</summary>
        private static ProductSettingsDialog Open()
        {
            // Show rather than ShowDialog returns at once, so the test can set controls and click
            // buttons; the caller disposes the dialog.
            ProductSettingsDialog dialog = new ProductSettingsDialog();
            dialog.Show();
            return dialog;
        }

        private static int PreviewWidth(ProductSettingsDialog dialog)
        {
            return Ui.Get<PictureBox>(dialog, "previewPictureBox").Image.Width;
        }

        [Fact]
        public void OpensWithTheDefaults()
        {
            Settings.Default.Reset();
            using (ProductSettingsDialog dialog = Open())
            {
                Assert.Equal(8, Ui.Get<TrackBar>(dialog, "previewTrackBar").Value);
                // Level 8 selects preview image 3, and the width is 16 times the image number: 3 ×
                // 16 = 48.
                Assert.Equal(48, PreviewWidth(dialog));
                Assert.Equal(4, Ui.Get<TrackBar>(dialog, "sizeTrackBar").Value);
                Assert.True(Ui.Get<RadioButton>(dialog, "darkThemeRadio").Checked);
                // At the defaults the plugins page is not among the tab pages at all, and the
                // logging group is hidden.
                Assert.False(Ui.Get<TabControl>(dialog, "mainTabControl").TabPages.Contains(Ui.Get<TabPage>(dialog, "pluginsTab")));
                Assert.False(Ui.Get<GroupBox>(dialog, "loggingGroup").Visible);
            }
        }

        [Fact]
        public void ApplySavesAndResetAndCancelDoNot()
        {
            Settings.Default.Reset();
            using (ProductSettingsDialog dialog = Open())
            {
                Ui.Get<TrackBar>(dialog, "previewTrackBar").Value = 12;
                Ui.Get<RadioButton>(dialog, "lightThemeRadio").Checked = true;
                // The number field feeds the double NameId, so "2.5" is stored as 2.5.
                Ui.Get<TextBox>(dialog, "nameTextBox").Text = "2.5";
                Ui.Get<Button>(dialog, "applyButton").PerformClick();
            }
            // Reload discards the in-memory values and reads the store, so these asserts see only
            // what Apply saved.
            Settings.Default.Reload();
            Assert.Equal(12, Settings.Default.PreviewLevel);
            Assert.False(Settings.Default.DarkTheme);
            Assert.Equal(2.5, Settings.Default.NameId);
            using (ProductSettingsDialog dialog = Open())
            {
                Assert.Equal(12, Ui.Get<TrackBar>(dialog, "previewTrackBar").Value);
                // Level 12 selects image 4: 4 × 16 = 64.
                Assert.Equal(64, PreviewWidth(dialog));
                Assert.True(Ui.Get<RadioButton>(dialog, "lightThemeRadio").Checked);
                Assert.Equal("2.5", Ui.Get<TextBox>(dialog, "nameTextBox").Text);
                // Reset only refills the controls with the defaults; the store is unchanged until
                // something saves.
                Ui.Get<Button>(dialog, "resetButton").PerformClick();
                Assert.Equal(8, Ui.Get<TrackBar>(dialog, "previewTrackBar").Value);
                Assert.True(Ui.Get<RadioButton>(dialog, "darkThemeRadio").Checked);
                Ui.Get<Button>(dialog, "cancelButton").PerformClick();
                Assert.False(dialog.Visible);
            }
            Settings.Default.Reload();
            // Cancel closed the dialog without saving, so the stored level is still the 12 from
            // Apply.
            Assert.Equal(12, Settings.Default.PreviewLevel);
            Settings.Default.Reset();
        }

        [Fact]
        public void SlidersPickTheirImageAndSize()
        {
            Settings.Default.Reset();
            using (ProductSettingsDialog dialog = Open())
            {
                TrackBar level = Ui.Get<TrackBar>(dialog, "previewTrackBar");
                // The preview image for each slider value from 1 to 15 goes three values per
                // image; for example, 7 gives image 3, which is 48 pixels wide.
                int[] preview = { 1, 1, 1, 2, 2, 2, 3, 3, 3, 4, 4, 4, 5, 5, 5 };
                for (int value = 1; value <= 15; value++)
                {
                    level.Value = value;
                    Assert.Equal(16 * preview[value - 1], PreviewWidth(dialog));
                }
                TrackBar size = Ui.Get<TrackBar>(dialog, "sizeTrackBar");
                size.Value = 1;
                // A value of 1 does not stay: the slider ends at 3 and its label shows 3.
                Assert.Equal(3, size.Value);
                Assert.Equal("3", Ui.Get<Label>(dialog, "sizeValueLabel").Text);
                size.Value = 7;
                Assert.Equal("7", Ui.Get<Label>(dialog, "sizeValueLabel").Text);
            }
        }

        [Fact]
        public void CheckBoxesEnableTheirControls()
        {
            Settings.Default.Reset();
            using (ProductSettingsDialog dialog = Open())
            {
                CheckBox mode = Ui.Get<CheckBox>(dialog, "modeCheckBox");
                Assert.False(Ui.Get<ComboBox>(dialog, "modeComboBox").Enabled);
                mode.Checked = true;
                // Checking the mode box enables both the mode list and the plugin label;
                // unchecking it disables the list again.
                Assert.True(Ui.Get<ComboBox>(dialog, "modeComboBox").Enabled);
                Assert.True(Ui.Get<Label>(dialog, "pluginLabel").Enabled);
                mode.Checked = false;
                Assert.False(Ui.Get<ComboBox>(dialog, "modeComboBox").Enabled);
                CheckBox logging = Ui.Get<CheckBox>(dialog, "loggingCheck");
                Assert.False(Ui.Get<TextBox>(dialog, "pathTextBox").Enabled);
                // A click changes CheckState; under Mono, setting Checked raises no CheckStateChanged.
                logging.CheckState = CheckState.Checked;
                Assert.True(Ui.Get<TextBox>(dialog, "pathTextBox").Enabled);
            }
        }

        [Fact]
        public void NumberFieldTakesDigitsControlKeysAndOneDot()
        {
            Settings.Default.Reset();
            using (ProductSettingsDialog dialog = Open())
            {
                TextBox number = Ui.Get<TextBox>(dialog, "nameTextBox");
                number.Text = "12";
                // Handled set to true means the key is refused: the digit, backspace and a first
                // dot pass, while the letter and the minus sign do not.
                foreach (char key in new[] { '3', '\b', '.', 'a', '-' })
                {
                    KeyPressEventArgs press = new KeyPressEventArgs(key);
                    Ui.Call(dialog, "OnValueKeyPress", number, press);
                    Assert.Equal(key == 'a' || key == '-', press.Handled);
                }
                number.Text = "1.5";
                KeyPressEventArgs second = new KeyPressEventArgs('.');
                // Only one dot is allowed; "1.5" already has one, so this one is refused.
                Ui.Call(dialog, "OnValueKeyPress", number, second);
                Assert.True(second.Handled);
                number.Text = "abc";
                Ui.Get<Button>(dialog, "applyButton").PerformClick();
            }
            // Apply with text that is not a number leaves NameId at 1, the value it had after
            // Reset.
            Assert.Equal(1, Settings.Default.NameId);
            Settings.Default.Reset();
        }
    }
}
