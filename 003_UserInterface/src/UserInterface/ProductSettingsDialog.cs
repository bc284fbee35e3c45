/*
 * A Windows Forms settings dialog that moves values between its controls and the stored
 * ProductSettings.Default object. The constructor builds the controls, hides every option group,
 * shows four of them again, stacks those four vertically and removes the plugins tab.
 * ApplySettings copies each control into the settings, saves them and then calls LoadSettings so
 * the controls are refreshed from what was stored. ResetToDefaults writes fixed values into the
 * controls only, so nothing is stored until ApplySettings runs. CloseDialog closes the form
 * without saving, and every handler takes (sender, EventArgs) so it can be attached to a control
 * event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DXF_ProductSettings;

namespace UserInterface
{
    public partial class ProductSettingsDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage generalTab;
        private System.Windows.Forms.GroupBox displayGroup;
        private System.Windows.Forms.CheckBox showHintsCheck;
        private System.Windows.Forms.GroupBox toolbarGroup;
        private System.Windows.Forms.CheckBox toolbarVisibleCheck;
        private System.Windows.Forms.GroupBox statusGroup;
        private System.Windows.Forms.CheckBox statusBarCheck;
        private System.Windows.Forms.ToolTip tipToolTip;
        private System.Windows.Forms.GroupBox languageGroup;
        private System.Windows.Forms.Label languageLabel;
        private System.Windows.Forms.ComboBox languageCombo;
        private System.Windows.Forms.TabPage advancedTab;
        private System.Windows.Forms.GroupBox previewGroup;
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.ToolTip helpToolTip;
        private System.Windows.Forms.CheckBox gridLinesCheck;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.GroupBox linkGroup;
        private System.Windows.Forms.LinkLabel helpLink;
        private System.Windows.Forms.GroupBox zoomGroup;
        private System.Windows.Forms.TrackBar zoomTrackBar;
        private System.Windows.Forms.Label zoomLabel;
        private System.Windows.Forms.GroupBox fontGroup;
        private System.Windows.Forms.Label fontLabel;
        private System.Windows.Forms.GroupBox sizeGroup;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.Label widthLabel;
        /// <summary>
        /// ResetToDefaults is the only method here that sets this control; ApplySettings and
        /// LoadSettings never read or write it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown repeatCountUpDown;
        private System.Windows.Forms.GroupBox colorGroup;
        private System.Windows.Forms.RadioButton lightThemeRadio;
        private System.Windows.Forms.Label colorLabel;
        private System.Windows.Forms.RadioButton darkThemeRadio;
        private System.Windows.Forms.GroupBox animationGroup;
        private System.Windows.Forms.CheckBox animateCheck;
        private System.Windows.Forms.GroupBox backupGroup;
        private System.Windows.Forms.CheckBox backupCheck;
        private System.Windows.Forms.ToolTip infoToolTip;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.GroupBox networkGroup;
        private System.Windows.Forms.CheckBox proxyCheck;
        private System.Windows.Forms.TabPage pluginsTab;
        private System.Windows.Forms.GroupBox pluginGroup;
        private System.Windows.Forms.Label pluginLabel;
        private System.Windows.Forms.ComboBox modeComboBox;
        private System.Windows.Forms.CheckBox modeCheckBox;
        private System.Windows.Forms.GroupBox themeGroup;
        /// <summary>
        /// The BackColor of this label holds the accent colour. ApplySettings stores it as
        /// AccentColor and LoadSettings paints it back.
        /// </summary>
        private System.Windows.Forms.Label colorLabel2;
        private System.Windows.Forms.Button themeButton;
        private System.Windows.Forms.Label accentLabel;
        private System.Windows.Forms.GroupBox localeGroup;
        private System.Windows.Forms.Label localeLabel;
        private System.Windows.Forms.ComboBox localeCombo;
        private System.Windows.Forms.GroupBox encodingGroup;
        private System.Windows.Forms.Label encodingLabel;
        private System.Windows.Forms.ComboBox encodingCombo;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.CheckBox loggingCheck;
        private System.Windows.Forms.GroupBox loggingGroup;
        private System.Windows.Forms.GroupBox cacheGroup;
        private System.Windows.Forms.CheckBox cacheCheck;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.GroupBox limitGroup;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label timeoutLabel;
        private System.Windows.Forms.TrackBar sizeTrackBar;
        private System.Windows.Forms.Label sizeValueLabel;
        private System.Windows.Forms.TrackBar previewTrackBar;
        private System.Windows.Forms.GroupBox retryGroup;
        private System.Windows.Forms.CheckBox verboseCheck;

        public ProductSettingsDialog()
        {
            // This must run first, because every later line reads or changes controls that it
            // creates.
            InitializeComponent();

            // This is the vertical gap in pixels between stacked groups, and between the tab
            // control and the help link.
            int offset = 10;
            // Every group is hidden first, so only the groups switched back on below stay visible.
            previewGroup.Visible = false;
            fontGroup.Visible = false;
            colorGroup.Visible = false;
            languageGroup.Visible = false;
            toolbarGroup.Visible = false;
            statusGroup.Visible = false;
            cacheGroup.Visible = false;
            zoomGroup.Visible = false;
            displayGroup.Visible = false;
            sizeGroup.Visible = false;
            backupGroup.Visible = false;
            loggingGroup.Visible = false;
            animationGroup.Visible = false;
            previewGroup.Visible = false;
            networkGroup.Visible = false;
            limitGroup.Visible = false;
            retryGroup.Visible = false;

            // The tab control height is fixed here because the help link position below is
            // computed from it.
            mainTabControl.Height = 406;
            Width = 560;

            // These four groups are the only ones shown again. They are then positioned as one
            // column.
            previewGroup.Visible = true;
            fontGroup.Visible = true;
            colorGroup.Visible = true;
            languageGroup.Visible = true;

            // Removing the tab takes its controls out of view, but ApplySettings and LoadSettings
            // still read and write the mode and accent controls.
            mainTabControl.TabPages.Remove(pluginsTab);

            // languageGroup takes the same top-left corner as previewGroup.
            languageGroup.Location = new Point(previewGroup.Location.X, previewGroup.Location.Y);
            previewGroup.Location = new Point(previewGroup.Location.X, previewGroup.Location.Y);
            // fontGroup sits below previewGroup with a gap of offset. For example, with preview at
            // Y=20 and height 100, font lands at 20+100+10=130.
            fontGroup.Location =
            new Point(previewGroup.Location.X,
            previewGroup.Location.Y + previewGroup.Height + offset);
            // colorGroup is stacked under fontGroup the same way. With font at Y=130 and height
            // 80, it lands at 130+80+10=220. This works only because fontGroup was moved first.
            colorGroup.Location =
            new Point(previewGroup.Location.X,
            fontGroup.Location.Y + fontGroup.Height + offset);
            // The link is placed below the tab control rather than below the groups. With height
            // 406 and offset 10, its Y is 416, at the same X as the groups.
            helpLink.Location = new Point(previewGroup.Location.X, mainTabControl.Height + offset);
            // linkGroup starts right under helpLink with no gap. For example, a 15-pixel-high link
            // at Y=416 puts the group at 431.
            linkGroup.Location = new Point(previewGroup.Location.X, helpLink.Location.Y + helpLink.Height);
        }

        /// <summary>
        /// Every assignment targets the shared ProductSettings.Default instance, so other code
        /// reading it sees the new values only after this runs.
        /// </summary>
        private void ApplySettings(object sender, EventArgs e)
        {
            ProductSettings.Default.SizeLevel = sizeTrackBar.Value;
            ProductSettings.Default.DarkTheme = darkThemeRadio.Checked;
            ProductSettings.Default.ShowGridLines = gridLinesCheck.Checked;
            ProductSettings.Default.ToolbarVisible = toolbarVisibleCheck.Checked;
            // Combo boxes store their Text, so whatever text the box shows is saved, whether or
            // not it matches an item in the list.
            ProductSettings.Default.Language = languageCombo.Text;
            ProductSettings.Default.StatusBarVisible = statusBarCheck.Checked;
            ProductSettings.Default.UseCache = cacheCheck.Checked;
            ProductSettings.Default.ZoomLevel = zoomTrackBar.Value;
            ProductSettings.Default.ShowHints = showHintsCheck.Checked;
            ProductSettings.Default.Animate = animateCheck.Checked;
            ProductSettings.Default.Encoding = encodingCombo.Text;
            ProductSettings.Default.PreviewLevel = previewTrackBar.Value;
            ProductSettings.Default.Locale = localeCombo.Text;
            ProductSettings.Default.ModeEnabled = modeCheckBox.Checked;
            ProductSettings.Default.AccentColor = colorLabel2.BackColor;
            ProductSettings.Default.Mode = modeComboBox.Text;
            ProductSettings.Default.UseProxy = proxyCheck.Checked;
            ProductSettings.Default.Backup = backupCheck.Checked;
            // The name text is converted by ParseOrOne before storing. LoadSettings turns NameId
            // back into text with ToString.
            ProductSettings.Default.NameId = ParseOrOne(nameTextBox.Text);
            ProductSettings.Default.EnableLogging = loggingCheck.Checked;
            ProductSettings.Default.VerboseLogging = verboseCheck.Checked;
            ProductSettings.Default.Path = pathTextBox.Text;
            // LoadSettings runs only after the save, so the controls show the values just stored.
            ProductSettings.Default.Save();
            // The reload passes the same sender and arguments through.
            LoadSettings(sender, e);
        }

        /// <summary>
        /// This is the reverse of ApplySettings: each stored value is pushed into its control, and
        /// then dependent displays are refreshed.
        /// </summary>
        private void LoadSettings(object sender, EventArgs e)
        {
            darkThemeRadio.Checked = ProductSettings.Default.DarkTheme;
            // Both radios are set from one flag, so exactly one theme shows as checked whatever
            // state the form was in.
            lightThemeRadio.Checked = !ProductSettings.Default.DarkTheme;
            gridLinesCheck.Checked = ProductSettings.Default.ShowGridLines;
            toolbarVisibleCheck.Checked = ProductSettings.Default.ToolbarVisible;
            languageCombo.Text = ProductSettings.Default.Language;
            statusBarCheck.Checked = ProductSettings.Default.StatusBarVisible;
            cacheCheck.Checked = ProductSettings.Default.UseCache;
            // TrackBar.Value throws ArgumentOutOfRangeException when the stored level is outside
            // the bar's Minimum to Maximum range. The same holds for the size and preview bars
            // below.
            zoomTrackBar.Value = ProductSettings.Default.ZoomLevel;
            showHintsCheck.Checked = ProductSettings.Default.ShowHints;
            animateCheck.Checked = ProductSettings.Default.Animate;
            encodingCombo.Text = ProductSettings.Default.Encoding;
            localeCombo.Text = ProductSettings.Default.Locale;
            modeCheckBox.Checked = ProductSettings.Default.ModeEnabled;
            colorLabel2.BackColor = ProductSettings.Default.AccentColor;
            modeComboBox.Text = ProductSettings.Default.Mode;
            proxyCheck.Checked = ProductSettings.Default.UseProxy;
            backupCheck.Checked = ProductSettings.Default.Backup;
            loggingCheck.Checked = ProductSettings.Default.EnableLogging;
            verboseCheck.Checked = ProductSettings.Default.VerboseLogging;
            pathTextBox.Text = ProductSettings.Default.Path.ToString();
            // NameId is shown as text, so whatever ParseOrOne produced on save is what appears
            // here.
            nameTextBox.Text = ProductSettings.Default.NameId.ToString();
            sizeTrackBar.Value = ProductSettings.Default.SizeLevel;
            // The label is updated from the control after its value is set, so label and bar show
            // the same level.
            UpdateSizeLabel(sizeTrackBar.Value);
            previewTrackBar.Value = ProductSettings.Default.PreviewLevel;
            // This is the same order as the size bar: the value is set first, and the preview
            // image is then drawn from it.
            UpdatePreviewImage(previewTrackBar.Value);
        }

        private void CloseDialog(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only controls change here. Closing without ApplySettings leaves the stored settings as
        /// they were.
        /// </summary>
        private void ResetToDefaults(object sender, EventArgs e)
        {
            darkThemeRadio.Checked = true;
            // The size bar resets to 4 and the preview bar to 8. Both must lie within their bars'
            // ranges or the assignment throws.
            sizeTrackBar.Value = 4;
            gridLinesCheck.Checked = false;
            toolbarVisibleCheck.Checked = false;
            // Blank combo and text values are saved as empty strings if ApplySettings follows.
            languageCombo.Text = "";
            statusBarCheck.Checked = false;
            cacheCheck.Checked = false;
            zoomTrackBar.Value = 0;
            showHintsCheck.Checked = false;
            // NumericUpDown.Value throws ArgumentOutOfRangeException if 25 is outside the
            // control's Minimum to Maximum.
            repeatCountUpDown.Value = new decimal(25);
            animateCheck.Checked = true;
            backupCheck.Checked = false;
            encodingCombo.Text = "";
            verboseCheck.Checked = false;
            previewTrackBar.Value = 8;
            localeCombo.Text = "";
            modeCheckBox.Checked = false;
            // FromArgb with three components gives an opaque white swatch, which ApplySettings
            // would store as the accent colour.
            colorLabel2.BackColor = Color.FromArgb(255, 255, 255);
            modeComboBox.Text = "";
            proxyCheck.Checked = false;
            loggingCheck.Checked = false;
            pathTextBox.Text = "";
            // An empty name passes through ParseOrOne when applied, like any other text.
            nameTextBox.Text = "";
        }
    }
}
