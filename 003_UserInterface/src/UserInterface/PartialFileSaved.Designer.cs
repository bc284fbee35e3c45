#pragma warning disable 0108
namespace UserInterface
{
	partial class PartialFileSaved
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Splitter HideStretch;
		private System.Windows.Forms.PictureBox CGRThumb;
		private System.Windows.Forms.Button ButtonOk;
		private System.Windows.Forms.RichTextBox BoxCleanInfo;
        private System.Windows.Forms.LinkLabel BoxFilePath;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartialFileSaved));
            this.BoxFilePath = new System.Windows.Forms.LinkLabel();
            this.BoxCleanInfo = new System.Windows.Forms.RichTextBox();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.HideStretch = new System.Windows.Forms.Splitter();
            this.CGRThumb = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.CGRThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // lnkRerun
            // 
            this.BoxFilePath.AutoSize = true;
            this.BoxFilePath.BackColor = System.Drawing.Color.White;
            this.BoxFilePath.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BoxFilePath.Location = new System.Drawing.Point(130, 66);
            this.BoxFilePath.Name = "lnkRerun";
            this.BoxFilePath.Size = new System.Drawing.Size(241, 19);
            this.BoxFilePath.TabIndex = 5;
            this.BoxFilePath.TabStop = true;
            this.BoxFilePath.Text = "C:\\FilesProcessed_YYYYMMDD_TT\\Filename.ext";
            this.BoxFilePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BoxFilePath_LinkClicked);
            // 
            // CleanInfoBox
            // 
            this.BoxCleanInfo.Enabled = false;
            this.BoxCleanInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BoxCleanInfo.Location = new System.Drawing.Point(127, 4);
            this.BoxCleanInfo.Name = "CleanInfoBox";
            this.BoxCleanInfo.Size = new System.Drawing.Size(364, 91);
            this.BoxCleanInfo.TabIndex = 4;
            this.BoxCleanInfo.Text = "New .dxf file was saved to:";
            // 
            // ButtonOk
            // 
            this.ButtonOk.Location = new System.Drawing.Point(414, 97);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(75, 23);
            this.ButtonOk.TabIndex = 3;
            this.ButtonOk.Text = "OK";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // HideStretch
            // 
            this.HideStretch.Location = new System.Drawing.Point(0, 0);
            this.HideStretch.Name = "HideStretch";
            this.HideStretch.Size = new System.Drawing.Size(122, 122);
            this.HideStretch.TabIndex = 0;
            this.HideStretch.TabStop = false;
            // 
            // CGRThumb
            // 
            this.CGRThumb.Image = global::UserInterface.Properties.Resources.CGR_OpenJPEG;
            this.CGRThumb.Location = new System.Drawing.Point(1, 0);
            this.CGRThumb.Name = "CGRThumb";
            this.CGRThumb.Size = new System.Drawing.Size(122, 122);
            this.CGRThumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.CGRThumb.TabIndex = 1;
            this.CGRThumb.TabStop = false;
            // 
            // PartialFileSaved
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 122);
            this.Controls.Add(this.BoxFilePath);
            this.Controls.Add(this.BoxCleanInfo);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.CGRThumb);
            this.Controls.Add(this.HideStretch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PartialFileSaved";
            this.Text = "Processing Completed";
            ((System.ComponentModel.ISupportInitialize)(this.CGRThumb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
#pragma warning restore 0108
