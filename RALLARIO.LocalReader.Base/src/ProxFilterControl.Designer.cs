namespace RALLARIO.LocalReader.Base
{
    partial class ProxFilterControl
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
            this.checkBoxSingleByteNibblesMirroring = new System.Windows.Forms.CheckBox();
            this.checkBoxSingleNibbleBitsMirroring = new System.Windows.Forms.CheckBox();
            this.checkBoxDisableCrosspoint = new System.Windows.Forms.CheckBox();
            this.checkBoxFilterEnabled = new System.Windows.Forms.CheckBox();
            this.numericUpDownFirstDataBit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLastDataBit = new System.Windows.Forms.NumericUpDown();
            this.labelFirstDataBit = new System.Windows.Forms.Label();
            this.labellastDataBit = new System.Windows.Forms.Label();
            this.checkBoxReverseDataBytes = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFirstDataBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLastDataBit)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxSingleByteNibblesMirroring
            // 
            this.checkBoxSingleByteNibblesMirroring.AutoSize = true;
            this.checkBoxSingleByteNibblesMirroring.Enabled = false;
            this.checkBoxSingleByteNibblesMirroring.Location = new System.Drawing.Point(21, 182);
            this.checkBoxSingleByteNibblesMirroring.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxSingleByteNibblesMirroring.Name = "checkBoxSingleByteNibblesMirroring";
            this.checkBoxSingleByteNibblesMirroring.Size = new System.Drawing.Size(458, 21);
            this.checkBoxSingleByteNibblesMirroring.TabIndex = 17;
            this.checkBoxSingleByteNibblesMirroring.Text = "Single byte nibbles mirroring (000000010412D123 -> 0000001040211D32)";
            this.checkBoxSingleByteNibblesMirroring.UseVisualStyleBackColor = true;
            this.checkBoxSingleByteNibblesMirroring.CheckedChanged += new System.EventHandler(this.checkBoxSingleByteNibblesMirroring_CheckedChanged);
            // 
            // checkBoxSingleNibbleBitsMirroring
            // 
            this.checkBoxSingleNibbleBitsMirroring.AutoSize = true;
            this.checkBoxSingleNibbleBitsMirroring.Enabled = false;
            this.checkBoxSingleNibbleBitsMirroring.Location = new System.Drawing.Point(21, 153);
            this.checkBoxSingleNibbleBitsMirroring.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxSingleNibbleBitsMirroring.Name = "checkBoxSingleNibbleBitsMirroring";
            this.checkBoxSingleNibbleBitsMirroring.Size = new System.Drawing.Size(442, 21);
            this.checkBoxSingleNibbleBitsMirroring.TabIndex = 16;
            this.checkBoxSingleNibbleBitsMirroring.Text = "Single nibble bits mirroring (000000010412D123 > 000000080284B84C)";
            this.checkBoxSingleNibbleBitsMirroring.UseVisualStyleBackColor = true;
            this.checkBoxSingleNibbleBitsMirroring.CheckedChanged += new System.EventHandler(this.checkBoxSingleNibbleBitsMirroring_CheckedChanged);
            // 
            // checkBoxDisableCrosspoint
            // 
            this.checkBoxDisableCrosspoint.AutoSize = true;
            this.checkBoxDisableCrosspoint.Enabled = false;
            this.checkBoxDisableCrosspoint.Location = new System.Drawing.Point(21, 95);
            this.checkBoxDisableCrosspoint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxDisableCrosspoint.Name = "checkBoxDisableCrosspoint";
            this.checkBoxDisableCrosspoint.Size = new System.Drawing.Size(260, 21);
            this.checkBoxDisableCrosspoint.TabIndex = 14;
            this.checkBoxDisableCrosspoint.Text = "Crosspoint code interpretation disabled";
            this.checkBoxDisableCrosspoint.UseVisualStyleBackColor = true;
            this.checkBoxDisableCrosspoint.CheckedChanged += new System.EventHandler(this.checkBoxDisableCrosspoint_CheckedChanged);
            // 
            // checkBoxFilterEnabled
            // 
            this.checkBoxFilterEnabled.AutoSize = true;
            this.checkBoxFilterEnabled.Location = new System.Drawing.Point(0, 0);
            this.checkBoxFilterEnabled.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxFilterEnabled.Name = "checkBoxFilterEnabled";
            this.checkBoxFilterEnabled.Size = new System.Drawing.Size(127, 21);
            this.checkBoxFilterEnabled.TabIndex = 9;
            this.checkBoxFilterEnabled.Text = "User data format";
            this.checkBoxFilterEnabled.UseVisualStyleBackColor = true;
            this.checkBoxFilterEnabled.CheckedChanged += new System.EventHandler(this.checkBoxFilterEnabled_CheckedChanged);
            // 
            // numericUpDownFirstDataBit
            // 
            this.numericUpDownFirstDataBit.Enabled = false;
            this.numericUpDownFirstDataBit.Location = new System.Drawing.Point(110, 27);
            this.numericUpDownFirstDataBit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numericUpDownFirstDataBit.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDownFirstDataBit.Name = "numericUpDownFirstDataBit";
            this.numericUpDownFirstDataBit.Size = new System.Drawing.Size(121, 25);
            this.numericUpDownFirstDataBit.TabIndex = 11;
            this.numericUpDownFirstDataBit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFirstDataBit.ValueChanged += new System.EventHandler(this.numericUpDownFirstDataBit_ValueChanged);
            // 
            // numericUpDownLastDataBit
            // 
            this.numericUpDownLastDataBit.Enabled = false;
            this.numericUpDownLastDataBit.Location = new System.Drawing.Point(110, 60);
            this.numericUpDownLastDataBit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numericUpDownLastDataBit.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDownLastDataBit.Name = "numericUpDownLastDataBit";
            this.numericUpDownLastDataBit.Size = new System.Drawing.Size(121, 25);
            this.numericUpDownLastDataBit.TabIndex = 13;
            this.numericUpDownLastDataBit.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpDownLastDataBit.ValueChanged += new System.EventHandler(this.numericUpDownLastDataBit_ValueChanged);
            // 
            // labelFirstDataBit
            // 
            this.labelFirstDataBit.AutoSize = true;
            this.labelFirstDataBit.Enabled = false;
            this.labelFirstDataBit.Location = new System.Drawing.Point(18, 29);
            this.labelFirstDataBit.Name = "labelFirstDataBit";
            this.labelFirstDataBit.Size = new System.Drawing.Size(84, 17);
            this.labelFirstDataBit.TabIndex = 10;
            this.labelFirstDataBit.Text = "First data bit:";
            // 
            // labellastDataBit
            // 
            this.labellastDataBit.AutoSize = true;
            this.labellastDataBit.Enabled = false;
            this.labellastDataBit.Location = new System.Drawing.Point(18, 62);
            this.labellastDataBit.Name = "labellastDataBit";
            this.labellastDataBit.Size = new System.Drawing.Size(83, 17);
            this.labellastDataBit.TabIndex = 12;
            this.labellastDataBit.Text = "Last data bit:";
            // 
            // checkBoxReverseDataBytes
            // 
            this.checkBoxReverseDataBytes.AutoSize = true;
            this.checkBoxReverseDataBytes.Enabled = false;
            this.checkBoxReverseDataBytes.Location = new System.Drawing.Point(21, 124);
            this.checkBoxReverseDataBytes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxReverseDataBytes.Name = "checkBoxReverseDataBytes";
            this.checkBoxReverseDataBytes.Size = new System.Drawing.Size(395, 21);
            this.checkBoxReverseDataBytes.TabIndex = 15;
            this.checkBoxReverseDataBytes.Text = "Reverse data bytes (000000010412D123 > 00000023D1120401)";
            this.checkBoxReverseDataBytes.UseVisualStyleBackColor = true;
            this.checkBoxReverseDataBytes.CheckedChanged += new System.EventHandler(this.checkBoxReverseDataBytes_CheckedChanged);
            // 
            // ProxFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.checkBoxSingleByteNibblesMirroring);
            this.Controls.Add(this.checkBoxSingleNibbleBitsMirroring);
            this.Controls.Add(this.checkBoxDisableCrosspoint);
            this.Controls.Add(this.checkBoxFilterEnabled);
            this.Controls.Add(this.numericUpDownFirstDataBit);
            this.Controls.Add(this.numericUpDownLastDataBit);
            this.Controls.Add(this.labelFirstDataBit);
            this.Controls.Add(this.labellastDataBit);
            this.Controls.Add(this.checkBoxReverseDataBytes);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ProxFilterControl";
            this.Size = new System.Drawing.Size(480, 212);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFirstDataBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLastDataBit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxSingleNibbleBitsMirroring;
        private System.Windows.Forms.CheckBox checkBoxDisableCrosspoint;
        private System.Windows.Forms.CheckBox checkBoxFilterEnabled;
        private System.Windows.Forms.NumericUpDown numericUpDownFirstDataBit;
        private System.Windows.Forms.NumericUpDown numericUpDownLastDataBit;
        private System.Windows.Forms.Label labelFirstDataBit;
        private System.Windows.Forms.Label labellastDataBit;
        private System.Windows.Forms.CheckBox checkBoxReverseDataBytes;
        private System.Windows.Forms.CheckBox checkBoxSingleByteNibblesMirroring;
    }
}
