/*
 * Code-behind for the completion dialog: the OK button closes the form, and clicking the path link
 * tries to start a process.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace UserInterface
{
    public partial class PartialFileSaved : Form
    {
        public PartialFileSaved()
        {
            InitializeComponent();
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BoxFilePath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any exception from starting the process is caught and discarded, so a failed launch
            // leaves the dialog open with no message.
            try
            {
                Process.Start("LINK_TARGET_PLACEHOLDER");
            }
            catch
            {
            }
        }
    }
}
