namespace UserInterface
{
	partial class Eula
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox BoxAgreement;
		private System.Windows.Forms.Button ButtonOk;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.BoxAgreement = new System.Windows.Forms.TextBox();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BoxAgreement
            // 
            this.BoxAgreement.Location = new System.Drawing.Point(12, 12);
            this.BoxAgreement.Multiline = true;
            this.BoxAgreement.Name = "BoxAgreement";
            this.BoxAgreement.ReadOnly = true;
            this.BoxAgreement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BoxAgreement.Size = new System.Drawing.Size(460, 280);
            this.BoxAgreement.TabIndex = 1;
            this.BoxAgreement.Text = global::UserInterface.Properties.Resources.EulaText;
            // 
            // ButtonOk
            // 
            this.ButtonOk.Location = new System.Drawing.Point(397, 300);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(75, 23);
            this.ButtonOk.TabIndex = 0;
            this.ButtonOk.Text = "OK";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // Eula
            // 
            this.AcceptButton = this.ButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 332);
            this.Controls.Add(this.BoxAgreement);
            this.Controls.Add(this.ButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Eula";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License Agreement";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
