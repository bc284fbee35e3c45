/*
 * Event handlers for a settings form: two track bars drive a preview picture and a size label,
 * check boxes enable their dependent controls, and a key filter limits a text box to digits and
 * one decimal point. A color label opens a color picker and keeps its text the same color as its
 * background. The help button and a link label open a web page, and an export button copies a file
 * to the desktop and reports the result in message boxes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace UserInterface
{
    public partial class ProductSettingsDialog : Form
    {
		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnLevelTrackBarScrolled(object sender, EventArgs e)
		{
			// Reads the bar's current value, not the event data, so the picture follows the thumb
			// position.
			this.UpdatePreviewImage(this.previewTrackBar.Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdatePreviewImage(int level)
		{
			// Levels go in threes, as the mesh quality does; 7, 8, 9 and anything outside 1..15 fall
			// to the default Preview3.
			switch (level)
			{
			case 1:
			case 2:
			case 3:
				this.previewPictureBox.Image = Properties.Resources.Preview1;
				break;
			case 4:
			case 5:
			case 6:
				this.previewPictureBox.Image = Properties.Resources.Preview2;
				break;
			// For example, level 11 shows Preview4, while level 8 reaches the default.
			case 10:
			case 11:
			case 12:
				this.previewPictureBox.Image = Properties.Resources.Preview4;
				break;
			case 13:
			case 14:
			case 15:
				this.previewPictureBox.Image = Properties.Resources.Preview5;
				break;
			default:
				this.previewPictureBox.Image = Properties.Resources.Preview3;
				break;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnSizeTrackBarScrolled(object sender, EventArgs e)
		{
			this.UpdateSizeLabel(this.sizeTrackBar.Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateSizeLabel(int size)
		{
			string text;
			// Values below 3 are raised to 3 and the thumb is moved too, so the bar and the label
			// agree; a value of 1 leaves both at 3.
			if (size < 3)
			{
				this.sizeTrackBar.Value = 3;
				size = 3;
			}
			// The label suffix comes from three bands: exactly 3, 4 through 6, and 7 or more.
			if (size == 3)
			{
				text = "";
			}
			else if (size <= 6)
			{
				text = "";
			}
			else
			{
				text = "";
			}
			this.sizeValueLabel.Text = string.Concat("", size.ToString(), "", text);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnHelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Any failure to start the browser is swallowed, so the click does nothing visible
			// instead of raising an error.
			try
			{
				Process.Start("https://www.vendor.example");
			}
			catch
			{
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnLinkLabelClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start("https://www.vendor.example");
			}
			catch
			{
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnColorLabelClicked(object sender, EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			// The color is applied only on OK; cancelling keeps the current background.
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.colorLabel2.BackColor = colorDialog.Color;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnColorLabelChanged(object sender, EventArgs e)
		{
			// Copying the background into the text color makes the text blend into the fill, so
			// the label reads as a plain swatch.
			this.colorLabel2.ForeColor = this.colorLabel2.BackColor;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnModeCheckBoxChanged(object sender, EventArgs e)
		{
			if (this.modeCheckBox.Checked)
			{
				this.modeComboBox.Enabled = true;
				this.pluginLabel.Enabled = true;
			}
			else
			{
				this.modeComboBox.Enabled = false;
				this.pluginLabel.Enabled = false;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnValueKeyPress(object sender, KeyPressEventArgs e)
		{
			// Control characters such as backspace pass, so editing keys keep working; any other
			// non-digit except '.' is rejected.
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
			{
				e.Handled = true;
			}
			// A second '.' is rejected when the box already holds one, so "1.5" cannot become
			// "1.5.".
			if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
			{
				e.Handled = true;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnLoggingCheckChanged(object sender, EventArgs e)
		{
			this.pathTextBox.Enabled = this.loggingCheck.Checked;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnExportClick(object sender, EventArgs e)
		{
			string destinationPath;
			string sourcePath = "";
			try
			{
				// The source is under the parent of the startup folder when the executable's
				// folder name ends in ".pdf", and two levels up otherwise.
				if (Path.GetDirectoryName(Application.ExecutablePath).EndsWith(".pdf"))
				{
					sourcePath = Path.Combine(Directory.GetParent(Application.StartupPath).FullName, "");
				}
				else
				{
					sourcePath = Path.Combine(Directory.GetParent(Application.StartupPath).Parent.FullName, "");
				}
				destinationPath = string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "\\");
				// Overwrite is true, so a file already at the destination is replaced.
				File.Copy(sourcePath, destinationPath, true);
				MessageBox.Show(string.Concat("", destinationPath), "");
			}
			catch
			{
				// sourcePath holds whatever was computed before the failure.
				MessageBox.Show(Path.GetDirectoryName(Application.ExecutablePath));
				MessageBox.Show(string.Concat("", sourcePath), "");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double ParseOrOne(string text)
		{
			double number;
			// Uses the current culture's number format: "2.5" gives 2.5 and "abc" gives 1.0. A
			// parsed 0 is returned as 0.
			if (double.TryParse(text, out number))
			{
				return number;
			}
			return 1.0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only when disposing is true, and the base call
			// always runs after it.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
