namespace JalvoNix.Forms.PresenceControls
{
	partial class CyPresenceControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyPresenceControl));
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.cyLabelNotPresentValue = new System.Windows.Forms.Label();
			this.cyLabelNotPresent = new System.Windows.Forms.Label();
			this.cyLabelPresentValue = new System.Windows.Forms.Label();
			this.cyLabelPresent = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cyLinkLabel1 = new System.Windows.Forms.LinkLabel();
			this.cyLabel2 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeColumns = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
			this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(0, 30);
			this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridView1.Size = new System.Drawing.Size(725, 513);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
			this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
			this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.newToolStripMenuItem,
			this.editToolStripMenuItem,
			this.deleteToolStripMenuItem,
			this.toolStripMenuItem1,
			this.refreshToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(148, 98);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.Image = global::JalvoNix.Forms.Properties.Resources.Menu_16_New;
			this.newToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.newToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Olive;
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.ShortcutKeyDisplayString = "Insert";
			this.newToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.newToolStripMenuItem.Text = "New...";
			this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.Image = global::JalvoNix.Forms.Properties.Resources.Menu_16_Edit;
			this.editToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.editToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Olive;
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.ShortcutKeyDisplayString = "F2";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.editToolStripMenuItem.Text = "Edit...";
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Image = global::JalvoNix.Forms.Properties.Resources.Menu_16_Erase;
			this.deleteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.deleteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Olive;
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.ShortcutKeyDisplayString = "Delete";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(144, 6);
			// 
			// refreshToolStripMenuItem
			// 
			this.refreshToolStripMenuItem.Image = global::JalvoNix.Forms.Properties.Resources.Menu_16_Refresh;
			this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.refreshToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Olive;
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.ShortcutKeyDisplayString = "F5";
			this.refreshToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.refreshToolStripMenuItem.Text = "Refresh";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.Control;
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 543);
			this.panel3.Margin = new System.Windows.Forms.Padding(4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(725, 30);
			this.panel3.TabIndex = 2;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.SteelBlue;
			this.panel4.Controls.Add(this.cyLabelNotPresentValue);
			this.panel4.Controls.Add(this.cyLabelNotPresent);
			this.panel4.Controls.Add(this.cyLabelPresentValue);
			this.panel4.Controls.Add(this.cyLabelPresent);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Margin = new System.Windows.Forms.Padding(4);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(725, 30);
			this.panel4.TabIndex = 0;
			// 
			// cyLabelNotPresentValue
			// 
			this.cyLabelNotPresentValue.BackColor = System.Drawing.Color.Transparent;
			this.cyLabelNotPresentValue.Dock = System.Windows.Forms.DockStyle.Left;
			this.cyLabelNotPresentValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cyLabelNotPresentValue.ForeColor = System.Drawing.Color.White;
			this.cyLabelNotPresentValue.Location = new System.Drawing.Point(401, 0);
			this.cyLabelNotPresentValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.cyLabelNotPresentValue.Name = "cyLabelNotPresentValue";
			this.cyLabelNotPresentValue.Size = new System.Drawing.Size(137, 30);
			this.cyLabelNotPresentValue.TabIndex = 3;
			this.cyLabelNotPresentValue.Text = "label4";
			this.cyLabelNotPresentValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cyLabelNotPresent
			// 
			this.cyLabelNotPresent.BackColor = System.Drawing.Color.Transparent;
			this.cyLabelNotPresent.Dock = System.Windows.Forms.DockStyle.Left;
			this.cyLabelNotPresent.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cyLabelNotPresent.ForeColor = System.Drawing.Color.White;
			this.cyLabelNotPresent.Location = new System.Drawing.Point(269, 0);
			this.cyLabelNotPresent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.cyLabelNotPresent.Name = "cyLabelNotPresent";
			this.cyLabelNotPresent.Size = new System.Drawing.Size(132, 30);
			this.cyLabelNotPresent.TabIndex = 2;
			this.cyLabelNotPresent.Text = "Not Present:";
			this.cyLabelNotPresent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cyLabelPresentValue
			// 
			this.cyLabelPresentValue.BackColor = System.Drawing.Color.Transparent;
			this.cyLabelPresentValue.Dock = System.Windows.Forms.DockStyle.Left;
			this.cyLabelPresentValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cyLabelPresentValue.ForeColor = System.Drawing.Color.White;
			this.cyLabelPresentValue.Location = new System.Drawing.Point(132, 0);
			this.cyLabelPresentValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.cyLabelPresentValue.Name = "cyLabelPresentValue";
			this.cyLabelPresentValue.Size = new System.Drawing.Size(137, 30);
			this.cyLabelPresentValue.TabIndex = 1;
			this.cyLabelPresentValue.Text = "label2";
			this.cyLabelPresentValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cyLabelPresent
			// 
			this.cyLabelPresent.BackColor = System.Drawing.Color.Transparent;
			this.cyLabelPresent.Dock = System.Windows.Forms.DockStyle.Left;
			this.cyLabelPresent.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cyLabelPresent.ForeColor = System.Drawing.Color.White;
			this.cyLabelPresent.Location = new System.Drawing.Point(0, 0);
			this.cyLabelPresent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.cyLabelPresent.Name = "cyLabelPresent";
			this.cyLabelPresent.Size = new System.Drawing.Size(132, 30);
			this.cyLabelPresent.TabIndex = 0;
			this.cyLabelPresent.Text = "Present:";
			this.cyLabelPresent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SteelBlue;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.Controls.Add(this.cyLinkLabel1);
			this.panel1.Controls.Add(this.cyLabel2);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(4);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.panel1.Size = new System.Drawing.Size(725, 30);
			this.panel1.TabIndex = 1;
			// 
			// cyLinkLabel1
			// 
			this.cyLinkLabel1.ActiveLinkColor = System.Drawing.Color.Gold;
			this.cyLinkLabel1.BackColor = System.Drawing.Color.Transparent;
			this.cyLinkLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cyLinkLabel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cyLinkLabel1.LinkColor = System.Drawing.Color.White;
			this.cyLinkLabel1.Location = new System.Drawing.Point(35, 0);
			this.cyLinkLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.cyLinkLabel1.Name = "cyLinkLabel1";
			this.cyLinkLabel1.Size = new System.Drawing.Size(347, 30);
			this.cyLinkLabel1.TabIndex = 3;
			this.cyLinkLabel1.TabStop = true;
			this.cyLinkLabel1.Text = "-";
			this.cyLinkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cyLinkLabel1.VisitedLinkColor = System.Drawing.Color.White;
			this.cyLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// cyLabel2
			// 
			this.cyLabel2.BackColor = System.Drawing.Color.Transparent;
			this.cyLabel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.cyLabel2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cyLabel2.ForeColor = System.Drawing.Color.White;
			this.cyLabel2.Location = new System.Drawing.Point(382, 0);
			this.cyLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.cyLabel2.Name = "cyLabel2";
			this.cyLabel2.Size = new System.Drawing.Size(339, 30);
			this.cyLabel2.TabIndex = 2;
			this.cyLabel2.Text = "-";
			this.cyLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
			this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(4, 0);
			this.panel2.Margin = new System.Windows.Forms.Padding(4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(31, 30);
			this.panel2.TabIndex = 0;
			// 
			// CyPresenceControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(212)))), ((int)(((byte)(223)))));
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "CyPresenceControl";
			this.Size = new System.Drawing.Size(725, 573);
			this.Load += new System.EventHandler(this.CyPresenceControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label cyLabel2;
		private System.Windows.Forms.LinkLabel cyLinkLabel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label cyLabelPresent;
		private System.Windows.Forms.Label cyLabelNotPresentValue;
		private System.Windows.Forms.Label cyLabelNotPresent;
		private System.Windows.Forms.Label cyLabelPresentValue;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
	}
}
