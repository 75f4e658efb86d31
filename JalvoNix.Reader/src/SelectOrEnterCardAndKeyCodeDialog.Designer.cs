namespace JalvoNix.Reader {
  partial class SelectOrEnterCardAndKeyCodeDialog {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectOrEnterCardAndKeyCodeDialog));
      this.panelButtons = new System.Windows.Forms.Panel();
      this.panel3 = new System.Windows.Forms.Panel();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.numericUpDownKeyCode = new System.Windows.Forms.NumericUpDown();
      this.labelKeyCode = new System.Windows.Forms.Label();
      this.textBoxCardID = new System.Windows.Forms.TextBox();
      this.labelCardID = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.listViewUsers = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.labelEnterFromUserList = new System.Windows.Forms.Label();
      this.panelButtons.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyCode)).BeginInit();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.panel3);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(9, 281);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(521, 42);
      this.panelButtons.TabIndex = 0;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.buttonHelp);
      this.panel3.Controls.Add(this.buttonCancel);
      this.panel3.Controls.Add(this.buttonOK);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel3.Location = new System.Drawing.Point(240, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(281, 42);
      this.panel3.TabIndex = 0;
      // 
      // buttonHelp
      // 
      this.buttonHelp.Location = new System.Drawing.Point(188, 6);
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Size = new System.Drawing.Size(93, 34);
      this.buttonHelp.TabIndex = 2;
      this.buttonHelp.Text = "Help";
      this.buttonHelp.UseVisualStyleBackColor = true;
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(94, 6);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(93, 34);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Location = new System.Drawing.Point(-1, 6);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(93, 34);
      this.buttonOK.TabIndex = 0;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      this.buttonOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonOK_KeyDown);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.numericUpDownKeyCode);
      this.panel1.Controls.Add(this.labelKeyCode);
      this.panel1.Controls.Add(this.textBoxCardID);
      this.panel1.Controls.Add(this.labelCardID);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(9, 9);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(521, 46);
      this.panel1.TabIndex = 1;
      // 
      // numericUpDownKeyCode
      // 
      this.numericUpDownKeyCode.Location = new System.Drawing.Point(367, 14);
      this.numericUpDownKeyCode.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.numericUpDownKeyCode.Name = "numericUpDownKeyCode";
      this.numericUpDownKeyCode.Size = new System.Drawing.Size(52, 24);
      this.numericUpDownKeyCode.TabIndex = 3;
      // 
      // labelKeyCode
      // 
      this.labelKeyCode.AutoSize = true;
      this.labelKeyCode.Location = new System.Drawing.Point(280, 16);
      this.labelKeyCode.Name = "labelKeyCode";
      this.labelKeyCode.Size = new System.Drawing.Size(65, 17);
      this.labelKeyCode.TabIndex = 2;
      this.labelKeyCode.Text = "Key code:";
      // 
      // textBoxCardID
      // 
      this.textBoxCardID.Location = new System.Drawing.Point(106, 13);
      this.textBoxCardID.Name = "textBoxCardID";
      this.textBoxCardID.Size = new System.Drawing.Size(156, 24);
      this.textBoxCardID.TabIndex = 1;
      this.textBoxCardID.TextChanged += new System.EventHandler(this.textBoxCardID_TextChanged);
      // 
      // labelCardID
      // 
      this.labelCardID.AutoSize = true;
      this.labelCardID.Location = new System.Drawing.Point(0, 16);
      this.labelCardID.Name = "labelCardID";
      this.labelCardID.Size = new System.Drawing.Size(55, 17);
      this.labelCardID.TabIndex = 0;
      this.labelCardID.Text = "Card ID:";
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.listViewUsers);
      this.panel2.Controls.Add(this.labelEnterFromUserList);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(9, 55);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(521, 226);
      this.panel2.TabIndex = 2;
      // 
      // listViewUsers
      // 
      this.listViewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader1,
        this.columnHeader2,
        this.columnHeader3,
        this.columnHeader4,
        this.columnHeader5});
      this.listViewUsers.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listViewUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.listViewUsers.FullRowSelect = true;
      this.listViewUsers.HideSelection = false;
      this.listViewUsers.Location = new System.Drawing.Point(0, 27);
      this.listViewUsers.MultiSelect = false;
      this.listViewUsers.Name = "listViewUsers";
      this.listViewUsers.Size = new System.Drawing.Size(521, 199);
      this.listViewUsers.SmallImageList = this.imageList1;
      this.listViewUsers.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.listViewUsers.TabIndex = 1;
      this.listViewUsers.UseCompatibleStateImageBehavior = false;
      this.listViewUsers.View = System.Windows.Forms.View.Details;
      this.listViewUsers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewUsers_ColumnClick);
      this.listViewUsers.SelectedIndexChanged += new System.EventHandler(this.listViewUsers_SelectedIndexChanged);
      this.listViewUsers.DoubleClick += new System.EventHandler(this.listViewUsers_DoubleClick);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "User";
      this.columnHeader1.Width = 88;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Access";
      this.columnHeader2.Width = 92;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Card ID";
      this.columnHeader3.Width = 82;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Card Description";
      this.columnHeader4.Width = 120;
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "Expiration date";
      this.columnHeader5.Width = 136;
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
      this.imageList1.Images.SetKeyName(0, "User_AccessAllowed.png");
      this.imageList1.Images.SetKeyName(1, "User_AccessScheduled.png");
      this.imageList1.Images.SetKeyName(2, "User_AccessDenied.png");
      this.imageList1.Images.SetKeyName(3, "User_Blocked.png");
      this.imageList1.Images.SetKeyName(4, "User_IDNotAssigned.png");
      this.imageList1.Images.SetKeyName(5, "User_AccessAllowed_Expired.png");
      this.imageList1.Images.SetKeyName(6, "User_AccessScheduled_Expired.png");
      this.imageList1.Images.SetKeyName(7, "User_AccessDenied_Expired.png");
      this.imageList1.Images.SetKeyName(8, "User_Blocked.png");
      this.imageList1.Images.SetKeyName(9, "User_IDNotAssigned.png");
      this.imageList1.Images.SetKeyName(10, "User_AccessAllowed_Alarm.png");
      this.imageList1.Images.SetKeyName(11, "User_AccessScheduled_Alarm.png");
      this.imageList1.Images.SetKeyName(12, "User_AccessDenied_Alarm.png");
      this.imageList1.Images.SetKeyName(13, "User_Blocked_Alarm.png");
      this.imageList1.Images.SetKeyName(14, "User_IDNotAssigned_Alarm.png");
      this.imageList1.Images.SetKeyName(15, "User_AccessAllowed_Alarm_Expired.png");
      this.imageList1.Images.SetKeyName(16, "User_AccessScheduled_Alarm_Expired.png");
      this.imageList1.Images.SetKeyName(17, "User_AccessDenied_Alarm_Expired.png");
      this.imageList1.Images.SetKeyName(18, "User_Blocked_Alarm.png");
      this.imageList1.Images.SetKeyName(19, "User_IDNotAssigned_Alarm.png");
      // 
      // labelEnterFromUserList
      // 
      this.labelEnterFromUserList.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelEnterFromUserList.Location = new System.Drawing.Point(0, 0);
      this.labelEnterFromUserList.Name = "labelEnterFromUserList";
      this.labelEnterFromUserList.Size = new System.Drawing.Size(521, 27);
      this.labelEnterFromUserList.TabIndex = 2;
      this.labelEnterFromUserList.Text = "Select card ID from user list:";
      this.labelEnterFromUserList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // SelectOrEnterCardAndKeyCodeDialog
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(539, 332);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panelButtons);
      this.Font = new System.Drawing.Font("Segoe UI", 9.25F);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "SelectOrEnterCardAndKeyCodeDialog";
      this.Padding = new System.Windows.Forms.Padding(9);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Enter card ID and key code";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectOrEnterCardAndKeyCodeDialog_FormClosing);
      this.Load += new System.EventHandler(this.SelectOrEnterCardAndKeyCodeDialog_Load);
      this.Shown += new System.EventHandler(this.SelectOrEnterCardAndKeyCodeDialog_Shown);
      this.StyleChanged += new System.EventHandler(this.SelectOrEnterCardAndKeyCodeDialog_StyleChanged);
      this.panelButtons.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyCode)).EndInit();
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Panel panelButtons;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label labelKeyCode;
    private System.Windows.Forms.TextBox textBoxCardID;
    private System.Windows.Forms.Label labelCardID;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.NumericUpDown numericUpDownKeyCode;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Button buttonHelp;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.ListView listViewUsers;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.Label labelEnterFromUserList;
    private System.Windows.Forms.ImageList imageList1;
  }
}
