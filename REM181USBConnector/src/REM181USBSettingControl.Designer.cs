namespace REM181USBConnector
{
    partial class REM181USBSettingControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxCOMPort = new System.Windows.Forms.ComboBox();
            this.labelCOMPort = new System.Windows.Forms.Label();
            this.comboBoxCardTypes = new System.Windows.Forms.ComboBox();
            this.labelCardType = new System.Windows.Forms.Label();
            this.proxFilterControl1 = new RALLARIO.LocalReader.Base.ProxFilterControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelBeepSetting = new System.Windows.Forms.Label();
            this.comboBoxBeepSetting = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxCOMPort
            // 
            this.comboBoxCOMPort.FormattingEnabled = true;
            this.comboBoxCOMPort.Location = new System.Drawing.Point(126, 15);
            this.comboBoxCOMPort.Name = "comboBoxCOMPort";
            this.comboBoxCOMPort.Size = new System.Drawing.Size(243, 25);
            this.comboBoxCOMPort.TabIndex = 13;
            this.comboBoxCOMPort.DropDown += new System.EventHandler(this.comboBoxCOMPort_DropDown);
            this.comboBoxCOMPort.TextChanged += new System.EventHandler(this.comboBoxCOMPort_TextChanged);
            // 
            // labelCOMPort
            // 
            this.labelCOMPort.AutoSize = true;
            this.labelCOMPort.Location = new System.Drawing.Point(16, 18);
            this.labelCOMPort.Name = "labelCOMPort";
            this.labelCOMPort.Size = new System.Drawing.Size(69, 17);
            this.labelCOMPort.TabIndex = 12;
            this.labelCOMPort.Text = "COM Port:";
            // 
            // comboBoxCardTypes
            // 
            this.comboBoxCardTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCardTypes.FormattingEnabled = true;
            this.comboBoxCardTypes.Location = new System.Drawing.Point(126, 81);
            this.comboBoxCardTypes.Name = "comboBoxCardTypes";
            this.comboBoxCardTypes.Size = new System.Drawing.Size(243, 25);
            this.comboBoxCardTypes.TabIndex = 17;
            this.comboBoxCardTypes.SelectedIndexChanged += new System.EventHandler(this.comboBoxCardTypes_SelectedIndexChanged);
            // 
            // labelCardType
            // 
            this.labelCardType.AutoSize = true;
            this.labelCardType.Location = new System.Drawing.Point(16, 84);
            this.labelCardType.Name = "labelCardType";
            this.labelCardType.Size = new System.Drawing.Size(68, 17);
            this.labelCardType.TabIndex = 16;
            this.labelCardType.Text = "Card type:";
            // 
            // proxFilterControl1
            // 
            this.proxFilterControl1.BackColor = System.Drawing.Color.Transparent;
            this.proxFilterControl1.Filter = null;
            this.proxFilterControl1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.proxFilterControl1.Location = new System.Drawing.Point(19, 115);
            this.proxFilterControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.proxFilterControl1.Name = "proxFilterControl1";
            this.proxFilterControl1.Size = new System.Drawing.Size(480, 212);
            this.proxFilterControl1.TabIndex = 14;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::REM181USBConnector.Properties.Resources.rem181usb_128x128;
            this.pictureBox1.Location = new System.Drawing.Point(375, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // labelBeepSetting
            // 
            this.labelBeepSetting.AutoSize = true;
            this.labelBeepSetting.Location = new System.Drawing.Point(16, 51);
            this.labelBeepSetting.Name = "labelBeepSetting";
            this.labelBeepSetting.Size = new System.Drawing.Size(83, 17);
            this.labelBeepSetting.TabIndex = 18;
            this.labelBeepSetting.Text = "Beep setting:";
            // 
            // comboBoxBeepSetting
            // 
            this.comboBoxBeepSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBeepSetting.FormattingEnabled = true;
            this.comboBoxBeepSetting.Location = new System.Drawing.Point(126, 48);
            this.comboBoxBeepSetting.Name = "comboBoxBeepSetting";
            this.comboBoxBeepSetting.Size = new System.Drawing.Size(243, 25);
            this.comboBoxBeepSetting.TabIndex = 19;
            this.comboBoxBeepSetting.SelectedValueChanged += new System.EventHandler(this.comboBoxBeepSetting_SelectedValueChanged);
            // 
            // REM181USBSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxBeepSetting);
            this.Controls.Add(this.labelBeepSetting);
            this.Controls.Add(this.comboBoxCardTypes);
            this.Controls.Add(this.labelCardType);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.proxFilterControl1);
            this.Controls.Add(this.comboBoxCOMPort);
            this.Controls.Add(this.labelCOMPort);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "REM181USBSettingControl";
            this.Size = new System.Drawing.Size(505, 337);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private RALLARIO.LocalReader.Base.ProxFilterControl proxFilterControl1;
        private System.Windows.Forms.ComboBox comboBoxCOMPort;
        private System.Windows.Forms.Label labelCOMPort;
        private System.Windows.Forms.ComboBox comboBoxCardTypes;
        private System.Windows.Forms.Label labelCardType;
        private System.Windows.Forms.Label labelBeepSetting;
        private System.Windows.Forms.ComboBox comboBoxBeepSetting;
    }
}
