/*
 * Builds a fixed-size dialog that reports the product's license state and lets the user enter a
 * serial to activate it. The constructor first lays out the controls, then reads everything else
 * through the shared VWLicense.License() accessor: the product license check, the status message
 * and activation box, the product name and version, and the days left on a trial. Most shown text
 * is looked up by numeric id through GetResourceString. Link handlers start external targets with
 * Process.Start, and the two side buttons open the EULA and the product settings dialog modally.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VWChecker;

namespace UserInterface
{
    public partial class Help : Form
    {
        private System.ComponentModel.IContainer components;

        private Label label_messages;

        private Button btn_Eula;

        private GroupBox gb_Activation;

        private Label label_remainingDays;

        private TextBox tb_serial;

        private Label lbl_serial;

        private Panel panel4;

        private Label label_productVer;

        private Label label_url;

        private LinkLabel link_BuyOnline;

        private LinkLabel link_VersionManual;

        private LinkLabel link_EmailSupport;

        private Label label1;

        private Panel panel1;

        private Button btn_ExtendLic;

        private Button pb_activate;

        private Label label_product;

        private Label label_ClassicDXF;

        private Label label3;

        public Help(bool switchToBatch = false)
        {
            InitializeComponent();
            // Runs before setUpAppDetails and the property reads below, which all go through the
            // same accessor.
            VWLicense.License().checkProductLicense();
            setUpAppDetails(switchToBatch);
            // The title is the product name after a regex replacement, then a separator resource,
            // then the application name.
            label_product.Text = Regex.Replace(VWLicense.License().ProductName, GetResourceString(188), GetResourceString(194)) + GetResourceString(200) + VWLicense.License().AppliactionName;
            // When the application name equals resource 232, the title shows that string alone,
            // and the check below then hides the extend-license button.
            if (VWLicense.License().AppliactionName == GetResourceString(232))
            {
                label_product.Text = GetResourceString(232);
            }
            label_productVer.Text = VWLicense.License().ProductVersion;
            if (label_product.Text == GetResourceString(232))
            {
                btn_ExtendLic.Visible = false;
            }
            // Only a trial license shows a day count, built by appending No_of_days_left to a
            // prefix string; any other type hides the label.
            if (VWLicense.License().LicenseType == VWLicense.licenseType.Trial)
            {
                label_remainingDays.Text = GetResourceString(260) + VWLicense.License().No_of_days_left;
            }
            else
            {
                label_remainingDays.Hide();
            }
        }

        private void pb_activate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // LINQ Count() on a string counts its characters. Only exactly 11 pass, though the
            // text box accepts up to 36. Any other length warns and returns before ActivateLicense
            // is called.
            if (tb_serial.Text.Count() != 11)
            {
                MessageBox.Show(GetResourceString(580), GetResourceString(632), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // On success the dialog confirms and closes itself. On failure it shows an error and
            // stays open, so the user can retry.
            if (VWLicense.License().ActivateLicense(tb_serial.Text))
            {
                MessageBox.Show(GetResourceString(286), GetResourceString(362), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
            else
            {
                MessageBox.Show(GetResourceString(384), GetResourceString(540), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Chooses the status message and whether activation is offered. Batch always hides
        /// activation when IsLicense is true. Full hides it only when switchToBatch is set. Any
        /// other combination keeps the designer text and shows the activation box.
        /// </summary>
        private void setUpAppDetails(bool switchToBatch = false)
        {
            if (VWLicense.License().IsLicense())
            {
                if (VWLicense.License().LicenseType == VWLicense.licenseType.Trial)
                {
                    label_messages.Text = GetResourceString(670);
                }
                else if (VWLicense.License().LicenseType == VWLicense.licenseType.Full)
                {
                    label_messages.Text = GetResourceString(732);
                    if (switchToBatch)
                    {
                        gb_Activation.Hide();
                    }
                }
                else if (VWLicense.License().LicenseType == VWLicense.licenseType.Batch)
                {
                    label_messages.Text = GetResourceString(786);
                    gb_Activation.Hide();
                }
            }
            else if (VWLicense.License().LicenseType == VWLicense.licenseType.Trial)
            {
                label_messages.Text = GetResourceString(852);
            }
            else if (VWLicense.License().LicenseType == VWLicense.licenseType.Full || VWLicense.License().LicenseType == VWLicense.licenseType.Batch)
            {
                label_messages.Text = GetResourceString(914);
            }
        }

        private void link_VersionManual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any exception from Process.Start is swallowed, as in the other two link handlers, so
            // a failed launch gives no feedback.
            try
            {
                Process.Start(GetResourceString(1004));
            }
            catch
            {
            }
        }

        private void link_BuyOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(GetResourceString(1062));
            }
            catch
            {
            }
        }

        private void gotoSupport(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(GetResourceString(1134));
            }
            catch
            {
            }
        }

        private void LaunchEula(object sender, EventArgs e)
        {
            // The using block disposes the EULA form once its modal dialog returns.
            using (Eula eula = new Eula())
            {
                eula.ShowDialog();
            }
        }

        private void LaunchActivationForm(object sender, EventArgs e)
        {
            new ProductSettingsDialog().ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static string GetResourceString(int id)
        {
            // Casts the lookup result to string. A non-string result throws InvalidCastException.
            return (string)O9w3ofwJow6DcJ5qyV.axdiOHl2lfugK9GGs8.hZ2mneFOm9(id);
        }

        /// <summary>
        /// Creates each control and suspends layout on the containers while properties are set. It
        /// places the serial label, text box and button in gb_Activation and the two title labels
        /// in the dark panels, wires the click handlers, then resumes layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Help));
            pb_activate = new System.Windows.Forms.Button();
            gb_Activation = new System.Windows.Forms.GroupBox();
            lbl_serial = new System.Windows.Forms.Label();
            tb_serial = new System.Windows.Forms.TextBox();
            label_product = new System.Windows.Forms.Label();
            label_messages = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            label_url = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            link_EmailSupport = new System.Windows.Forms.LinkLabel();
            link_BuyOnline = new System.Windows.Forms.LinkLabel();
            link_VersionManual = new System.Windows.Forms.LinkLabel();
            label3 = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            label_ClassicDXF = new System.Windows.Forms.Label();
            btn_Eula = new System.Windows.Forms.Button();
            btn_ExtendLic = new System.Windows.Forms.Button();
            label_productVer = new System.Windows.Forms.Label();
            label_remainingDays = new System.Windows.Forms.Label();
            gb_Activation.SuspendLayout();
            panel1.SuspendLayout();
            panel4.SuspendLayout();
            SuspendLayout();
            pb_activate.Font = new System.Drawing.Font(GetResourceString(1206), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            pb_activate.Location = new System.Drawing.Point(237, 24);
            pb_activate.Name = GetResourceString(1250);
            pb_activate.Size = new System.Drawing.Size(97, 24);
            pb_activate.TabIndex = 0;
            pb_activate.Text = GetResourceString(1282);
            pb_activate.UseVisualStyleBackColor = true;
            pb_activate.Click += new System.EventHandler(pb_activate_Click);
            gb_Activation.Controls.Add(lbl_serial);
            gb_Activation.Controls.Add(tb_serial);
            gb_Activation.Controls.Add(pb_activate);
            gb_Activation.Font = new System.Drawing.Font(GetResourceString(1206), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            gb_Activation.Location = new System.Drawing.Point(147, 146);
            gb_Activation.Name = GetResourceString(1302);
            gb_Activation.Size = new System.Drawing.Size(368, 65);
            gb_Activation.TabIndex = 1;
            gb_Activation.TabStop = false;
            gb_Activation.Text = GetResourceString(1282);
            lbl_serial.AutoSize = true;
            lbl_serial.Font = new System.Drawing.Font(GetResourceString(1206), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl_serial.Location = new System.Drawing.Point(6, 28);
            lbl_serial.Name = GetResourceString(106);
            lbl_serial.Size = new System.Drawing.Size(117, 16);
            lbl_serial.TabIndex = 2;
            lbl_serial.Text = GetResourceString(1324);
            tb_serial.Location = new System.Drawing.Point(126, 25);
            tb_serial.MaxLength = 36;
            tb_serial.Name = GetResourceString(1358);
            tb_serial.Size = new System.Drawing.Size(102, 21);
            tb_serial.TabIndex = 1;
            label_product.BackColor = System.Drawing.Color.Transparent;
            label_product.Font = new System.Drawing.Font(GetResourceString(1206), 15f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label_product.ForeColor = System.Drawing.Color.Snow;
            label_product.Location = new System.Drawing.Point(6, 9);
            label_product.Name = GetResourceString(1390);
            label_product.Size = new System.Drawing.Size(476, 25);
            label_product.TabIndex = 3;
            label_product.Text = GetResourceString(1424);
            label_product.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label_messages.AutoSize = true;
            label_messages.Font = new System.Drawing.Font(GetResourceString(1206), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label_messages.ForeColor = System.Drawing.Color.Brown;
            label_messages.Location = new System.Drawing.Point(153, 46);
            label_messages.Name = GetResourceString(1502);
            label_messages.Size = new System.Drawing.Size(206, 16);
            label_messages.TabIndex = 4;
            label_messages.Text = GetResourceString(1536);
            panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            panel1.Controls.Add(label_product);
            panel1.Location = new System.Drawing.Point(-4, 0);
            panel1.Name = GetResourceString(1600);
            panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            panel1.Size = new System.Drawing.Size(485, 43);
            panel1.TabIndex = 5;
            label_url.AutoSize = true;
            label_url.BackColor = System.Drawing.Color.Transparent;
            label_url.Font = new System.Drawing.Font(GetResourceString(1206), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_url.ForeColor = System.Drawing.Color.MediumBlue;
            label_url.Location = new System.Drawing.Point(1, 74);
            label_url.Name = GetResourceString(1616);
            label_url.Size = new System.Drawing.Size(70, 16);
            label_url.TabIndex = 4;
            label_url.Text = GetResourceString(1632);
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font(GetResourceString(1206), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.MediumBlue;
            label1.Location = new System.Drawing.Point(1, 97);
            label1.Name = GetResourceString(1660);
            label1.Size = new System.Drawing.Size(71, 16);
            label1.TabIndex = 6;
            label1.Text = GetResourceString(1676);
            link_EmailSupport.AutoSize = true;
            link_EmailSupport.Font = new System.Drawing.Font(GetResourceString(1206), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            link_EmailSupport.Location = new System.Drawing.Point(70, 74);
            link_EmailSupport.Name = GetResourceString(1700);
            link_EmailSupport.Size = new System.Drawing.Size(193, 16);
            link_EmailSupport.TabIndex = 7;
            link_EmailSupport.TabStop = true;
            link_EmailSupport.Text = GetResourceString(1724);
            link_EmailSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(gotoSupport);
            link_BuyOnline.AutoSize = true;
            link_BuyOnline.Font = new System.Drawing.Font(GetResourceString(1206), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            link_BuyOnline.Location = new System.Drawing.Point(70, 97);
            link_BuyOnline.Name = GetResourceString(1782);
            link_BuyOnline.Size = new System.Drawing.Size(191, 16);
            link_BuyOnline.TabIndex = 8;
            link_BuyOnline.TabStop = true;
            link_BuyOnline.Text = GetResourceString(1806);
            link_BuyOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(link_BuyOnline_LinkClicked);
            link_VersionManual.AutoSize = true;
            link_VersionManual.Font = new System.Drawing.Font(GetResourceString(1206), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            link_VersionManual.Location = new System.Drawing.Point(70, 124);
            link_VersionManual.Name = GetResourceString(1864);
            link_VersionManual.Size = new System.Drawing.Size(134, 16);
            link_VersionManual.TabIndex = 10;
            link_VersionManual.TabStop = true;
            link_VersionManual.Text = GetResourceString(1888);
            link_VersionManual.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(link_VersionManual_LinkClicked);
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font(GetResourceString(1206), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.ForeColor = System.Drawing.Color.MediumBlue;
            label3.Location = new System.Drawing.Point(3, 124);
            label3.Name = GetResourceString(1930);
            label3.Size = new System.Drawing.Size(67, 16);
            label3.TabIndex = 9;
            label3.Text = GetResourceString(1946);
            panel4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            panel4.Controls.Add(label_ClassicDXF);
            panel4.Location = new System.Drawing.Point(-4, 217);
            panel4.Name = GetResourceString(1970);
            panel4.Size = new System.Drawing.Size(485, 40);
            panel4.TabIndex = 11;
            label_ClassicDXF.AutoSize = true;
            label_ClassicDXF.BackColor = System.Drawing.Color.Transparent;
            label_ClassicDXF.Font = new System.Drawing.Font(GetResourceString(1206), 15f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label_ClassicDXF.ForeColor = System.Drawing.Color.Snow;
            label_ClassicDXF.Location = new System.Drawing.Point(101, 9);
            label_ClassicDXF.Name = GetResourceString(1986);
            label_ClassicDXF.Size = new System.Drawing.Size(310, 25);
            label_ClassicDXF.TabIndex = 4;
            label_ClassicDXF.Text = GetResourceString(2002);
            btn_Eula.BackColor = System.Drawing.SystemColors.ActiveCaption;
            btn_Eula.Font = new System.Drawing.Font(GetResourceString(0), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btn_Eula.Location = new System.Drawing.Point(7, 153);
            btn_Eula.Name = GetResourceString(80);
            btn_Eula.Size = new System.Drawing.Size(133, 29);
            btn_Eula.TabIndex = 12;
            btn_Eula.Text = GetResourceString(122);
            btn_Eula.UseVisualStyleBackColor = false;
            btn_Eula.Click += new System.EventHandler(LaunchEula);
            btn_ExtendLic.BackColor = System.Drawing.SystemColors.ActiveCaption;
            btn_ExtendLic.Font = new System.Drawing.Font(GetResourceString(0), 12f, System.Drawing.FontStyle.Bold);
            btn_ExtendLic.Location = new System.Drawing.Point(7, 183);
            btn_ExtendLic.Name = GetResourceString(2060);
            btn_ExtendLic.Size = new System.Drawing.Size(133, 28);
            btn_ExtendLic.TabIndex = 13;
            btn_ExtendLic.Text = GetResourceString(2092);
            btn_ExtendLic.UseVisualStyleBackColor = false;
            btn_ExtendLic.Click += new System.EventHandler(LaunchActivationForm);
            label_productVer.AutoSize = true;
            label_productVer.Font = new System.Drawing.Font(GetResourceString(1206), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label_productVer.Location = new System.Drawing.Point(0, 46);
            label_productVer.Name = GetResourceString(2112);
            label_productVer.Size = new System.Drawing.Size(83, 15);
            label_productVer.TabIndex = 14;
            label_productVer.Text = GetResourceString(2140);
            label_remainingDays.AutoSize = true;
            label_remainingDays.Font = new System.Drawing.Font(GetResourceString(1206), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label_remainingDays.Location = new System.Drawing.Point(391, 47);
            label_remainingDays.Name = GetResourceString(2168);
            label_remainingDays.Size = new System.Drawing.Size(90, 15);
            label_remainingDays.TabIndex = 15;
            label_remainingDays.Text = GetResourceString(2208);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(483, 260);
            Controls.Add(label_remainingDays);
            Controls.Add(label_productVer);
            Controls.Add(btn_ExtendLic);
            Controls.Add(btn_Eula);
            Controls.Add(panel4);
            Controls.Add(link_VersionManual);
            Controls.Add(label3);
            Controls.Add(link_BuyOnline);
            Controls.Add(link_EmailSupport);
            Controls.Add(label1);
            Controls.Add(label_url);
            Controls.Add(panel1);
            Controls.Add(label_messages);
            Controls.Add(gb_Activation);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)componentResourceManager.GetObject(GetResourceString(152));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = GetResourceString(2238);
            Text = GetResourceString(2238);
            gb_Activation.ResumeLayout(false);
            gb_Activation.PerformLayout();
            panel1.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
