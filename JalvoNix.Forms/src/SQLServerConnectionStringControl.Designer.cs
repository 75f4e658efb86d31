namespace JalvoNix.Forms
{
    partial class SQLServerConnectionStringControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox sqlServerConnectionStringBuilder_checkBox2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label sqlServerConnectionStringBuilder_label5;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label sqlServerConnectionStringBuilder_label6;
        private System.Windows.Forms.Label sqlServerConnectionStringBuilder_label4;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label sqlServerConnectionStringBuilder_label1;
        private System.Windows.Forms.ComboBox comboBox1;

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
            this.sqlServerConnectionStringBuilder_checkBox2 = new System.Windows.Forms.CheckBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.sqlServerConnectionStringBuilder_label5 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.sqlServerConnectionStringBuilder_label6 = new System.Windows.Forms.Label();
            this.sqlServerConnectionStringBuilder_label4 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.sqlServerConnectionStringBuilder_label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // sqlServerConnectionStringBuilder_checkBox2
            // 
            this.sqlServerConnectionStringBuilder_checkBox2.AutoSize = true;
            this.sqlServerConnectionStringBuilder_checkBox2.Enabled = false;
            this.sqlServerConnectionStringBuilder_checkBox2.Location = new System.Drawing.Point(139, 106);
            this.sqlServerConnectionStringBuilder_checkBox2.Name = "sqlServerConnectionStringBuilder_checkBox2";
            this.sqlServerConnectionStringBuilder_checkBox2.Size = new System.Drawing.Size(106, 17);
            this.sqlServerConnectionStringBuilder_checkBox2.TabIndex = 40;
            this.sqlServerConnectionStringBuilder_checkBox2.Text = "Show characters";
            this.sqlServerConnectionStringBuilder_checkBox2.UseVisualStyleBackColor = true;
            this.sqlServerConnectionStringBuilder_checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(139, 80);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(211, 20);
            this.textBox2.TabIndex = 39;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // sqlServerConnectionStringBuilder_label5
            // 
            this.sqlServerConnectionStringBuilder_label5.AutoSize = true;
            this.sqlServerConnectionStringBuilder_label5.Enabled = false;
            this.sqlServerConnectionStringBuilder_label5.Location = new System.Drawing.Point(17, 84);
            this.sqlServerConnectionStringBuilder_label5.Name = "sqlServerConnectionStringBuilder_label5";
            this.sqlServerConnectionStringBuilder_label5.Size = new System.Drawing.Size(56, 13);
            this.sqlServerConnectionStringBuilder_label5.TabIndex = 38;
            this.sqlServerConnectionStringBuilder_label5.Text = "Password:";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(139, 54);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(211, 20);
            this.textBox1.TabIndex = 37;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // sqlServerConnectionStringBuilder_label6
            // 
            this.sqlServerConnectionStringBuilder_label6.AutoSize = true;
            this.sqlServerConnectionStringBuilder_label6.Enabled = false;
            this.sqlServerConnectionStringBuilder_label6.Location = new System.Drawing.Point(17, 58);
            this.sqlServerConnectionStringBuilder_label6.Name = "sqlServerConnectionStringBuilder_label6";
            this.sqlServerConnectionStringBuilder_label6.Size = new System.Drawing.Size(44, 13);
            this.sqlServerConnectionStringBuilder_label6.TabIndex = 36;
            this.sqlServerConnectionStringBuilder_label6.Text = "User Id:";
            // 
            // sqlServerConnectionStringBuilder_label4
            // 
            this.sqlServerConnectionStringBuilder_label4.AutoSize = true;
            this.sqlServerConnectionStringBuilder_label4.Location = new System.Drawing.Point(1, 31);
            this.sqlServerConnectionStringBuilder_label4.Name = "sqlServerConnectionStringBuilder_label4";
            this.sqlServerConnectionStringBuilder_label4.Size = new System.Drawing.Size(78, 13);
            this.sqlServerConnectionStringBuilder_label4.TabIndex = 35;
            this.sqlServerConnectionStringBuilder_label4.Text = "Authentication:";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "Windows",
            "SQL Server"});
            this.comboBox3.Location = new System.Drawing.Point(119, 27);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(231, 21);
            this.comboBox3.TabIndex = 32;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // sqlServerConnectionStringBuilder_label1
            // 
            this.sqlServerConnectionStringBuilder_label1.AutoSize = true;
            this.sqlServerConnectionStringBuilder_label1.Location = new System.Drawing.Point(1, 4);
            this.sqlServerConnectionStringBuilder_label1.Name = "sqlServerConnectionStringBuilder_label1";
            this.sqlServerConnectionStringBuilder_label1.Size = new System.Drawing.Size(41, 13);
            this.sqlServerConnectionStringBuilder_label1.TabIndex = 31;
            this.sqlServerConnectionStringBuilder_label1.Text = "Server:";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(119, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(231, 21);
            this.comboBox1.TabIndex = 30;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox1.TextUpdate += new System.EventHandler(this.comboBox1_TextUpdate);
            this.comboBox1.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // SQLServerConnectionStringControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sqlServerConnectionStringBuilder_checkBox2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.sqlServerConnectionStringBuilder_label5);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.sqlServerConnectionStringBuilder_label6);
            this.Controls.Add(this.sqlServerConnectionStringBuilder_label4);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.sqlServerConnectionStringBuilder_label1);
            this.Controls.Add(this.comboBox1);
            this.Name = "SQLServerConnectionStringControl";
            this.Size = new System.Drawing.Size(353, 123);
            this.Load += new System.EventHandler(this.SQLServerConnectionString_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
