namespace ASCOM.SeeingMonitor.ObservingConditions
{
    partial class SetupDialogForm
    {
        private System.Windows.Forms.Label labelSeeingFilePath;
        private System.Windows.Forms.TextBox textBoxSeeingFilePath;
        private System.Windows.Forms.Button buttonBrowseSeeing;
        private System.Windows.Forms.CheckBox checkBoxTrace;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.Label labelFormatInfo;

        private void InitializeComponent()
        {
            this.labelSeeingFilePath = new System.Windows.Forms.Label();
            this.textBoxSeeingFilePath = new System.Windows.Forms.TextBox();
            this.buttonBrowseSeeing = new System.Windows.Forms.Button();
            this.checkBoxTrace = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelInfo = new System.Windows.Forms.Label();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.labelFormatInfo = new System.Windows.Forms.Label();
            this.groupBoxSettings.SuspendLayout();
            this.SuspendLayout();
            //
            // labelSeeingFilePath
            //
            this.labelSeeingFilePath.AutoSize = true;
            this.labelSeeingFilePath.Location = new System.Drawing.Point(15, 25);
            this.labelSeeingFilePath.Name = "labelSeeingFilePath";
            this.labelSeeingFilePath.Size = new System.Drawing.Size(200, 13);
            this.labelSeeingFilePath.TabIndex = 0;
            this.labelSeeingFilePath.Text = "Seeing File or Directory (Star FWHM):";
            //
            // textBoxSeeingFilePath
            //
            this.textBoxSeeingFilePath.Location = new System.Drawing.Point(18, 45);
            this.textBoxSeeingFilePath.Name = "textBoxSeeingFilePath";
            this.textBoxSeeingFilePath.Size = new System.Drawing.Size(380, 20);
            this.textBoxSeeingFilePath.TabIndex = 1;
            //
            // buttonBrowseSeeing
            //
            this.buttonBrowseSeeing.Location = new System.Drawing.Point(404, 43);
            this.buttonBrowseSeeing.Name = "buttonBrowseSeeing";
            this.buttonBrowseSeeing.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseSeeing.TabIndex = 2;
            this.buttonBrowseSeeing.Text = "Browse...";
            this.buttonBrowseSeeing.UseVisualStyleBackColor = true;
            this.buttonBrowseSeeing.Click += new System.EventHandler(this.buttonBrowseSeeing_Click);
            //
            // checkBoxTrace
            //
            this.checkBoxTrace.AutoSize = true;
            this.checkBoxTrace.Location = new System.Drawing.Point(18, 142);
            this.checkBoxTrace.Name = "checkBoxTrace";
            this.checkBoxTrace.Size = new System.Drawing.Size(141, 17);
            this.checkBoxTrace.TabIndex = 3;
            this.checkBoxTrace.Text = "Enable Trace Logging";
            this.checkBoxTrace.UseVisualStyleBackColor = true;
            //
            // buttonOK
            //
            this.buttonOK.Location = new System.Drawing.Point(323, 210);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(404, 210);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            // labelInfo
            //
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelInfo.Location = new System.Drawing.Point(12, 15);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(350, 13);
            this.labelInfo.TabIndex = 6;
            this.labelInfo.Text = "SeeingMonitor Seeing Reader ObservingConditions Driver Setup";
            //
            // groupBoxSettings
            //
            this.groupBoxSettings.Controls.Add(this.labelFormatInfo);
            this.groupBoxSettings.Controls.Add(this.labelSeeingFilePath);
            this.groupBoxSettings.Controls.Add(this.textBoxSeeingFilePath);
            this.groupBoxSettings.Controls.Add(this.buttonBrowseSeeing);
            this.groupBoxSettings.Controls.Add(this.checkBoxTrace);
            this.groupBoxSettings.Location = new System.Drawing.Point(12, 35);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(490, 165);
            this.groupBoxSettings.TabIndex = 7;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Settings";
            //
            // labelFormatInfo
            //
            this.labelFormatInfo.AutoSize = false;
            this.labelFormatInfo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelFormatInfo.Location = new System.Drawing.Point(18, 75);
            this.labelFormatInfo.Name = "labelFormatInfo";
            this.labelFormatInfo.Size = new System.Drawing.Size(460, 65);
            this.labelFormatInfo.TabIndex = 4;
            this.labelFormatInfo.Text = "You can specify a FILE PATH or a DIRECTORY PATH:\r\n  • File: C:\\SeeingMonitor\\SeeingLog_072126.txt\r\n  • Directory: C:\\SeeingMonitor\\  (uses latest SeeingLog_*.txt)\r\n\r\nThe driver finds the most recently modified matching file in the directory.";
            //
            // SetupDialogForm
            //
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(514, 245);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupDialogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SeeingMonitor Seeing Reader Setup";
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
