using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace UserInterface
{
    public partial class ProductSettingsDialog : global::System.Windows.Forms.Form
    {
		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnLevelTrackBarScrolled(object o, global::System.EventArgs s)
		{
			this.UpdatePreviewImage(this.previewTrackBar.Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdatePreviewImage(int o)
		{
			// Levels go in threes, as the mesh quality does; 7, 8, 9 and anything outside 1..15 fall
			// to the default Preview3.
			switch (o)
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
		private void OnSizeTrackBarScrolled(object o, global::System.EventArgs s)
		{
			this.UpdateSizeLabel(this.sizeTrackBar.Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateSizeLabel(int o)
		{
			string text = null;
			// The slider is clamped to a minimum of 3: a value of 1 or 2 is written back to the
			// control and the label is built for 3. Writing Value here happens inside the scroll
			// handler, so the control snaps back as the user drags.
			if (o < 3)
			{
				this.sizeTrackBar.Value = 3;
				o = 3;
			}
			// Three bands pick the note: exactly 3, then 4 to 6, then 7 and above.
			if (o == 3)
			{
				text = "";
			}
			else if (o <= 6)
			{
				text = "";
			}
			else
			{
				text = "";
			}
			this.sizeValueLabel.Text = global::System.String.Concat("", o.ToString(), "", text);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnHelpButtonClicked(object o, global::System.ComponentModel.CancelEventArgs s)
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
		private void OnLinkLabelClicked(object o, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs s)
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
		private void OnColorLabelClicked(object o, global::System.EventArgs s)
		{
			global::System.Windows.Forms.ColorDialog colorDialog = new global::System.Windows.Forms.ColorDialog();
			if (colorDialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
			{
				this.colorLabel2.BackColor = colorDialog.Color;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnColorLabelChanged(object o, global::System.EventArgs s)
		{
			// Matching the text colour to the background hides the label text, leaving only a
			// colour swatch.
			this.colorLabel2.ForeColor = this.colorLabel2.BackColor;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnModeCheckBoxChanged(object o, global::System.EventArgs s)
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
		private void OnValueKeyPress(object o, global::System.Windows.Forms.KeyPressEventArgs s)
		{
			// Only control keys, digits and '.' pass, so Backspace still works. A minus sign or
			// exponent can never be typed, though pasted text is not filtered here.
			if (!char.IsControl(s.KeyChar) && !char.IsDigit(s.KeyChar) && s.KeyChar != '.')
			{
				s.Handled = true;
			}
			// A second '.' is rejected once the box already holds one. The cast assumes the
			// handler is attached only to TextBox controls; any other sender makes it null and
			// throws.
			if (s.KeyChar == '.' && (o as global::System.Windows.Forms.TextBox).Text.IndexOf('.') > -1)
			{
				s.Handled = true;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnLoggingCheckChanged(object o, global::System.EventArgs s)
		{
			this.pathTextBox.Enabled = this.loggingCheck.Checked;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnExportClick(object o, global::System.EventArgs s)
		{
			string text = null;
			string text2 = "";
			try
			{
				// The source path is resolved against the parent of the startup folder, or its
				// grandparent in the other case, so the copy depends on where the executable sits
				// in the install tree.
				if (Path.GetDirectoryName(Application.ExecutablePath).EndsWith(".pdf"))
				{
					text2 = Path.Combine(Directory.GetParent(Application.StartupPath).FullName, "");
				}
				else
				{
					text2 = Path.Combine(Directory.GetParent(Application.StartupPath).Parent.FullName, "");
				}
				text = global::System.String.Concat(global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Desktop), "\\");
				// Overwrite is true, so an existing file of the same name on the desktop is
				// replaced.
				File.Copy(text2, text, true);
				MessageBox.Show(global::System.String.Concat("", text), "");
			}
			catch
			{
				MessageBox.Show(Path.GetDirectoryName(Application.ExecutablePath));
				MessageBox.Show(global::System.String.Concat("", text2), "");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double ParseOrOne(string o)
		{
			double num = 1.0;
			// Any text that does not parse, including null or empty, yields 1.0 rather than 0.
			if (double.TryParse(o, out num))
			{
				return num;
			}
			return 1.0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(
			global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not from the
			// finalizer.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
