/*
 * Shows a modal dialog with three choices: save, discard or cancel. Each choice is a clickable
 * panel holding an icon, a link label and a description, and clicking any part of it sets
 * DialogResult to Yes, No or Cancel. Setting DialogResult closes the modal form, and the static
 * ShowDialog returns that result. Mouse enter and leave events from nested children are passed up
 * to their outer command panel, which turns orange on hover while the other choices return to
 * light blue. The constructor's texts replace the designer defaults only after InitializeComponent
 * has built the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RALLARIO.Winform.Dialogs
{
	public class UnsavedChangesDialog : Form
	{
		/// <summary>
		/// Resting color. It equals the designer's panel BackColor (244, 247, 252), so a panel
		/// reset to it looks unchanged.
		/// </summary>
		static Color coLightBlue = ColorTranslator.FromHtml("#F4F7FC");
		/// <summary>
		/// Hover highlight for the command panel under the mouse.
		/// </summary>
		static Color coLightOrange = ColorTranslator.FromHtml("#FFE8A6");

		public UnsavedChangesDialog(string caption, string message, string saveLink, string discardLink, string cancelLink,
			string saveHelpMessage, string discardHelpMessage, string cancelHelpMessage)
		{
			// Must run first: the labels assigned below are null until it creates them.
			InitializeComponent();

			Text = caption;
			labelMessage.Text = message;
			linkLabelSave.Text = saveLink;
			linkLabelDiscard.Text = discardLink;
			linkLabelCancel.Text = cancelLink;
			labelSaveDescription.Text = saveHelpMessage;
			labelDiscardDescription.Text = discardHelpMessage;
			labelCancelDescription.Text = cancelHelpMessage;
		}

		/// <summary>
		/// Builds the dialog and shows it modally. The result is Yes, No or Cancel; Escape maps to
		/// Cancel through CancelButton.
		/// </summary>
		public static DialogResult ShowDialog(string caption, string message, string saveLink, string discardLink, string cancelLink,
			string saveHelpMessage, string discardHelpMessage, string cancelHelpMessage)
		{
			UnsavedChangesDialog frm = new UnsavedChangesDialog(caption, message, saveLink, discardLink, cancelLink,
				saveHelpMessage, discardHelpMessage, cancelHelpMessage);
			return frm.ShowDialog();
		}

		private void panelCommandMouseEnter(object sender, EventArgs e)
		{
			// Only the three choice panels set TabStop true; the separator panels keep the default
			// false and are skipped.
			foreach (Control control in panelCommands.Controls)
			{
				if (control is Panel && ((Panel)control).TabStop)
				{
					if (control == sender)
						control.BackColor = coLightOrange;
					else
						control.BackColor = coLightBlue;
				}
			}
		}

		private void panelCommandMouseLeave(object sender, EventArgs e)
		{
			// Callers may pass any object, so only a Control is recolored.
			if (sender is Control)
			{
				Control control = (Control)sender;
				control.BackColor = coLightBlue;
			}
		}

		/// <summary>
		/// Link and description labels sit inside the inner panel, which sits inside the outer
		/// command panel, hence two Parent steps.
		/// </summary>
		private void panelCommandInnerControlEnter(object sender, EventArgs e)
		{
			panelCommandMouseEnter(((Control)sender).Parent.Parent, EventArgs.Empty);
		}

		private void panelCommandInnerControlLeave(object sender, EventArgs e)
		{
			panelCommandMouseLeave(((Control)sender).Parent.Parent, EventArgs.Empty);
		}

		/// <summary>
		/// The picture box and the inner panel are direct children of the outer panel, so one
		/// Parent step reaches it.
		/// </summary>
		private void panelCommandPictureControlEnter(object sender, EventArgs e)
		{
			panelCommandMouseEnter(((Control)sender).Parent, EventArgs.Empty);
		}

		private void panelCommandPictureControlLeave(object sender, EventArgs e)
		{
			panelCommandMouseLeave(((Control)sender).Parent, EventArgs.Empty);
		}

		/// <summary>
		/// On a modal form, assigning DialogResult closes it and ends ShowDialog.
		/// </summary>
		private void Save_Click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Yes;
		}

		private void Discard_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.No;
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		/// <summary>
		/// Click is also wired to Save_Click, so a mouse click may set the same result twice, which
		/// is harmless.
		/// </summary>
		private void linkLabelSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Save_Click(this, EventArgs.Empty);
		}

		private void linkLabelDiscard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Discard_Click(this, EventArgs.Empty);
		}

		private void linkLabelCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Cancel_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Gives the save link initial focus, so Enter chooses saving.
		/// </summary>
		private void UnsavedChangesDialog_Shown(object sender, EventArgs e)
		{
			linkLabelSave.Select();
		}

		#region "Visual Controls"

		/// <summary>
		/// Holds designer components and is disposed in Dispose.
		/// </summary>
		private IContainer components = null;

		/// <summary>  
		/// Clean up any resources being used.  
		/// </summary>  
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>  
		/// Required method for Designer support - do not modify  
		/// the contents of this method with the code editor.  
		/// </summary>  
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnsavedChangesDialog));
			this.panelMessage = new System.Windows.Forms.Panel();
			this.labelMessage = new System.Windows.Forms.Label();
			this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
			this.panelCommands = new System.Windows.Forms.Panel();
			this.panelCancel = new System.Windows.Forms.Panel();
			this.panelCancelInner = new System.Windows.Forms.Panel();
			this.labelCancelDescription = new System.Windows.Forms.Label();
			this.linkLabelCancel = new System.Windows.Forms.LinkLabel();
			this.pictureBoxCancel = new System.Windows.Forms.PictureBox();
			this.panelSeparator2 = new System.Windows.Forms.Panel();
			this.panelDiscard = new System.Windows.Forms.Panel();
			this.panelDiscardInner = new System.Windows.Forms.Panel();
			this.labelDiscardDescription = new System.Windows.Forms.Label();
			this.linkLabelDiscard = new System.Windows.Forms.LinkLabel();
			this.pictureBoxDiscard = new System.Windows.Forms.PictureBox();
			this.panelSeparator1 = new System.Windows.Forms.Panel();
			this.panelSave = new System.Windows.Forms.Panel();
			this.panelSaveInner = new System.Windows.Forms.Panel();
			this.labelSaveDescription = new System.Windows.Forms.Label();
			this.linkLabelSave = new System.Windows.Forms.LinkLabel();
			this.pictureBoxSave = new System.Windows.Forms.PictureBox();
			this.panelSeparator3 = new System.Windows.Forms.Panel();
			this.panelMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
			this.panelCommands.SuspendLayout();
			this.panelCancel.SuspendLayout();
			this.panelCancelInner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCancel)).BeginInit();
			this.panelDiscard.SuspendLayout();
			this.panelDiscardInner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiscard)).BeginInit();
			this.panelSave.SuspendLayout();
			this.panelSaveInner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSave)).BeginInit();
			this.SuspendLayout();
			// 
			// panelMessage
			// 
			this.panelMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
			this.panelMessage.Controls.Add(this.labelMessage);
			this.panelMessage.Controls.Add(this.pictureBoxWarning);
			this.panelMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMessage.Location = new System.Drawing.Point(0, 0);
			this.panelMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelMessage.Name = "panelMessage";
			this.panelMessage.Size = new System.Drawing.Size(525, 73);
			this.panelMessage.TabIndex = 0;
			// 
			// labelMessage
			// 
			this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMessage.Location = new System.Drawing.Point(42, 0);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(483, 73);
			this.labelMessage.TabIndex = 0;
			this.labelMessage.Text = "File \"{0}\" contains unsaved changes. What would you like to do?";
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBoxWarning
			// 
			this.pictureBoxWarning.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBoxWarning.Image = global::RALLARIO.Winform.Dialogs.Properties.Resources.warning_32;
			this.pictureBoxWarning.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxWarning.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pictureBoxWarning.Name = "pictureBoxWarning";
			this.pictureBoxWarning.Size = new System.Drawing.Size(42, 73);
			this.pictureBoxWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxWarning.TabIndex = 1;
			this.pictureBoxWarning.TabStop = false;
			// 
			// panelCommands
			// 
			this.panelCommands.AutoSize = true;
			this.panelCommands.Controls.Add(this.panelCancel);
			this.panelCommands.Controls.Add(this.panelSeparator2);
			this.panelCommands.Controls.Add(this.panelDiscard);
			this.panelCommands.Controls.Add(this.panelSeparator1);
			this.panelCommands.Controls.Add(this.panelSave);
			this.panelCommands.Controls.Add(this.panelSeparator3);
			this.panelCommands.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCommands.Location = new System.Drawing.Point(0, 73);
			this.panelCommands.Name = "panelCommands";
			this.panelCommands.Padding = new System.Windows.Forms.Padding(43, 0, 8, 0);
			this.panelCommands.Size = new System.Drawing.Size(525, 198);
			this.panelCommands.TabIndex = 1;
			// 
			// panelCancel
			// 
			this.panelCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
			this.panelCancel.Controls.Add(this.panelCancelInner);
			this.panelCancel.Controls.Add(this.pictureBoxCancel);
			this.panelCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panelCancel.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCancel.Location = new System.Drawing.Point(43, 140);
			this.panelCancel.Name = "panelCancel";
			this.panelCancel.Padding = new System.Windows.Forms.Padding(2);
			this.panelCancel.Size = new System.Drawing.Size(474, 58);
			this.panelCancel.TabIndex = 2;
			this.panelCancel.TabStop = true;
			this.panelCancel.Click += new System.EventHandler(this.Cancel_Click);
			this.panelCancel.MouseEnter += new System.EventHandler(this.panelCommandMouseEnter);
			this.panelCancel.MouseLeave += new System.EventHandler(this.panelCommandMouseLeave);
			// 
			// panelCancelInner
			// 
			this.panelCancelInner.Controls.Add(this.labelCancelDescription);
			this.panelCancelInner.Controls.Add(this.linkLabelCancel);
			this.panelCancelInner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCancelInner.Location = new System.Drawing.Point(38, 2);
			this.panelCancelInner.Name = "panelCancelInner";
			this.panelCancelInner.Padding = new System.Windows.Forms.Padding(4, 1, 4, 4);
			this.panelCancelInner.Size = new System.Drawing.Size(434, 54);
			this.panelCancelInner.TabIndex = 0;
			this.panelCancelInner.Click += new System.EventHandler(this.Cancel_Click);
			this.panelCancelInner.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
			this.panelCancelInner.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
			// 
			// labelCancelDescription
			// 
			this.labelCancelDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelCancelDescription.Location = new System.Drawing.Point(4, 28);
			this.labelCancelDescription.Name = "labelCancelDescription";
			this.labelCancelDescription.Size = new System.Drawing.Size(426, 22);
			this.labelCancelDescription.TabIndex = 1;
			this.labelCancelDescription.Text = "Go back to program";
			this.labelCancelDescription.Click += new System.EventHandler(this.Cancel_Click);
			this.labelCancelDescription.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
			this.labelCancelDescription.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
			// 
			// linkLabelCancel
			// 
			this.linkLabelCancel.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabelCancel.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.linkLabelCancel.LinkColor = System.Drawing.Color.RoyalBlue;
			this.linkLabelCancel.Location = new System.Drawing.Point(4, 1);
			this.linkLabelCancel.Name = "linkLabelCancel";
			this.linkLabelCancel.Size = new System.Drawing.Size(426, 27);
			this.linkLabelCancel.TabIndex = 0;
			this.linkLabelCancel.TabStop = true;
			this.linkLabelCancel.Text = "Cancel";
			this.linkLabelCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCancel_LinkClicked);
			this.linkLabelCancel.Click += new System.EventHandler(this.Cancel_Click);
			this.linkLabelCancel.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
			this.linkLabelCancel.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
			// 
			// pictureBoxCancel
			// 
			this.pictureBoxCancel.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBoxCancel.Image = global::RALLARIO.Winform.Dialogs.Properties.Resources.application_36;
			this.pictureBoxCancel.Location = new System.Drawing.Point(2, 2);
			this.pictureBoxCancel.Name = "pictureBoxCancel";
			this.pictureBoxCancel.Size = new System.Drawing.Size(36, 54);
			this.pictureBoxCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxCancel.TabIndex = 0;
			this.pictureBoxCancel.TabStop = false;
			this.pictureBoxCancel.Click += new System.EventHandler(this.Cancel_Click);
			this.pictureBoxCancel.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
			this.pictureBoxCancel.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
			// 
			// panelSeparator2
			// 
			this.panelSeparator2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSeparator2.Location = new System.Drawing.Point(43, 132);
			this.panelSeparator2.Name = "panelSeparator2";
			this.panelSeparator2.Size = new System.Drawing.Size(474, 8);
			this.panelSeparator2.TabIndex = 18;
			// 
			// panelDiscard
			// 
			this.panelDiscard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
			this.panelDiscard.Controls.Add(this.panelDiscardInner);
			this.panelDiscard.Controls.Add(this.pictureBoxDiscard);
			this.panelDiscard.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panelDiscard.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDiscard.Location = new System.Drawing.Point(43, 74);
			this.panelDiscard.Name = "panelDiscard";
			this.panelDiscard.Padding = new System.Windows.Forms.Padding(2);
			this.panelDiscard.Size = new System.Drawing.Size(474, 58);
			this.panelDiscard.TabIndex = 1;
			this.panelDiscard.TabStop = true;
			this.panelDiscard.Click += new System.EventHandler(this.Discard_Click);
			this.panelDiscard.MouseEnter += new System.EventHandler(this.panelCommandMouseEnter);
			this.panelDiscard.MouseLeave += new System.EventHandler(this.panelCommandMouseLeave);
			// 
			// panelDiscardInner
			// 
			this.panelDiscardInner.Controls.Add(this.labelDiscardDescription);
			this.panelDiscardInner.Controls.Add(this.linkLabelDiscard);
			this.panelDiscardInner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDiscardInner.Location = new System.Drawing.Point(38, 2);
			this.panelDiscardInner.Name = "panelDiscardInner";
			this.panelDiscardInner.Padding = new System.Windows.Forms.Padding(4, 1, 4, 4);
			this.panelDiscardInner.Size = new System.Drawing.Size(434, 54);
			this.panelDiscardInner.TabIndex = 0;
			this.panelDiscardInner.Click += new System.EventHandler(this.Discard_Click);
			this.panelDiscardInner.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
			this.panelDiscardInner.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
			// 
			// labelDiscardDescription
			// 
			this.labelDiscardDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDiscardDescription.Location = new System.Drawing.Point(4, 28);
			this.labelDiscardDescription.Name = "labelDiscardDescription";
			this.labelDiscardDescription.Size = new System.Drawing.Size(426, 22);
			this.labelDiscardDescription.TabIndex = 1;
			this.labelDiscardDescription.Text = "Discard the unsaved changes and then close program";
			this.labelDiscardDescription.Click += new System.EventHandler(this.Discard_Click);
			this.labelDiscardDescription.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
			this.labelDiscardDescription.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
			// 
			// linkLabelDiscard
			// 
			this.linkLabelDiscard.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabelDiscard.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.linkLabelDiscard.LinkColor = System.Drawing.Color.RoyalBlue;
			this.linkLabelDiscard.Location = new System.Drawing.Point(4, 1);
			this.linkLabelDiscard.Name = "linkLabelDiscard";
			this.linkLabelDiscard.Size = new System.Drawing.Size(426, 27);
			this.linkLabelDiscard.TabIndex = 0;
			this.linkLabelDiscard.TabStop = true;
			this.linkLabelDiscard.Text = "Don\'t save";
			this.linkLabelDiscard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDiscard_LinkClicked);
			this.linkLabelDiscard.Click += new System.EventHandler(this.Discard_Click);
			this.linkLabelDiscard.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
			this.linkLabelDiscard.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
			// 
			// pictureBoxDiscard
			// 
			this.pictureBoxDiscard.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBoxDiscard.Image = global::RALLARIO.Winform.Dialogs.Properties.Resources.delete_36;
			this.pictureBoxDiscard.Location = new System.Drawing.Point(2, 2);
			this.pictureBoxDiscard.Name = "pictureBoxDiscard";
			this.pictureBoxDiscard.Size = new System.Drawing.Size(36, 54);
			this.pictureBoxDiscard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxDiscard.TabIndex = 1;
			this.pictureBoxDiscard.TabStop = false;
			this.pictureBoxDiscard.Click += new System.EventHandler(this.Discard_Click);
			this.pictureBoxDiscard.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
			this.pictureBoxDiscard.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
			// 
			// panelSeparator1
			// 
			this.panelSeparator1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSeparator1.Location = new System.Drawing.Point(43, 66);
			this.panelSeparator1.Name = "panelSeparator1";
			this.panelSeparator1.Size = new System.Drawing.Size(474, 8);
			this.panelSeparator1.TabIndex = 17;
			// 
			// panelSave
			// 
			this.panelSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
			this.panelSave.Controls.Add(this.panelSaveInner);
			this.panelSave.Controls.Add(this.pictureBoxSave);
			this.panelSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panelSave.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSave.Location = new System.Drawing.Point(43, 8);
			this.panelSave.Name = "panelSave";
			this.panelSave.Padding = new System.Windows.Forms.Padding(2);
			this.panelSave.Size = new System.Drawing.Size(474, 58);
			this.panelSave.TabIndex = 0;
			this.panelSave.TabStop = true;
			this.panelSave.Click += new System.EventHandler(this.Save_Click);
			this.panelSave.MouseEnter += new System.EventHandler(this.panelCommandMouseEnter);
			this.panelSave.MouseLeave += new System.EventHandler(this.panelCommandMouseLeave);
			// 
			// panelSaveInner
			// 
			this.panelSaveInner.Controls.Add(this.labelSaveDescription);
			this.panelSaveInner.Controls.Add(this.linkLabelSave);
			this.panelSaveInner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSaveInner.Location = new System.Drawing.Point(38, 2);
			this.panelSaveInner.Name = "panelSaveInner";
			this.panelSaveInner.Padding = new System.Windows.Forms.Padding(4, 1, 4, 4);
			this.panelSaveInner.Size = new System.Drawing.Size(434, 54);
			this.panelSaveInner.TabIndex = 0;
			this.panelSaveInner.Click += new System.EventHandler(this.Save_Click);
			this.panelSaveInner.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
			this.panelSaveInner.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
			// 
			// labelSaveDescription
			// 
			this.labelSaveDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSaveDescription.Location = new System.Drawing.Point(4, 28);
			this.labelSaveDescription.Name = "labelSaveDescription";
			this.labelSaveDescription.Size = new System.Drawing.Size(426, 22);
			this.labelSaveDescription.TabIndex = 1;
			this.labelSaveDescription.Text = "Save the unsaved changes and then close program";
			this.labelSaveDescription.Click += new System.EventHandler(this.Save_Click);
			this.labelSaveDescription.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
			this.labelSaveDescription.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
			// 
			// linkLabelSave
			// 
			this.linkLabelSave.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabelSave.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.linkLabelSave.LinkColor = System.Drawing.Color.RoyalBlue;
			this.linkLabelSave.Location = new System.Drawing.Point(4, 1);
			this.linkLabelSave.Name = "linkLabelSave";
			this.linkLabelSave.Size = new System.Drawing.Size(426, 27);
			this.linkLabelSave.TabIndex = 0;
			this.linkLabelSave.TabStop = true;
			this.linkLabelSave.Text = "Save";
			this.linkLabelSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSave_LinkClicked);
			this.linkLabelSave.Click += new System.EventHandler(this.Save_Click);
			this.linkLabelSave.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
			this.linkLabelSave.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
			// 
			// pictureBoxSave
			// 
			this.pictureBoxSave.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBoxSave.Image = global::RALLARIO.Winform.Dialogs.Properties.Resources.file_save_36;
			this.pictureBoxSave.Location = new System.Drawing.Point(2, 2);
			this.pictureBoxSave.Name = "pictureBoxSave";
			this.pictureBoxSave.Size = new System.Drawing.Size(36, 54);
			this.pictureBoxSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxSave.TabIndex = 1;
			this.pictureBoxSave.TabStop = false;
			this.pictureBoxSave.Click += new System.EventHandler(this.Save_Click);
			this.pictureBoxSave.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
			this.pictureBoxSave.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
			// 
			// panelSeparator3
			// 
			this.panelSeparator3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSeparator3.Location = new System.Drawing.Point(43, 0);
			this.panelSeparator3.Name = "panelSeparator3";
			this.panelSeparator3.Size = new System.Drawing.Size(474, 8);
			this.panelSeparator3.TabIndex = 14;
			// 
			// UnsavedChangesDialog
			// 
			this.AcceptButton = this.linkLabelSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
			this.CancelButton = this.linkLabelCancel;
			this.ClientSize = new System.Drawing.Size(525, 247);
			this.Controls.Add(this.panelCommands);
			this.Controls.Add(this.panelMessage);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UnsavedChangesDialog";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Unsaved changes";
			this.Shown += new System.EventHandler(this.UnsavedChangesDialog_Shown);
			this.panelMessage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
			this.panelCommands.ResumeLayout(false);
			this.panelCancel.ResumeLayout(false);
			this.panelCancel.PerformLayout();
			this.panelCancelInner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCancel)).EndInit();
			this.panelDiscard.ResumeLayout(false);
			this.panelDiscard.PerformLayout();
			this.panelDiscardInner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiscard)).EndInit();
			this.panelSave.ResumeLayout(false);
			this.panelSave.PerformLayout();
			this.panelSaveInner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSave)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Each control field is created and laid out in InitializeComponent.
		/// </summary>
		private Panel panelMessage;
		private PictureBox pictureBoxWarning;
		private Label labelMessage;
		private Panel panelCommands;
		private Panel panelCancel;
		private Panel panelCancelInner;
		private Label labelCancelDescription;
		private LinkLabel linkLabelCancel;
		private PictureBox pictureBoxCancel;
		private Panel panelSeparator2;
		private Panel panelDiscard;
		private Panel panelDiscardInner;
		private Label labelDiscardDescription;
		private LinkLabel linkLabelDiscard;
		private PictureBox pictureBoxDiscard;
		private Panel panelSeparator1;
		private Panel panelSave;
		private Panel panelSaveInner;
		private Label labelSaveDescription;
		private LinkLabel linkLabelSave;
		private PictureBox pictureBoxSave;
		private Panel panelSeparator3;

		#endregion


		#endregion
	}
}
