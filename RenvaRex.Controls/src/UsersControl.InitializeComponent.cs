/*
 * Builds the user grid, side command panels and menus, routing each click and grid event to this
 * class's handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenvaRex.Classes;

namespace RenvaRex.Controls
{
    public partial class UsersControl : UserControl, IHiTControl, RALLARIO.Winform.Translations.ITranslatable
    {
        /// <summary>
        /// Layout stays suspended until every child is added, so docking is worked out in a single
        /// pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsersControl));
            this.contextMenuStripUsersAndPermissions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterPlateNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterMobilePhoneNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.grantedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deniedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSchedulesPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyPermissionsToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pastePermissionsFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.importDataFromCSVFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportFootprintToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.deletedUsersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.loadDataFromSystemToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.columnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.openDoorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activate2ndOutputFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelUsersCommands = new System.Windows.Forms.Panel();
            this.tableLayoutPanelPatterns = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDownCollectingIDsIndex = new System.Windows.Forms.NumericUpDown();
            this.textBoxCollectingIDsLabelPattern = new System.Windows.Forms.TextBox();
            this.labelCollectingIDsLastNamePattern = new System.Windows.Forms.Label();
            this.labelCollectingIDsLabelPattern = new System.Windows.Forms.Label();
            this.buttonCollectingIDsSetDefaultLastNamePattaern = new System.Windows.Forms.Button();
            this.buttonCollectingIDsSetDefaultLabelPattaern = new System.Windows.Forms.Button();
            this.textBoxCollectingIDsLastNamePattern = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelCollectingIDsLastNameExample = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelCollectingIDsLabelExample = new System.Windows.Forms.Label();
            this.labelCollectingIDsPatterns = new System.Windows.Forms.Label();
            this.labelCollectingIDsStartIndex = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.textBoxHIDDeviceInput = new System.Windows.Forms.TextBox();
            this.panelSeparator3 = new System.Windows.Forms.Panel();
            this.panelCollectingIDs = new System.Windows.Forms.Panel();
            this.panelCollectingIDsInner = new System.Windows.Forms.Panel();
            this.labelCollectingIDs = new System.Windows.Forms.Label();
            this.linkLabelCollectingIDs = new System.Windows.Forms.LinkLabel();
            this.pictureBoxCollectingIDs = new System.Windows.Forms.PictureBox();
            this.panelSeparator4 = new System.Windows.Forms.Panel();
            this.panelUserTools = new System.Windows.Forms.Panel();
            this.panelUserToolsInner = new System.Windows.Forms.Panel();
            this.labelUserToolsDescription = new System.Windows.Forms.Label();
            this.linkLabelUserTools = new System.Windows.Forms.LinkLabel();
            this.pictureBoxUserTools = new System.Windows.Forms.PictureBox();
            this.panelSeparator2 = new System.Windows.Forms.Panel();
            this.panelUserDelete = new System.Windows.Forms.Panel();
            this.panelUserDeleteInner = new System.Windows.Forms.Panel();
            this.labelUserDeleteDescription = new System.Windows.Forms.Label();
            this.linkLabelUserDelete = new System.Windows.Forms.LinkLabel();
            this.pictureBoxUserDelete = new System.Windows.Forms.PictureBox();
            this.panelSeparator1 = new System.Windows.Forms.Panel();
            this.panelUserNew = new System.Windows.Forms.Panel();
            this.panelUserNewInner = new System.Windows.Forms.Panel();
            this.labelUserNewDescription = new System.Windows.Forms.Label();
            this.linkLabelUserNew = new System.Windows.Forms.LinkLabel();
            this.pictureBoxUserNew = new System.Windows.Forms.PictureBox();
            this.panelHardwareTreeHeader = new System.Windows.Forms.Panel();
            this.labelUsersAndPermissions = new System.Windows.Forms.Label();
            this.labelUsersAndPermissionsHeader = new System.Windows.Forms.Label();
            this.panelWarnings = new System.Windows.Forms.Panel();
            this.labelWarnings = new System.Windows.Forms.Label();
            this.panelWarningPictureContainer = new System.Windows.Forms.Panel();
            this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this.timerRefreshDescription = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripTools = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyPermissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pastePermissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.findToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.enterPlateNumberToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.enterMobilePhoneNumberToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.importDataFromCSVFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportFootprintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.deletedUsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.loadDataFromSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewUsers = new System.Windows.Forms.DataGridView();
            this.panelFind = new System.Windows.Forms.Panel();
            this.labelFindInfo = new System.Windows.Forms.Label();
            this.panelFindTExtBoxContainer = new System.Windows.Forms.Panel();
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.buttonNextFindResult = new System.Windows.Forms.Button();
            this.buttonFindPrevResult = new System.Windows.Forms.Button();
            this.buttonCloseFindPanel = new System.Windows.Forms.Button();
            this.panelSplitter = new System.Windows.Forms.Panel();
            this.hiTApplicationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.timerTextBoxHIDDeviceTimeout = new System.Windows.Forms.Timer(this.components);
            this.ColumnAccessAllowed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnPermissionExpiration = new RenvaRex.Controls.DataGridViewPermissionExpirationColumn();
            this.ColumnFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCardLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPin = new RenvaRex.Controls.DataGridViewPinColumn();
            this.ColumnNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewPermissionExpirationColumn1 = new RenvaRex.Controls.DataGridViewPermissionExpirationColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewPinColumn1 = new RenvaRex.Controls.DataGridViewPinColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripUsersAndPermissions.SuspendLayout();
            this.panelUsersCommands.SuspendLayout();
            this.tableLayoutPanelPatterns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCollectingIDsIndex)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelCollectingIDs.SuspendLayout();
            this.panelCollectingIDsInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCollectingIDs)).BeginInit();
            this.panelUserTools.SuspendLayout();
            this.panelUserToolsInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserTools)).BeginInit();
            this.panelUserDelete.SuspendLayout();
            this.panelUserDeleteInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserDelete)).BeginInit();
            this.panelUserNew.SuspendLayout();
            this.panelUserNewInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserNew)).BeginInit();
            this.panelHardwareTreeHeader.SuspendLayout();
            this.panelWarnings.SuspendLayout();
            this.panelWarningPictureContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
            this.contextMenuStripTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).BeginInit();
            this.panelFind.SuspendLayout();
            this.panelFindTExtBoxContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hiTApplicationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripUsersAndPermissions
            // 
            this.contextMenuStripUsersAndPermissions.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.contextMenuStripUsersAndPermissions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem2,
            this.findToolStripMenuItem,
            this.enterPlateNumberToolStripMenuItem,
            this.enterMobilePhoneNumberToolStripMenuItem,
            this.toolStripMenuItem11,
            this.grantedToolStripMenuItem,
            this.deniedToolStripMenuItem,
            this.selectScheduleToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolsToolStripMenuItem,
            this.toolStripMenuItem6,
            this.columnsToolStripMenuItem,
            this.toolStripMenuItem5,
            this.openDoorToolStripMenuItem,
            this.activate2ndOutputFunctionToolStripMenuItem});
            this.contextMenuStripUsersAndPermissions.Name = "contextMenuStripUsersAndPermissions";
            this.contextMenuStripUsersAndPermissions.Size = new System.Drawing.Size(250, 298);
            this.contextMenuStripUsersAndPermissions.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripUsersAndPermissions_Opening);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = global::RenvaRex.Controls.Properties.Resources.user_new_16;
            this.newToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeyDisplayString = "Insert";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.UserAddClick);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeyDisplayString = "Delete";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.UserDeleteClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(246, 6);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Image = Properties.Resources.magnifier_16;
            this.findToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.findToolStripMenuItem.Text = "Find";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // enterPlateNumberToolStripMenuItem
            // 
            this.enterPlateNumberToolStripMenuItem.Image = RenvaRex.Controls.Properties.Resources.car_16;
            this.enterPlateNumberToolStripMenuItem.Name = "enterPlateNumberToolStripMenuItem";
            this.enterPlateNumberToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.enterPlateNumberToolStripMenuItem.Text = "Enter plate number...";
            this.enterPlateNumberToolStripMenuItem.Click += new System.EventHandler(this.enterPlateNumberToolStripMenuItem_Click);
            // 
            // enterMobilePhoneNumberToolStripMenuItem
            // 
            this.enterMobilePhoneNumberToolStripMenuItem.Image = Properties.Resources.phone_16;
            this.enterMobilePhoneNumberToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.enterMobilePhoneNumberToolStripMenuItem.Name = "enterMobilePhoneNumberToolStripMenuItem";
            this.enterMobilePhoneNumberToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.enterMobilePhoneNumberToolStripMenuItem.Text = "Enter mobile phone number...";
            this.enterMobilePhoneNumberToolStripMenuItem.Click += new System.EventHandler(this.enterMobilePhoneNumberToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(246, 6);
            // 
            // grantedToolStripMenuItem
            // 
            this.grantedToolStripMenuItem.Image = Properties.Resources.granted_16;
            this.grantedToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.grantedToolStripMenuItem.Name = "grantedToolStripMenuItem";
            this.grantedToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+~";
            this.grantedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Oemtilde)));
            this.grantedToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.grantedToolStripMenuItem.Text = "Granted";
            this.grantedToolStripMenuItem.Click += new System.EventHandler(this.grantedToolStripMenuItem_Click);
            // 
            // deniedToolStripMenuItem
            // 
            this.deniedToolStripMenuItem.Image = Properties.Resources.ko_16;
            this.deniedToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deniedToolStripMenuItem.Name = "deniedToolStripMenuItem";
            this.deniedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D0)));
            this.deniedToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.deniedToolStripMenuItem.Text = "Denied";
            this.deniedToolStripMenuItem.Click += new System.EventHandler(this.deniedToolStripMenuItem_Click);
            // 
            // selectScheduleToolStripMenuItem
            // 
            this.selectScheduleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSchedulesPageToolStripMenuItem});
            this.selectScheduleToolStripMenuItem.Image = RenvaRex.Controls.Properties.Resources.schedule_16;
            this.selectScheduleToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.selectScheduleToolStripMenuItem.Name = "selectScheduleToolStripMenuItem";
            this.selectScheduleToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.selectScheduleToolStripMenuItem.Text = "Select schedule";
            this.selectScheduleToolStripMenuItem.DropDownOpening += new System.EventHandler(this.selectScheduleToolStripMenuItem_DropDownOpening);
            // 
            // openSchedulesPageToolStripMenuItem
            // 
            this.openSchedulesPageToolStripMenuItem.Name = "openSchedulesPageToolStripMenuItem";
            this.openSchedulesPageToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.openSchedulesPageToolStripMenuItem.Text = "Open schedules page";
            this.openSchedulesPageToolStripMenuItem.Click += new System.EventHandler(this.openSchedulesPageToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(246, 6);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyPermissionsToClipboardToolStripMenuItem,
            this.pastePermissionsFromClipboardToolStripMenuItem,
            this.toolStripMenuItem4,
            this.importDataFromCSVFileToolStripMenuItem1,
            this.exportFootprintToolStripMenuItem1,
            this.toolStripMenuItem8,
            this.deletedUsersToolStripMenuItem1,
            this.toolStripMenuItem10,
            this.loadDataFromSystemToolStripMenuItem1});
            this.toolsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toolsToolStripMenuItem.Image")));
            this.toolsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.toolsToolStripMenuItem.Text = "Tools";
            this.toolsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.toolsToolStripMenuItem_DropDownOpening);
            // 
            // copyPermissionsToClipboardToolStripMenuItem
            // 
            this.copyPermissionsToClipboardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyPermissionsToClipboardToolStripMenuItem.Image")));
            this.copyPermissionsToClipboardToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.copyPermissionsToClipboardToolStripMenuItem.Name = "copyPermissionsToClipboardToolStripMenuItem";
            this.copyPermissionsToClipboardToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.copyPermissionsToClipboardToolStripMenuItem.Text = "Copy permissions to clipboard";
            this.copyPermissionsToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyPermissionsToClipboardToolStripMenuItem_Click);
            // 
            // pastePermissionsFromClipboardToolStripMenuItem
            // 
            this.pastePermissionsFromClipboardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pastePermissionsFromClipboardToolStripMenuItem.Image")));
            this.pastePermissionsFromClipboardToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pastePermissionsFromClipboardToolStripMenuItem.Name = "pastePermissionsFromClipboardToolStripMenuItem";
            this.pastePermissionsFromClipboardToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.pastePermissionsFromClipboardToolStripMenuItem.Text = "Paste permissions from clipboard";
            this.pastePermissionsFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.pastePermissionsFromClipboardToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(270, 6);
            // 
            // importDataFromCSVFileToolStripMenuItem1
            // 
            this.importDataFromCSVFileToolStripMenuItem1.Name = "importDataFromCSVFileToolStripMenuItem1";
            this.importDataFromCSVFileToolStripMenuItem1.Size = new System.Drawing.Size(273, 22);
            this.importDataFromCSVFileToolStripMenuItem1.Text = "Import data from CSV file...";
            this.importDataFromCSVFileToolStripMenuItem1.Click += new System.EventHandler(this.importDataFromCSVFileToolStripMenuItem_Click);
            // 
            // exportFootprintToolStripMenuItem1
            // 
            this.exportFootprintToolStripMenuItem1.Name = "exportFootprintToolStripMenuItem1";
            this.exportFootprintToolStripMenuItem1.Size = new System.Drawing.Size(273, 22);
            this.exportFootprintToolStripMenuItem1.Text = "Export footprint...";
            this.exportFootprintToolStripMenuItem1.Click += new System.EventHandler(this.exportFootprintToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(270, 6);
            // 
            // deletedUsersToolStripMenuItem1
            // 
            this.deletedUsersToolStripMenuItem1.Name = "deletedUsersToolStripMenuItem1";
            this.deletedUsersToolStripMenuItem1.Size = new System.Drawing.Size(273, 22);
            this.deletedUsersToolStripMenuItem1.Text = "Deleted users...";
            this.deletedUsersToolStripMenuItem1.Click += new System.EventHandler(this.deletedUsersToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(270, 6);
            // 
            // loadDataFromSystemToolStripMenuItem1
            // 
            this.loadDataFromSystemToolStripMenuItem1.Name = "loadDataFromSystemToolStripMenuItem1";
            this.loadDataFromSystemToolStripMenuItem1.Size = new System.Drawing.Size(273, 22);
            this.loadDataFromSystemToolStripMenuItem1.Text = "Recover data from system...";
            this.loadDataFromSystemToolStripMenuItem1.Click += new System.EventHandler(this.loadDataFromSystemToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(246, 6);
            // 
            // columnsToolStripMenuItem
            // 
            this.columnsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.columnsToolStripMenuItem.Name = "columnsToolStripMenuItem";
            this.columnsToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.columnsToolStripMenuItem.Text = "Columns...";
            this.columnsToolStripMenuItem.Click += new System.EventHandler(this.columnsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(246, 6);
            // 
            // openDoorToolStripMenuItem
            // 
            this.openDoorToolStripMenuItem.Name = "openDoorToolStripMenuItem";
            this.openDoorToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.openDoorToolStripMenuItem.Text = "Open door";
            this.openDoorToolStripMenuItem.Click += new System.EventHandler(this.openDoorToolStripMenuItem_Click);
            // 
            // activate2ndOutputFunctionToolStripMenuItem
            // 
            this.activate2ndOutputFunctionToolStripMenuItem.Name = "activate2ndOutputFunctionToolStripMenuItem";
            this.activate2ndOutputFunctionToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.activate2ndOutputFunctionToolStripMenuItem.Text = "Activate 2nd output function";
            this.activate2ndOutputFunctionToolStripMenuItem.Click += new System.EventHandler(this.activate2ndOutputFunctionToolStripMenuItem_Click);
            // 
            // panelUsersCommands
            // 
            this.panelUsersCommands.AutoScroll = true;
            this.panelUsersCommands.Controls.Add(this.tableLayoutPanelPatterns);
            this.panelUsersCommands.Controls.Add(this.panelSeparator3);
            this.panelUsersCommands.Controls.Add(this.panelCollectingIDs);
            this.panelUsersCommands.Controls.Add(this.panelSeparator4);
            this.panelUsersCommands.Controls.Add(this.panelUserTools);
            this.panelUsersCommands.Controls.Add(this.panelSeparator2);
            this.panelUsersCommands.Controls.Add(this.panelUserDelete);
            this.panelUsersCommands.Controls.Add(this.panelSeparator1);
            this.panelUsersCommands.Controls.Add(this.panelUserNew);
            this.panelUsersCommands.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelUsersCommands.Location = new System.Drawing.Point(0, 0);
            this.panelUsersCommands.Name = "panelUsersCommands";
            this.panelUsersCommands.Padding = new System.Windows.Forms.Padding(8, 8, 3, 8);
            this.panelUsersCommands.Size = new System.Drawing.Size(350, 400);
            this.panelUsersCommands.TabIndex = 9;
            // 
            // tableLayoutPanelPatterns
            // 
            this.tableLayoutPanelPatterns.AutoSize = true;
            this.tableLayoutPanelPatterns.ColumnCount = 4;
            this.tableLayoutPanelPatterns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPatterns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPatterns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelPatterns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPatterns.Controls.Add(this.numericUpDownCollectingIDsIndex, 1, 1);
            this.tableLayoutPanelPatterns.Controls.Add(this.textBoxCollectingIDsLabelPattern, 1, 3);
            this.tableLayoutPanelPatterns.Controls.Add(this.labelCollectingIDsLastNamePattern, 0, 2);
            this.tableLayoutPanelPatterns.Controls.Add(this.labelCollectingIDsLabelPattern, 0, 3);
            this.tableLayoutPanelPatterns.Controls.Add(this.buttonCollectingIDsSetDefaultLastNamePattaern, 2, 2);
            this.tableLayoutPanelPatterns.Controls.Add(this.buttonCollectingIDsSetDefaultLabelPattaern, 2, 3);
            this.tableLayoutPanelPatterns.Controls.Add(this.textBoxCollectingIDsLastNamePattern, 1, 2);
            this.tableLayoutPanelPatterns.Controls.Add(this.panel1, 3, 2);
            this.tableLayoutPanelPatterns.Controls.Add(this.panel2, 3, 3);
            this.tableLayoutPanelPatterns.Controls.Add(this.labelCollectingIDsPatterns, 0, 0);
            this.tableLayoutPanelPatterns.Controls.Add(this.labelCollectingIDsStartIndex, 0, 1);
            this.tableLayoutPanelPatterns.Controls.Add(this.panel3, 3, 1);
            this.tableLayoutPanelPatterns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanelPatterns.Location = new System.Drawing.Point(8, 273);
            this.tableLayoutPanelPatterns.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelPatterns.Name = "tableLayoutPanelPatterns";
            this.tableLayoutPanelPatterns.RowCount = 4;
            this.tableLayoutPanelPatterns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPatterns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPatterns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPatterns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPatterns.Size = new System.Drawing.Size(339, 119);
            this.tableLayoutPanelPatterns.TabIndex = 2;
            // 
            // numericUpDownCollectingIDsIndex
            // 
            this.numericUpDownCollectingIDsIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelPatterns.SetColumnSpan(this.numericUpDownCollectingIDsIndex, 2);
            this.numericUpDownCollectingIDsIndex.Location = new System.Drawing.Point(74, 29);
            this.numericUpDownCollectingIDsIndex.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownCollectingIDsIndex.Name = "numericUpDownCollectingIDsIndex";
            this.numericUpDownCollectingIDsIndex.Size = new System.Drawing.Size(143, 25);
            this.numericUpDownCollectingIDsIndex.TabIndex = 1;
            this.numericUpDownCollectingIDsIndex.ValueChanged += new System.EventHandler(this.textBoxCollectingIDsPatternProperties_Changed);
            // 
            // textBoxCollectingIDsLabelPattern
            // 
            this.textBoxCollectingIDsLabelPattern.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxCollectingIDsLabelPattern.Location = new System.Drawing.Point(74, 91);
            this.textBoxCollectingIDsLabelPattern.Name = "textBoxCollectingIDsLabelPattern";
            this.textBoxCollectingIDsLabelPattern.Size = new System.Drawing.Size(112, 25);
            this.textBoxCollectingIDsLabelPattern.TabIndex = 21;
            this.textBoxCollectingIDsLabelPattern.TextChanged += new System.EventHandler(this.textBoxCollectingIDsPatternProperties_Changed);
            // 
            // labelCollectingIDsLastNamePattern
            // 
            this.labelCollectingIDsLastNamePattern.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelCollectingIDsLastNamePattern.AutoSize = true;
            this.labelCollectingIDsLastNamePattern.Location = new System.Drawing.Point(0, 57);
            this.labelCollectingIDsLastNamePattern.Margin = new System.Windows.Forms.Padding(0);
            this.labelCollectingIDsLastNamePattern.Name = "labelCollectingIDsLastNamePattern";
            this.labelCollectingIDsLastNamePattern.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.labelCollectingIDsLastNamePattern.Size = new System.Drawing.Size(71, 31);
            this.labelCollectingIDsLastNamePattern.TabIndex = 0;
            this.labelCollectingIDsLastNamePattern.Text = "Last name";
            this.labelCollectingIDsLastNamePattern.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCollectingIDsLabelPattern
            // 
            this.labelCollectingIDsLabelPattern.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelCollectingIDsLabelPattern.AutoSize = true;
            this.labelCollectingIDsLabelPattern.Location = new System.Drawing.Point(0, 88);
            this.labelCollectingIDsLabelPattern.Margin = new System.Windows.Forms.Padding(0);
            this.labelCollectingIDsLabelPattern.Name = "labelCollectingIDsLabelPattern";
            this.labelCollectingIDsLabelPattern.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.labelCollectingIDsLabelPattern.Size = new System.Drawing.Size(71, 31);
            this.labelCollectingIDsLabelPattern.TabIndex = 1;
            this.labelCollectingIDsLabelPattern.Text = "Label";
            this.labelCollectingIDsLabelPattern.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonCollectingIDsSetDefaultLastNamePattaern
            // 
            this.buttonCollectingIDsSetDefaultLastNamePattaern.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCollectingIDsSetDefaultLastNamePattaern.Image = global::RenvaRex.Controls.Properties.Resources.anchor_16;
            this.buttonCollectingIDsSetDefaultLastNamePattaern.Location = new System.Drawing.Point(190, 59);
            this.buttonCollectingIDsSetDefaultLastNamePattaern.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.buttonCollectingIDsSetDefaultLastNamePattaern.Name = "buttonCollectingIDsSetDefaultLastNamePattaern";
            this.buttonCollectingIDsSetDefaultLastNamePattaern.Size = new System.Drawing.Size(29, 27);
            this.buttonCollectingIDsSetDefaultLastNamePattaern.TabIndex = 18;
            this.buttonCollectingIDsSetDefaultLastNamePattaern.UseVisualStyleBackColor = true;
            this.buttonCollectingIDsSetDefaultLastNamePattaern.Click += new System.EventHandler(this.buttonCollectingIDsSetDefaultLastNamePattaern_Click);
            // 
            // buttonCollectingIDsSetDefaultLabelPattaern
            // 
            this.buttonCollectingIDsSetDefaultLabelPattaern.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCollectingIDsSetDefaultLabelPattaern.Image = global::RenvaRex.Controls.Properties.Resources.anchor_16;
            this.buttonCollectingIDsSetDefaultLabelPattaern.Location = new System.Drawing.Point(190, 90);
            this.buttonCollectingIDsSetDefaultLabelPattaern.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.buttonCollectingIDsSetDefaultLabelPattaern.Name = "buttonCollectingIDsSetDefaultLabelPattaern";
            this.buttonCollectingIDsSetDefaultLabelPattaern.Size = new System.Drawing.Size(29, 27);
            this.buttonCollectingIDsSetDefaultLabelPattaern.TabIndex = 19;
            this.buttonCollectingIDsSetDefaultLabelPattaern.UseVisualStyleBackColor = true;
            this.buttonCollectingIDsSetDefaultLabelPattaern.Click += new System.EventHandler(this.buttonCollectingIDsSetDefaultLabelPattaern_Click);
            // 
            // textBoxCollectingIDsLastNamePattern
            // 
            this.textBoxCollectingIDsLastNamePattern.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxCollectingIDsLastNamePattern.Location = new System.Drawing.Point(74, 60);
            this.textBoxCollectingIDsLastNamePattern.Name = "textBoxCollectingIDsLastNamePattern";
            this.textBoxCollectingIDsLastNamePattern.Size = new System.Drawing.Size(112, 25);
            this.textBoxCollectingIDsLastNamePattern.TabIndex = 20;
            this.textBoxCollectingIDsLastNamePattern.TextChanged += new System.EventHandler(this.textBoxCollectingIDsPatternProperties_Changed);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.labelCollectingIDsLastNameExample);
            this.panel1.Location = new System.Drawing.Point(223, 60);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.panel1.Size = new System.Drawing.Size(113, 25);
            this.panel1.TabIndex = 26;
            // 
            // labelCollectingIDsLastNameExample
            // 
            this.labelCollectingIDsLastNameExample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCollectingIDsLastNameExample.Location = new System.Drawing.Point(2, 1);
            this.labelCollectingIDsLastNameExample.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelCollectingIDsLastNameExample.Name = "labelCollectingIDsLastNameExample";
            this.labelCollectingIDsLastNameExample.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelCollectingIDsLastNameExample.Size = new System.Drawing.Size(109, 23);
            this.labelCollectingIDsLastNameExample.TabIndex = 23;
            this.labelCollectingIDsLastNameExample.Text = "-";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.labelCollectingIDsLabelExample);
            this.panel2.Location = new System.Drawing.Point(223, 91);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.panel2.Size = new System.Drawing.Size(113, 25);
            this.panel2.TabIndex = 27;
            // 
            // labelCollectingIDsLabelExample
            // 
            this.labelCollectingIDsLabelExample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCollectingIDsLabelExample.Location = new System.Drawing.Point(2, 1);
            this.labelCollectingIDsLabelExample.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelCollectingIDsLabelExample.Name = "labelCollectingIDsLabelExample";
            this.labelCollectingIDsLabelExample.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelCollectingIDsLabelExample.Size = new System.Drawing.Size(109, 23);
            this.labelCollectingIDsLabelExample.TabIndex = 24;
            this.labelCollectingIDsLabelExample.Text = "-";
            // 
            // labelCollectingIDsPatterns
            // 
            this.labelCollectingIDsPatterns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCollectingIDsPatterns.AutoSize = true;
            this.tableLayoutPanelPatterns.SetColumnSpan(this.labelCollectingIDsPatterns, 4);
            this.labelCollectingIDsPatterns.Font = new System.Drawing.Font("Segoe UI", 12.75F);
            this.labelCollectingIDsPatterns.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelCollectingIDsPatterns.Location = new System.Drawing.Point(0, 0);
            this.labelCollectingIDsPatterns.Margin = new System.Windows.Forms.Padding(0);
            this.labelCollectingIDsPatterns.Name = "labelCollectingIDsPatterns";
            this.labelCollectingIDsPatterns.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.labelCollectingIDsPatterns.Size = new System.Drawing.Size(339, 26);
            this.labelCollectingIDsPatterns.TabIndex = 22;
            this.labelCollectingIDsPatterns.Text = "Collecting IDs patterns";
            this.labelCollectingIDsPatterns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCollectingIDsStartIndex
            // 
            this.labelCollectingIDsStartIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCollectingIDsStartIndex.Location = new System.Drawing.Point(0, 26);
            this.labelCollectingIDsStartIndex.Margin = new System.Windows.Forms.Padding(0);
            this.labelCollectingIDsStartIndex.Name = "labelCollectingIDsStartIndex";
            this.labelCollectingIDsStartIndex.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.labelCollectingIDsStartIndex.Size = new System.Drawing.Size(71, 31);
            this.labelCollectingIDsStartIndex.TabIndex = 0;
            this.labelCollectingIDsStartIndex.Text = "Index";
            this.labelCollectingIDsStartIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.textBoxHIDDeviceInput);
            this.panel3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel3.Location = new System.Drawing.Point(220, 26);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3);
            this.panel3.Size = new System.Drawing.Size(119, 31);
            this.panel3.TabIndex = 28;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(113, 25);
            this.panel4.TabIndex = 13;
            // 
            // textBoxHIDDeviceInput
            // 
            this.textBoxHIDDeviceInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.textBoxHIDDeviceInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxHIDDeviceInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHIDDeviceInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.textBoxHIDDeviceInput.Location = new System.Drawing.Point(3, 3);
            this.textBoxHIDDeviceInput.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxHIDDeviceInput.Name = "textBoxHIDDeviceInput";
            this.textBoxHIDDeviceInput.Size = new System.Drawing.Size(113, 18);
            this.textBoxHIDDeviceInput.TabIndex = 12;
            this.textBoxHIDDeviceInput.TextChanged += new System.EventHandler(this.textBoxHIDDeviceInput_TextChanged);
            this.textBoxHIDDeviceInput.Enter += new System.EventHandler(this.textBoxHIDDeviceInput_Enter);
            this.textBoxHIDDeviceInput.Leave += new System.EventHandler(this.textBoxHIDDeviceInput_Leave);
            // 
            // panelSeparator3
            // 
            this.panelSeparator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeparator3.Location = new System.Drawing.Point(8, 264);
            this.panelSeparator3.Name = "panelSeparator3";
            this.panelSeparator3.Size = new System.Drawing.Size(339, 10);
            this.panelSeparator3.TabIndex = 9;
            // 
            // panelCollectingIDs
            // 
            this.panelCollectingIDs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelCollectingIDs.Controls.Add(this.panelCollectingIDsInner);
            this.panelCollectingIDs.Controls.Add(this.pictureBoxCollectingIDs);
            this.panelCollectingIDs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelCollectingIDs.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCollectingIDs.Location = new System.Drawing.Point(8, 206);
            this.panelCollectingIDs.Name = "panelCollectingIDs";
            this.panelCollectingIDs.Padding = new System.Windows.Forms.Padding(2);
            this.panelCollectingIDs.Size = new System.Drawing.Size(339, 58);
            this.panelCollectingIDs.TabIndex = 2;
            this.panelCollectingIDs.TabStop = true;
            this.panelCollectingIDs.Click += new System.EventHandler(this.CollectingIDs_Click);
            this.panelCollectingIDs.MouseEnter += new System.EventHandler(this.panelCommandMouseEnter);
            this.panelCollectingIDs.MouseLeave += new System.EventHandler(this.panelCommandMouseLeave);
            // 
            // panelCollectingIDsInner
            // 
            this.panelCollectingIDsInner.Controls.Add(this.labelCollectingIDs);
            this.panelCollectingIDsInner.Controls.Add(this.linkLabelCollectingIDs);
            this.panelCollectingIDsInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCollectingIDsInner.Location = new System.Drawing.Point(38, 2);
            this.panelCollectingIDsInner.Name = "panelCollectingIDsInner";
            this.panelCollectingIDsInner.Padding = new System.Windows.Forms.Padding(4, 1, 4, 4);
            this.panelCollectingIDsInner.Size = new System.Drawing.Size(299, 54);
            this.panelCollectingIDsInner.TabIndex = 0;
            this.panelCollectingIDsInner.Click += new System.EventHandler(this.CollectingIDs_Click);
            this.panelCollectingIDsInner.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.panelCollectingIDsInner.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // labelCollectingIDs
            // 
            this.labelCollectingIDs.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCollectingIDs.Location = new System.Drawing.Point(4, 28);
            this.labelCollectingIDs.Name = "labelCollectingIDs";
            this.labelCollectingIDs.Size = new System.Drawing.Size(291, 22);
            this.labelCollectingIDs.TabIndex = 1;
            this.labelCollectingIDs.Text = "Click here to start collecting IDs";
            this.labelCollectingIDs.Click += new System.EventHandler(this.CollectingIDs_Click);
            this.labelCollectingIDs.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.labelCollectingIDs.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // linkLabelCollectingIDs
            // 
            this.linkLabelCollectingIDs.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelCollectingIDs.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelCollectingIDs.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabelCollectingIDs.Location = new System.Drawing.Point(4, 1);
            this.linkLabelCollectingIDs.Name = "linkLabelCollectingIDs";
            this.linkLabelCollectingIDs.Size = new System.Drawing.Size(291, 27);
            this.linkLabelCollectingIDs.TabIndex = 0;
            this.linkLabelCollectingIDs.TabStop = true;
            this.linkLabelCollectingIDs.Text = "Collecting IDs stopped";
            this.linkLabelCollectingIDs.Click += new System.EventHandler(this.CollectingIDs_Click);
            this.linkLabelCollectingIDs.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.linkLabelCollectingIDs.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // pictureBoxCollectingIDs
            // 
            this.pictureBoxCollectingIDs.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxCollectingIDs.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCollectingIDs.Image")));
            this.pictureBoxCollectingIDs.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxCollectingIDs.Name = "pictureBoxCollectingIDs";
            this.pictureBoxCollectingIDs.Size = new System.Drawing.Size(36, 54);
            this.pictureBoxCollectingIDs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxCollectingIDs.TabIndex = 0;
            this.pictureBoxCollectingIDs.TabStop = false;
            this.pictureBoxCollectingIDs.Click += new System.EventHandler(this.CollectingIDs_Click);
            this.pictureBoxCollectingIDs.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.pictureBoxCollectingIDs.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // panelSeparator4
            // 
            this.panelSeparator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeparator4.Location = new System.Drawing.Point(8, 198);
            this.panelSeparator4.Name = "panelSeparator4";
            this.panelSeparator4.Size = new System.Drawing.Size(339, 8);
            this.panelSeparator4.TabIndex = 10;
            // 
            // panelUserTools
            // 
            this.panelUserTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelUserTools.Controls.Add(this.panelUserToolsInner);
            this.panelUserTools.Controls.Add(this.pictureBoxUserTools);
            this.panelUserTools.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelUserTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUserTools.Location = new System.Drawing.Point(8, 140);
            this.panelUserTools.Name = "panelUserTools";
            this.panelUserTools.Padding = new System.Windows.Forms.Padding(2);
            this.panelUserTools.Size = new System.Drawing.Size(339, 58);
            this.panelUserTools.TabIndex = 3;
            this.panelUserTools.TabStop = true;
            this.panelUserTools.MouseEnter += new System.EventHandler(this.panelCommandMouseEnter);
            this.panelUserTools.MouseLeave += new System.EventHandler(this.panelCommandMouseLeave);
            // 
            // panelUserToolsInner
            // 
            this.panelUserToolsInner.Controls.Add(this.labelUserToolsDescription);
            this.panelUserToolsInner.Controls.Add(this.linkLabelUserTools);
            this.panelUserToolsInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUserToolsInner.Location = new System.Drawing.Point(38, 2);
            this.panelUserToolsInner.Name = "panelUserToolsInner";
            this.panelUserToolsInner.Padding = new System.Windows.Forms.Padding(4, 1, 4, 4);
            this.panelUserToolsInner.Size = new System.Drawing.Size(299, 54);
            this.panelUserToolsInner.TabIndex = 0;
            this.panelUserToolsInner.Click += new System.EventHandler(this.ToolsClick);
            this.panelUserToolsInner.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.panelUserToolsInner.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // labelUserToolsDescription
            // 
            this.labelUserToolsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUserToolsDescription.Location = new System.Drawing.Point(4, 28);
            this.labelUserToolsDescription.Name = "labelUserToolsDescription";
            this.labelUserToolsDescription.Size = new System.Drawing.Size(291, 22);
            this.labelUserToolsDescription.TabIndex = 1;
            this.labelUserToolsDescription.Text = "Copy && paste permissions, import data,...";
            this.labelUserToolsDescription.Click += new System.EventHandler(this.ToolsClick);
            this.labelUserToolsDescription.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.labelUserToolsDescription.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // linkLabelUserTools
            // 
            this.linkLabelUserTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelUserTools.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelUserTools.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabelUserTools.Location = new System.Drawing.Point(4, 1);
            this.linkLabelUserTools.Name = "linkLabelUserTools";
            this.linkLabelUserTools.Size = new System.Drawing.Size(291, 27);
            this.linkLabelUserTools.TabIndex = 0;
            this.linkLabelUserTools.TabStop = true;
            this.linkLabelUserTools.Text = "Tools";
            this.linkLabelUserTools.Click += new System.EventHandler(this.ToolsClick);
            this.linkLabelUserTools.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.linkLabelUserTools.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // pictureBoxUserTools
            // 
            this.pictureBoxUserTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxUserTools.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUserTools.Image")));
            this.pictureBoxUserTools.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxUserTools.Name = "pictureBoxUserTools";
            this.pictureBoxUserTools.Size = new System.Drawing.Size(36, 54);
            this.pictureBoxUserTools.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxUserTools.TabIndex = 0;
            this.pictureBoxUserTools.TabStop = false;
            this.pictureBoxUserTools.Click += new System.EventHandler(this.ToolsClick);
            this.pictureBoxUserTools.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.pictureBoxUserTools.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // panelSeparator2
            // 
            this.panelSeparator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeparator2.Location = new System.Drawing.Point(8, 132);
            this.panelSeparator2.Name = "panelSeparator2";
            this.panelSeparator2.Size = new System.Drawing.Size(339, 8);
            this.panelSeparator2.TabIndex = 5;
            // 
            // panelUserDelete
            // 
            this.panelUserDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelUserDelete.Controls.Add(this.panelUserDeleteInner);
            this.panelUserDelete.Controls.Add(this.pictureBoxUserDelete);
            this.panelUserDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelUserDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUserDelete.Location = new System.Drawing.Point(8, 74);
            this.panelUserDelete.Name = "panelUserDelete";
            this.panelUserDelete.Padding = new System.Windows.Forms.Padding(2);
            this.panelUserDelete.Size = new System.Drawing.Size(339, 58);
            this.panelUserDelete.TabIndex = 1;
            this.panelUserDelete.TabStop = true;
            this.panelUserDelete.Click += new System.EventHandler(this.UserDeleteClick);
            this.panelUserDelete.MouseEnter += new System.EventHandler(this.panelCommandMouseEnter);
            this.panelUserDelete.MouseLeave += new System.EventHandler(this.panelCommandMouseLeave);
            // 
            // panelUserDeleteInner
            // 
            this.panelUserDeleteInner.Controls.Add(this.labelUserDeleteDescription);
            this.panelUserDeleteInner.Controls.Add(this.linkLabelUserDelete);
            this.panelUserDeleteInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUserDeleteInner.Location = new System.Drawing.Point(38, 2);
            this.panelUserDeleteInner.Name = "panelUserDeleteInner";
            this.panelUserDeleteInner.Padding = new System.Windows.Forms.Padding(4, 1, 4, 4);
            this.panelUserDeleteInner.Size = new System.Drawing.Size(299, 54);
            this.panelUserDeleteInner.TabIndex = 0;
            this.panelUserDeleteInner.Click += new System.EventHandler(this.UserDeleteClick);
            this.panelUserDeleteInner.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.panelUserDeleteInner.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // labelUserDeleteDescription
            // 
            this.labelUserDeleteDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUserDeleteDescription.Location = new System.Drawing.Point(4, 28);
            this.labelUserDeleteDescription.Name = "labelUserDeleteDescription";
            this.labelUserDeleteDescription.Size = new System.Drawing.Size(291, 22);
            this.labelUserDeleteDescription.TabIndex = 1;
            this.labelUserDeleteDescription.Text = "Delete selected users";
            this.labelUserDeleteDescription.Click += new System.EventHandler(this.UserDeleteClick);
            this.labelUserDeleteDescription.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.labelUserDeleteDescription.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // linkLabelUserDelete
            // 
            this.linkLabelUserDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelUserDelete.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelUserDelete.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabelUserDelete.Location = new System.Drawing.Point(4, 1);
            this.linkLabelUserDelete.Name = "linkLabelUserDelete";
            this.linkLabelUserDelete.Size = new System.Drawing.Size(291, 27);
            this.linkLabelUserDelete.TabIndex = 0;
            this.linkLabelUserDelete.TabStop = true;
            this.linkLabelUserDelete.Text = "Delete";
            this.linkLabelUserDelete.Click += new System.EventHandler(this.UserDeleteClick);
            this.linkLabelUserDelete.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.linkLabelUserDelete.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // pictureBoxUserDelete
            // 
            this.pictureBoxUserDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxUserDelete.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUserDelete.Image")));
            this.pictureBoxUserDelete.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxUserDelete.Name = "pictureBoxUserDelete";
            this.pictureBoxUserDelete.Size = new System.Drawing.Size(36, 54);
            this.pictureBoxUserDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxUserDelete.TabIndex = 1;
            this.pictureBoxUserDelete.TabStop = false;
            this.pictureBoxUserDelete.Click += new System.EventHandler(this.UserDeleteClick);
            this.pictureBoxUserDelete.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.pictureBoxUserDelete.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // panelSeparator1
            // 
            this.panelSeparator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeparator1.Location = new System.Drawing.Point(8, 66);
            this.panelSeparator1.Name = "panelSeparator1";
            this.panelSeparator1.Size = new System.Drawing.Size(339, 8);
            this.panelSeparator1.TabIndex = 2;
            // 
            // panelUserNew
            // 
            this.panelUserNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelUserNew.Controls.Add(this.panelUserNewInner);
            this.panelUserNew.Controls.Add(this.pictureBoxUserNew);
            this.panelUserNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelUserNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUserNew.Location = new System.Drawing.Point(8, 8);
            this.panelUserNew.Name = "panelUserNew";
            this.panelUserNew.Padding = new System.Windows.Forms.Padding(2);
            this.panelUserNew.Size = new System.Drawing.Size(339, 58);
            this.panelUserNew.TabIndex = 0;
            this.panelUserNew.TabStop = true;
            this.panelUserNew.Click += new System.EventHandler(this.UserAddClick);
            this.panelUserNew.MouseEnter += new System.EventHandler(this.panelCommandMouseEnter);
            this.panelUserNew.MouseLeave += new System.EventHandler(this.panelCommandMouseLeave);
            // 
            // panelUserNewInner
            // 
            this.panelUserNewInner.Controls.Add(this.labelUserNewDescription);
            this.panelUserNewInner.Controls.Add(this.linkLabelUserNew);
            this.panelUserNewInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUserNewInner.Location = new System.Drawing.Point(38, 2);
            this.panelUserNewInner.Name = "panelUserNewInner";
            this.panelUserNewInner.Padding = new System.Windows.Forms.Padding(4, 1, 4, 4);
            this.panelUserNewInner.Size = new System.Drawing.Size(299, 54);
            this.panelUserNewInner.TabIndex = 0;
            this.panelUserNewInner.Click += new System.EventHandler(this.UserAddClick);
            this.panelUserNewInner.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.panelUserNewInner.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // labelUserNewDescription
            // 
            this.labelUserNewDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUserNewDescription.Location = new System.Drawing.Point(4, 28);
            this.labelUserNewDescription.Name = "labelUserNewDescription";
            this.labelUserNewDescription.Size = new System.Drawing.Size(291, 22);
            this.labelUserNewDescription.TabIndex = 1;
            this.labelUserNewDescription.Text = "Add new user";
            this.labelUserNewDescription.Click += new System.EventHandler(this.UserAddClick);
            this.labelUserNewDescription.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.labelUserNewDescription.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // linkLabelUserNew
            // 
            this.linkLabelUserNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelUserNew.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelUserNew.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabelUserNew.Location = new System.Drawing.Point(4, 1);
            this.linkLabelUserNew.Name = "linkLabelUserNew";
            this.linkLabelUserNew.Size = new System.Drawing.Size(291, 27);
            this.linkLabelUserNew.TabIndex = 0;
            this.linkLabelUserNew.TabStop = true;
            this.linkLabelUserNew.Text = "New";
            this.linkLabelUserNew.Click += new System.EventHandler(this.UserAddClick);
            this.linkLabelUserNew.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.linkLabelUserNew.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // pictureBoxUserNew
            // 
            this.pictureBoxUserNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxUserNew.Image = global::RenvaRex.Controls.Properties.Resources.user_new_36;
            this.pictureBoxUserNew.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxUserNew.Name = "pictureBoxUserNew";
            this.pictureBoxUserNew.Size = new System.Drawing.Size(36, 54);
            this.pictureBoxUserNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxUserNew.TabIndex = 1;
            this.pictureBoxUserNew.TabStop = false;
            this.pictureBoxUserNew.Click += new System.EventHandler(this.UserAddClick);
            this.pictureBoxUserNew.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.pictureBoxUserNew.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // panelHardwareTreeHeader
            // 
            this.panelHardwareTreeHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelHardwareTreeHeader.Controls.Add(this.labelUsersAndPermissions);
            this.panelHardwareTreeHeader.Controls.Add(this.labelUsersAndPermissionsHeader);
            this.panelHardwareTreeHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHardwareTreeHeader.Location = new System.Drawing.Point(357, 0);
            this.panelHardwareTreeHeader.Name = "panelHardwareTreeHeader";
            this.panelHardwareTreeHeader.Size = new System.Drawing.Size(755, 38);
            this.panelHardwareTreeHeader.TabIndex = 11;
            // 
            // labelUsersAndPermissions
            // 
            this.labelUsersAndPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUsersAndPermissions.Location = new System.Drawing.Point(248, 0);
            this.labelUsersAndPermissions.Name = "labelUsersAndPermissions";
            this.labelUsersAndPermissions.Padding = new System.Windows.Forms.Padding(0, 0, 6, 2);
            this.labelUsersAndPermissions.Size = new System.Drawing.Size(507, 38);
            this.labelUsersAndPermissions.TabIndex = 1;
            this.labelUsersAndPermissions.Text = "{0} users, {1} blocked, {2} without assigned card";
            this.labelUsersAndPermissions.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // labelUsersAndPermissionsHeader
            // 
            this.labelUsersAndPermissionsHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelUsersAndPermissionsHeader.Font = new System.Drawing.Font("Segoe UI", 12.75F);
            this.labelUsersAndPermissionsHeader.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelUsersAndPermissionsHeader.Location = new System.Drawing.Point(0, 0);
            this.labelUsersAndPermissionsHeader.Name = "labelUsersAndPermissionsHeader";
            this.labelUsersAndPermissionsHeader.Size = new System.Drawing.Size(248, 38);
            this.labelUsersAndPermissionsHeader.TabIndex = 0;
            this.labelUsersAndPermissionsHeader.Text = "Users and permissions";
            this.labelUsersAndPermissionsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelWarnings
            // 
            this.panelWarnings.AutoScroll = true;
            this.panelWarnings.AutoSize = true;
            this.panelWarnings.BackColor = System.Drawing.Color.PeachPuff;
            this.panelWarnings.Controls.Add(this.labelWarnings);
            this.panelWarnings.Controls.Add(this.panelWarningPictureContainer);
            this.panelWarnings.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWarnings.Location = new System.Drawing.Point(357, 38);
            this.panelWarnings.MaximumSize = new System.Drawing.Size(0, 300);
            this.panelWarnings.Name = "panelWarnings";
            this.panelWarnings.Padding = new System.Windows.Forms.Padding(2);
            this.panelWarnings.Size = new System.Drawing.Size(755, 36);
            this.panelWarnings.TabIndex = 12;
            this.panelWarnings.Visible = false;
            this.panelWarnings.SizeChanged += new System.EventHandler(this.panelWarnings_SizeChanged);
            // 
            // labelWarnings
            // 
            this.labelWarnings.AutoSize = true;
            this.labelWarnings.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelWarnings.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWarnings.Location = new System.Drawing.Point(37, 2);
            this.labelWarnings.MaximumSize = new System.Drawing.Size(200, 0);
            this.labelWarnings.MinimumSize = new System.Drawing.Size(0, 32);
            this.labelWarnings.Name = "labelWarnings";
            this.labelWarnings.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labelWarnings.Size = new System.Drawing.Size(98, 32);
            this.labelWarnings.TabIndex = 1;
            this.labelWarnings.Text = "labelWarnings";
            this.labelWarnings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelWarningPictureContainer
            // 
            this.panelWarningPictureContainer.AutoSize = true;
            this.panelWarningPictureContainer.Controls.Add(this.pictureBoxWarning);
            this.panelWarningPictureContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelWarningPictureContainer.Location = new System.Drawing.Point(2, 2);
            this.panelWarningPictureContainer.MinimumSize = new System.Drawing.Size(32, 32);
            this.panelWarningPictureContainer.Name = "panelWarningPictureContainer";
            this.panelWarningPictureContainer.Size = new System.Drawing.Size(35, 32);
            this.panelWarningPictureContainer.TabIndex = 2;
            // 
            // pictureBoxWarning
            // 
            this.pictureBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarning.Image")));
            this.pictureBoxWarning.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxWarning.MaximumSize = new System.Drawing.Size(32, 32);
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxWarning.TabIndex = 0;
            this.pictureBoxWarning.TabStop = false;
            // 
            // timerRefreshDescription
            // 
            this.timerRefreshDescription.Tick += new System.EventHandler(this.timerRefreshDescription_Tick);
            // 
            // contextMenuStripTools
            // 
            this.contextMenuStripTools.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.contextMenuStripTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyPermissionsToolStripMenuItem,
            this.pastePermissionsToolStripMenuItem,
            this.toolStripMenuItem3,
            this.findToolStripMenuItem1,
            this.enterPlateNumberToolStripMenuItem1,
            this.enterMobilePhoneNumberToolStripMenuItem1,
            this.toolStripMenuItem12,
            this.importDataFromCSVFileToolStripMenuItem,
            this.exportFootprintToolStripMenuItem,
            this.toolStripMenuItem7,
            this.deletedUsersToolStripMenuItem,
            this.toolStripMenuItem9,
            this.loadDataFromSystemToolStripMenuItem});
            this.contextMenuStripTools.Name = "contextMenuStripTools";
            this.contextMenuStripTools.Size = new System.Drawing.Size(268, 226);
            this.contextMenuStripTools.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTools_Opening);
            // 
            // copyPermissionsToolStripMenuItem
            // 
            this.copyPermissionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyPermissionsToolStripMenuItem.Image")));
            this.copyPermissionsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.copyPermissionsToolStripMenuItem.Name = "copyPermissionsToolStripMenuItem";
            this.copyPermissionsToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.copyPermissionsToolStripMenuItem.Text = "Copy permissions";
            this.copyPermissionsToolStripMenuItem.Click += new System.EventHandler(this.copyPermissionsToolStripMenuItem_Click);
            // 
            // pastePermissionsToolStripMenuItem
            // 
            this.pastePermissionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pastePermissionsToolStripMenuItem.Image")));
            this.pastePermissionsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pastePermissionsToolStripMenuItem.Name = "pastePermissionsToolStripMenuItem";
            this.pastePermissionsToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.pastePermissionsToolStripMenuItem.Text = "Paste permissions";
            this.pastePermissionsToolStripMenuItem.Click += new System.EventHandler(this.pastePermissionsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(264, 6);
            // 
            // findToolStripMenuItem1
            // 
            this.findToolStripMenuItem1.Image = global::RenvaRex.Controls.Properties.Resources.magnifier_16;
            this.findToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.findToolStripMenuItem1.Name = "findToolStripMenuItem1";
            this.findToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem1.Size = new System.Drawing.Size(267, 22);
            this.findToolStripMenuItem1.Text = "Find...";
            this.findToolStripMenuItem1.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // enterPlateNumberToolStripMenuItem1
            // 
            this.enterPlateNumberToolStripMenuItem1.Image = global::RenvaRex.Controls.Properties.Resources.car_16;
            this.enterPlateNumberToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.enterPlateNumberToolStripMenuItem1.Name = "enterPlateNumberToolStripMenuItem1";
            this.enterPlateNumberToolStripMenuItem1.Size = new System.Drawing.Size(267, 22);
            this.enterPlateNumberToolStripMenuItem1.Text = "Enter plate number...";
            this.enterPlateNumberToolStripMenuItem1.Click += new System.EventHandler(this.enterPlateNumberToolStripMenuItem_Click);
            // 
            // enterMobilePhoneNumberToolStripMenuItem1
            // 
            this.enterMobilePhoneNumberToolStripMenuItem1.Image = global::RenvaRex.Controls.Properties.Resources.phone_16;
            this.enterMobilePhoneNumberToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.enterMobilePhoneNumberToolStripMenuItem1.Name = "enterMobilePhoneNumberToolStripMenuItem1";
            this.enterMobilePhoneNumberToolStripMenuItem1.Size = new System.Drawing.Size(267, 22);
            this.enterMobilePhoneNumberToolStripMenuItem1.Text = "Enter mobile phone number...";
            this.enterMobilePhoneNumberToolStripMenuItem1.Click += new System.EventHandler(this.enterMobilePhoneNumberToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(264, 6);
            // 
            // importDataFromCSVFileToolStripMenuItem
            // 
            this.importDataFromCSVFileToolStripMenuItem.Name = "importDataFromCSVFileToolStripMenuItem";
            this.importDataFromCSVFileToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.importDataFromCSVFileToolStripMenuItem.Text = "Import data from CSV file...";
            this.importDataFromCSVFileToolStripMenuItem.Click += new System.EventHandler(this.importDataFromCSVFileToolStripMenuItem_Click);
            // 
            // exportFootprintToolStripMenuItem
            // 
            this.exportFootprintToolStripMenuItem.Name = "exportFootprintToolStripMenuItem";
            this.exportFootprintToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.exportFootprintToolStripMenuItem.Text = "Export footprint...";
            this.exportFootprintToolStripMenuItem.Click += new System.EventHandler(this.exportFootprintToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(264, 6);
            // 
            // deletedUsersToolStripMenuItem
            // 
            this.deletedUsersToolStripMenuItem.Name = "deletedUsersToolStripMenuItem";
            this.deletedUsersToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.deletedUsersToolStripMenuItem.Text = "Deleted users...";
            this.deletedUsersToolStripMenuItem.Click += new System.EventHandler(this.deletedUsersToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(264, 6);
            // 
            // loadDataFromSystemToolStripMenuItem
            // 
            this.loadDataFromSystemToolStripMenuItem.Name = "loadDataFromSystemToolStripMenuItem";
            this.loadDataFromSystemToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.loadDataFromSystemToolStripMenuItem.Text = "Recover user data from system...";
            this.loadDataFromSystemToolStripMenuItem.Click += new System.EventHandler(this.loadDataFromSystemToolStripMenuItem_Click);
            // 
            // dataGridViewUsers
            // 
            this.dataGridViewUsers.AllowUserToAddRows = false;
            this.dataGridViewUsers.AllowUserToDeleteRows = false;
            this.dataGridViewUsers.AllowUserToOrderColumns = true;
            this.dataGridViewUsers.AllowUserToResizeRows = false;
            this.dataGridViewUsers.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewUsers.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnAccessAllowed,
            this.ColumnPermissionExpiration,
            this.ColumnFirstName,
            this.ColumnLastName,
            this.ColumnCardLabel,
            this.ColumnCardID,
            this.ColumnPin,
            this.ColumnNote});
            this.dataGridViewUsers.ContextMenuStrip = this.contextMenuStripUsersAndPermissions;
            this.dataGridViewUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewUsers.GridColor = System.Drawing.Color.Silver;
            this.dataGridViewUsers.Location = new System.Drawing.Point(357, 110);
            this.dataGridViewUsers.Name = "dataGridViewUsers";
            this.dataGridViewUsers.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewUsers.RowHeadersWidth = 47;
            this.dataGridViewUsers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewUsers.Size = new System.Drawing.Size(755, 290);
            this.dataGridViewUsers.TabIndex = 0;
            this.dataGridViewUsers.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellClick);
            this.dataGridViewUsers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellContentClick);
            this.dataGridViewUsers.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellContentDoubleClick);
            this.dataGridViewUsers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellDoubleClick);
            this.dataGridViewUsers.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellEndEdit);
            this.dataGridViewUsers.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewUsers_CellFormatting);
            this.dataGridViewUsers.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellMouseEnter);
            this.dataGridViewUsers.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellMouseLeave);
            this.dataGridViewUsers.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewUsers_CellPainting);
            this.dataGridViewUsers.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewUsers_CellValidating);
            this.dataGridViewUsers.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewUsers_ColumnHeaderMouseClick);
            this.dataGridViewUsers.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewUsers_DataError);
            this.dataGridViewUsers.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewUsers_RowPostPaint);
            this.dataGridViewUsers.Sorted += new System.EventHandler(this.dataGridViewUsers_Sorted);
            this.dataGridViewUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewUsers_KeyDown);
            this.dataGridViewUsers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewUsers_MouseDown);
            // 
            // panelFind
            // 
            this.panelFind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.panelFind.Controls.Add(this.labelFindInfo);
            this.panelFind.Controls.Add(this.panelFindTExtBoxContainer);
            this.panelFind.Controls.Add(this.buttonNextFindResult);
            this.panelFind.Controls.Add(this.buttonFindPrevResult);
            this.panelFind.Controls.Add(this.buttonCloseFindPanel);
            this.panelFind.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFind.Location = new System.Drawing.Point(357, 74);
            this.panelFind.Name = "panelFind";
            this.panelFind.Padding = new System.Windows.Forms.Padding(3);
            this.panelFind.Size = new System.Drawing.Size(755, 36);
            this.panelFind.TabIndex = 13;
            // 
            // labelFindInfo
            // 
            this.labelFindInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.labelFindInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFindInfo.Location = new System.Drawing.Point(3, 3);
            this.labelFindInfo.Name = "labelFindInfo";
            this.labelFindInfo.Size = new System.Drawing.Size(209, 30);
            this.labelFindInfo.TabIndex = 5;
            this.labelFindInfo.Text = "-";
            this.labelFindInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFindTExtBoxContainer
            // 
            this.panelFindTExtBoxContainer.Controls.Add(this.textBoxFind);
            this.panelFindTExtBoxContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelFindTExtBoxContainer.Location = new System.Drawing.Point(465, 3);
            this.panelFindTExtBoxContainer.Name = "panelFindTExtBoxContainer";
            this.panelFindTExtBoxContainer.Padding = new System.Windows.Forms.Padding(2);
            this.panelFindTExtBoxContainer.Size = new System.Drawing.Size(200, 30);
            this.panelFindTExtBoxContainer.TabIndex = 3;
            // 
            // textBoxFind
            // 
            this.textBoxFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxFind.Location = new System.Drawing.Point(2, 2);
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.Size = new System.Drawing.Size(196, 25);
            this.textBoxFind.TabIndex = 0;
            this.textBoxFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFind_KeyDown);
            // 
            // buttonNextFindResult
            // 
            this.buttonNextFindResult.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonNextFindResult.Image = global::RenvaRex.Controls.Properties.Resources.GT_Down_24;
            this.buttonNextFindResult.Location = new System.Drawing.Point(665, 3);
            this.buttonNextFindResult.Name = "buttonNextFindResult";
            this.buttonNextFindResult.Size = new System.Drawing.Size(29, 30);
            this.buttonNextFindResult.TabIndex = 1;
            this.buttonNextFindResult.UseVisualStyleBackColor = true;
            this.buttonNextFindResult.Click += new System.EventHandler(this.buttonNextFindResult_Click);
            // 
            // buttonFindPrevResult
            // 
            this.buttonFindPrevResult.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonFindPrevResult.Image = global::RenvaRex.Controls.Properties.Resources.GT_Up_24;
            this.buttonFindPrevResult.Location = new System.Drawing.Point(694, 3);
            this.buttonFindPrevResult.Name = "buttonFindPrevResult";
            this.buttonFindPrevResult.Size = new System.Drawing.Size(29, 30);
            this.buttonFindPrevResult.TabIndex = 2;
            this.buttonFindPrevResult.UseVisualStyleBackColor = true;
            this.buttonFindPrevResult.Click += new System.EventHandler(this.buttonFindPrevResult_Click);
            // 
            // buttonCloseFindPanel
            // 
            this.buttonCloseFindPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCloseFindPanel.Image = global::RenvaRex.Controls.Properties.Resources.delete_gray_16;
            this.buttonCloseFindPanel.Location = new System.Drawing.Point(723, 3);
            this.buttonCloseFindPanel.Name = "buttonCloseFindPanel";
            this.buttonCloseFindPanel.Size = new System.Drawing.Size(29, 30);
            this.buttonCloseFindPanel.TabIndex = 4;
            this.buttonCloseFindPanel.UseVisualStyleBackColor = true;
            this.buttonCloseFindPanel.Click += new System.EventHandler(this.buttonCloseFindPanel_Click);
            // 
            // panelSplitter
            // 
            this.panelSplitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSplitter.BackgroundImage")));
            this.panelSplitter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelSplitter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSplitter.Location = new System.Drawing.Point(350, 0);
            this.panelSplitter.Name = "panelSplitter";
            this.panelSplitter.Size = new System.Drawing.Size(7, 400);
            this.panelSplitter.TabIndex = 10;
            // 
            // hiTApplicationBindingSource
            // 
            this.hiTApplicationBindingSource.DataSource = typeof(RenvaRex.Classes.HiTApplication);
            // 
            // userBindingSource
            // 
            this.userBindingSource.DataSource = typeof(RenvaRex.Classes.User);
            // 
            // timerTextBoxHIDDeviceTimeout
            // 
            this.timerTextBoxHIDDeviceTimeout.Tick += new System.EventHandler(this.timerTextBoxHIDDeviceTimeout_Tick);
            // 
            // ColumnAccessAllowed
            // 
            this.ColumnAccessAllowed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnAccessAllowed.DataPropertyName = "Allowed";
            this.ColumnAccessAllowed.HeaderText = "Allowed";
            this.ColumnAccessAllowed.MinimumWidth = 35;
            this.ColumnAccessAllowed.Name = "ColumnAccessAllowed";
            this.ColumnAccessAllowed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnAccessAllowed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnAccessAllowed.Width = 47;
            // 
            // ColumnPermissionExpiration
            // 
            this.ColumnPermissionExpiration.DataPropertyName = "PermissionExpiration";
            this.ColumnPermissionExpiration.HeaderText = "Expiration";
            this.ColumnPermissionExpiration.Name = "ColumnPermissionExpiration";
            this.ColumnPermissionExpiration.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColumnFirstName
            // 
            this.ColumnFirstName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnFirstName.DataPropertyName = "FirstName";
            this.ColumnFirstName.HeaderText = "First name";
            this.ColumnFirstName.MinimumWidth = 50;
            this.ColumnFirstName.Name = "ColumnFirstName";
            // 
            // ColumnLastName
            // 
            this.ColumnLastName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnLastName.DataPropertyName = "LastName";
            this.ColumnLastName.HeaderText = "Last name";
            this.ColumnLastName.MinimumWidth = 50;
            this.ColumnLastName.Name = "ColumnLastName";
            // 
            // ColumnCardLabel
            // 
            this.ColumnCardLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnCardLabel.DataPropertyName = "CardLabel";
            this.ColumnCardLabel.HeaderText = "Label";
            this.ColumnCardLabel.MinimumWidth = 50;
            this.ColumnCardLabel.Name = "ColumnCardLabel";
            // 
            // ColumnCardID
            // 
            this.ColumnCardID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnCardID.DataPropertyName = "CardID";
            this.ColumnCardID.HeaderText = "Card ID";
            this.ColumnCardID.MinimumWidth = 50;
            this.ColumnCardID.Name = "ColumnCardID";
            // 
            // ColumnPin
            // 
            this.ColumnPin.DataPropertyName = "Pin";
            this.ColumnPin.HeaderText = "Pin";
            this.ColumnPin.Name = "ColumnPin";
            this.ColumnPin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnNote
            // 
            this.ColumnNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnNote.DataPropertyName = "Note";
            this.ColumnNote.HeaderText = "Note";
            this.ColumnNote.MinimumWidth = 50;
            this.ColumnNote.Name = "ColumnNote";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Allowed";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Allowed";
            this.dataGridViewCheckBoxColumn1.MinimumWidth = 35;
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn1.Width = 47;
            // 
            // dataGridViewPermissionExpirationColumn1
            // 
            this.dataGridViewPermissionExpirationColumn1.DataPropertyName = "PermissionExpiration";
            this.dataGridViewPermissionExpirationColumn1.HeaderText = "Expiration";
            this.dataGridViewPermissionExpirationColumn1.Name = "dataGridViewPermissionExpirationColumn1";
            this.dataGridViewPermissionExpirationColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "FirstName";
            this.dataGridViewTextBoxColumn1.HeaderText = "First name";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "LastName";
            this.dataGridViewTextBoxColumn2.HeaderText = "Last name";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "CardLabel";
            this.dataGridViewTextBoxColumn3.HeaderText = "Label";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "CardID";
            this.dataGridViewTextBoxColumn4.HeaderText = "Card ID";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewPinColumn1
            // 
            this.dataGridViewPinColumn1.DataPropertyName = "Pin";
            this.dataGridViewPinColumn1.HeaderText = "Pin";
            this.dataGridViewPinColumn1.Name = "dataGridViewPinColumn1";
            this.dataGridViewPinColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Note";
            this.dataGridViewTextBoxColumn5.HeaderText = "Note";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            //
            // UsersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.Controls.Add(this.dataGridViewUsers);
            this.Controls.Add(this.panelFind);
            this.Controls.Add(this.panelWarnings);
            this.Controls.Add(this.panelHardwareTreeHeader);
            this.Controls.Add(this.panelSplitter);
            this.Controls.Add(this.panelUsersCommands);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UsersControl";
            this.Size = new System.Drawing.Size(1112, 400);
            this.VisibleChanged += new System.EventHandler(this.UsersControl_VisibleChanged);
            this.contextMenuStripUsersAndPermissions.ResumeLayout(false);
            this.panelUsersCommands.ResumeLayout(false);
            this.panelUsersCommands.PerformLayout();
            this.tableLayoutPanelPatterns.ResumeLayout(false);
            this.tableLayoutPanelPatterns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCollectingIDsIndex)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelCollectingIDs.ResumeLayout(false);
            this.panelCollectingIDs.PerformLayout();
            this.panelCollectingIDsInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCollectingIDs)).EndInit();
            this.panelUserTools.ResumeLayout(false);
            this.panelUserTools.PerformLayout();
            this.panelUserToolsInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserTools)).EndInit();
            this.panelUserDelete.ResumeLayout(false);
            this.panelUserDelete.PerformLayout();
            this.panelUserDeleteInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserDelete)).EndInit();
            this.panelUserNew.ResumeLayout(false);
            this.panelUserNew.PerformLayout();
            this.panelUserNewInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserNew)).EndInit();
            this.panelHardwareTreeHeader.ResumeLayout(false);
            this.panelWarnings.ResumeLayout(false);
            this.panelWarnings.PerformLayout();
            this.panelWarningPictureContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
            this.contextMenuStripTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).EndInit();
            this.panelFind.ResumeLayout(false);
            this.panelFindTExtBoxContainer.ResumeLayout(false);
            this.panelFindTExtBoxContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hiTApplicationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
