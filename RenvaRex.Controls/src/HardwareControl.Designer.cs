namespace RenvaRex.Controls
{
    partial class HardwareControl
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareControl));
            this.panelHardwareCommands = new System.Windows.Forms.Panel();
            this.checkBoxAutomaticallyAdjustClockForSummertime = new System.Windows.Forms.CheckBox();
            this.panelSeparator3 = new System.Windows.Forms.Panel();
            this.panelHardwareTools = new System.Windows.Forms.Panel();
            this.panelHardwareToolsInner = new System.Windows.Forms.Panel();
            this.labelHardwareToolsDescription = new System.Windows.Forms.Label();
            this.linkLabelTools = new System.Windows.Forms.LinkLabel();
            this.pictureBoxHardwareTools = new System.Windows.Forms.PictureBox();
            this.panelSeparator2 = new System.Windows.Forms.Panel();
            this.panelHardwareDelete = new System.Windows.Forms.Panel();
            this.panelHardwareDeleteInner = new System.Windows.Forms.Panel();
            this.labelHardwareDeleteDescription = new System.Windows.Forms.Label();
            this.linkLabelHardwareDelete = new System.Windows.Forms.LinkLabel();
            this.pictureBoxHardwareDelete = new System.Windows.Forms.PictureBox();
            this.panelSeparator1 = new System.Windows.Forms.Panel();
            this.panelHardwareAdd = new System.Windows.Forms.Panel();
            this.panelHardwareAddInner = new System.Windows.Forms.Panel();
            this.labelHardwareAddDescription = new System.Windows.Forms.Label();
            this.linkLabelHardwareAdd = new System.Windows.Forms.LinkLabel();
            this.pictureBoxHardwareAdd = new System.Windows.Forms.PictureBox();
            this.treeViewHardware = new CodersLab.Windows.Controls.TreeView();
            this.contextMenuStripHardware = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cONLANTCPIPCommunicationLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cONUSBserialCommunicationLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.gOreaderModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuretelnetTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignIPAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.exploreCommunicationLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testRS485ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignHWAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetallDevicesConnectedToCommunicationLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderWithLogFilesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.changeCommunicationLineTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.upgradeDeviceTFFWToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.enableReadingEventsArchiveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.disableReadingEventsArchiveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.connectNowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.doNotConnectNowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.openDoorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListHardwareIcons = new System.Windows.Forms.ImageList(this.components);
            this.panelModuleSettingHeader = new System.Windows.Forms.Panel();
            this.labelSelectedModuleInfo = new System.Windows.Forms.Label();
            this.contextMenuStripReaderDescription = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelLicenseHTP = new System.Windows.Forms.Panel();
            this.pictureBoxLicenseSchedules = new System.Windows.Forms.PictureBox();
            this.labelLicenseComma2 = new System.Windows.Forms.Label();
            this.panelLicenseHEA = new System.Windows.Forms.Panel();
            this.pictureBoxLicenseEvents = new System.Windows.Forms.PictureBox();
            this.labelModuleSetting = new System.Windows.Forms.Label();
            this.contextMenuStripDebug = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelHardwareStructureHeader = new System.Windows.Forms.Panel();
            this.labelHardwareStructureInfo = new System.Windows.Forms.Label();
            this.labelHardwareStructure = new System.Windows.Forms.Label();
            this.contextMenuStripHardwareAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAddConTcp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddConUsb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAddGo = new System.Windows.Forms.ToolStripMenuItem();
            this.panelHardwareStructure = new System.Windows.Forms.Panel();
            this.panelHardwareWarning = new System.Windows.Forms.Panel();
            this.labelHardwareWarning = new System.Windows.Forms.Label();
            this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this.panelSelectedModuleSettingContainer = new System.Windows.Forms.Panel();
            this.panelSelectedModuleSetting = new System.Windows.Forms.Panel();
            this.contextMenuStripHardwareTools = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.configuretelnetTerminalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.assignIPAddressToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultSettingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.exploreCommunicationLineToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.testRS485ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.assignHWAddressToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.resetallConnectedDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderWithLogFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.changeCommunicationLineTypeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.upgradeDeviceTFFWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.enableReadingEventsArchiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableReadingEventsArchiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doNotConnectNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerTreeViewHardwareTextChanged = new System.Windows.Forms.Timer(this.components);
            this.toolTipLicenses = new System.Windows.Forms.ToolTip(this.components);
            this.panelSplitter = new System.Windows.Forms.Panel();
            this.timerOpenDoor = new System.Windows.Forms.Timer(this.components);
            this.activate2ndOutputFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelHardwareCommands.SuspendLayout();
            this.panelHardwareTools.SuspendLayout();
            this.panelHardwareToolsInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHardwareTools)).BeginInit();
            this.panelHardwareDelete.SuspendLayout();
            this.panelHardwareDeleteInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHardwareDelete)).BeginInit();
            this.panelHardwareAdd.SuspendLayout();
            this.panelHardwareAddInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHardwareAdd)).BeginInit();
            this.contextMenuStripHardware.SuspendLayout();
            this.panelModuleSettingHeader.SuspendLayout();
            this.contextMenuStripReaderDescription.SuspendLayout();
            this.panelLicenseHTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLicenseSchedules)).BeginInit();
            this.panelLicenseHEA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLicenseEvents)).BeginInit();
            this.contextMenuStripDebug.SuspendLayout();
            this.panelHardwareStructureHeader.SuspendLayout();
            this.contextMenuStripHardwareAdd.SuspendLayout();
            this.panelHardwareStructure.SuspendLayout();
            this.panelHardwareWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
            this.panelSelectedModuleSettingContainer.SuspendLayout();
            this.contextMenuStripHardwareTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHardwareCommands
            // 
            this.panelHardwareCommands.AutoScroll = true;
            this.panelHardwareCommands.Controls.Add(this.checkBoxAutomaticallyAdjustClockForSummertime);
            this.panelHardwareCommands.Controls.Add(this.panelSeparator3);
            this.panelHardwareCommands.Controls.Add(this.panelHardwareTools);
            this.panelHardwareCommands.Controls.Add(this.panelSeparator2);
            this.panelHardwareCommands.Controls.Add(this.panelHardwareDelete);
            this.panelHardwareCommands.Controls.Add(this.panelSeparator1);
            this.panelHardwareCommands.Controls.Add(this.panelHardwareAdd);
            this.panelHardwareCommands.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelHardwareCommands.Location = new System.Drawing.Point(0, 0);
            this.panelHardwareCommands.Name = "panelHardwareCommands";
            this.panelHardwareCommands.Padding = new System.Windows.Forms.Padding(8, 8, 3, 8);
            this.panelHardwareCommands.Size = new System.Drawing.Size(350, 574);
            this.panelHardwareCommands.TabIndex = 9;
            // 
            // checkBoxAutomaticallyAdjustClockForSummertime
            // 
            this.checkBoxAutomaticallyAdjustClockForSummertime.AutoSize = true;
            this.checkBoxAutomaticallyAdjustClockForSummertime.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkBoxAutomaticallyAdjustClockForSummertime.Location = new System.Drawing.Point(8, 545);
            this.checkBoxAutomaticallyAdjustClockForSummertime.Name = "checkBoxAutomaticallyAdjustClockForSummertime";
            this.checkBoxAutomaticallyAdjustClockForSummertime.Size = new System.Drawing.Size(339, 21);
            this.checkBoxAutomaticallyAdjustClockForSummertime.TabIndex = 13;
            this.checkBoxAutomaticallyAdjustClockForSummertime.Text = "Automatically adjust clock for summer time";
            this.checkBoxAutomaticallyAdjustClockForSummertime.UseVisualStyleBackColor = true;
            this.checkBoxAutomaticallyAdjustClockForSummertime.CheckedChanged += new System.EventHandler(this.checkBoxAutomaticallyAdjustClockForSummertime_CheckedChanged);
            // 
            // panelSeparator3
            // 
            this.panelSeparator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeparator3.Location = new System.Drawing.Point(8, 198);
            this.panelSeparator3.Name = "panelSeparator3";
            this.panelSeparator3.Size = new System.Drawing.Size(339, 8);
            this.panelSeparator3.TabIndex = 7;
            // 
            // panelHardwareTools
            // 
            this.panelHardwareTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelHardwareTools.Controls.Add(this.panelHardwareToolsInner);
            this.panelHardwareTools.Controls.Add(this.pictureBoxHardwareTools);
            this.panelHardwareTools.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelHardwareTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHardwareTools.Location = new System.Drawing.Point(8, 140);
            this.panelHardwareTools.Name = "panelHardwareTools";
            this.panelHardwareTools.Padding = new System.Windows.Forms.Padding(2);
            this.panelHardwareTools.Size = new System.Drawing.Size(339, 58);
            this.panelHardwareTools.TabIndex = 9;
            this.panelHardwareTools.TabStop = true;
            this.panelHardwareTools.Click += new System.EventHandler(this.ToolsClick);
            this.panelHardwareTools.MouseEnter += new System.EventHandler(this.panelCommandMouseEnter);
            this.panelHardwareTools.MouseLeave += new System.EventHandler(this.panelCommandMouseLeave);
            // 
            // panelHardwareToolsInner
            // 
            this.panelHardwareToolsInner.Controls.Add(this.labelHardwareToolsDescription);
            this.panelHardwareToolsInner.Controls.Add(this.linkLabelTools);
            this.panelHardwareToolsInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHardwareToolsInner.Location = new System.Drawing.Point(38, 2);
            this.panelHardwareToolsInner.Name = "panelHardwareToolsInner";
            this.panelHardwareToolsInner.Padding = new System.Windows.Forms.Padding(4, 1, 4, 4);
            this.panelHardwareToolsInner.Size = new System.Drawing.Size(299, 54);
            this.panelHardwareToolsInner.TabIndex = 0;
            this.panelHardwareToolsInner.Click += new System.EventHandler(this.ToolsClick);
            this.panelHardwareToolsInner.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.panelHardwareToolsInner.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // labelHardwareToolsDescription
            // 
            this.labelHardwareToolsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHardwareToolsDescription.Location = new System.Drawing.Point(4, 28);
            this.labelHardwareToolsDescription.Name = "labelHardwareToolsDescription";
            this.labelHardwareToolsDescription.Size = new System.Drawing.Size(291, 22);
            this.labelHardwareToolsDescription.TabIndex = 1;
            this.labelHardwareToolsDescription.Text = "Explore communication line, set HW address...";
            this.labelHardwareToolsDescription.Click += new System.EventHandler(this.ToolsClick);
            this.labelHardwareToolsDescription.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.labelHardwareToolsDescription.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // linkLabelTools
            // 
            this.linkLabelTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelTools.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelTools.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabelTools.Location = new System.Drawing.Point(4, 1);
            this.linkLabelTools.Name = "linkLabelTools";
            this.linkLabelTools.Size = new System.Drawing.Size(291, 27);
            this.linkLabelTools.TabIndex = 0;
            this.linkLabelTools.TabStop = true;
            this.linkLabelTools.Text = "Tools";
            this.linkLabelTools.Click += new System.EventHandler(this.ToolsClick);
            this.linkLabelTools.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.linkLabelTools.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // pictureBoxHardwareTools
            // 
            this.pictureBoxHardwareTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxHardwareTools.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHardwareTools.Image")));
            this.pictureBoxHardwareTools.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxHardwareTools.Name = "pictureBoxHardwareTools";
            this.pictureBoxHardwareTools.Size = new System.Drawing.Size(36, 54);
            this.pictureBoxHardwareTools.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxHardwareTools.TabIndex = 0;
            this.pictureBoxHardwareTools.TabStop = false;
            this.pictureBoxHardwareTools.Click += new System.EventHandler(this.ToolsClick);
            this.pictureBoxHardwareTools.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.pictureBoxHardwareTools.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // panelSeparator2
            // 
            this.panelSeparator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeparator2.Location = new System.Drawing.Point(8, 132);
            this.panelSeparator2.Name = "panelSeparator2";
            this.panelSeparator2.Size = new System.Drawing.Size(339, 8);
            this.panelSeparator2.TabIndex = 12;
            // 
            // panelHardwareDelete
            // 
            this.panelHardwareDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelHardwareDelete.Controls.Add(this.panelHardwareDeleteInner);
            this.panelHardwareDelete.Controls.Add(this.pictureBoxHardwareDelete);
            this.panelHardwareDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelHardwareDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHardwareDelete.Location = new System.Drawing.Point(8, 74);
            this.panelHardwareDelete.Name = "panelHardwareDelete";
            this.panelHardwareDelete.Padding = new System.Windows.Forms.Padding(2);
            this.panelHardwareDelete.Size = new System.Drawing.Size(339, 58);
            this.panelHardwareDelete.TabIndex = 8;
            this.panelHardwareDelete.TabStop = true;
            this.panelHardwareDelete.Click += new System.EventHandler(this.HardwareDeleteClick);
            this.panelHardwareDelete.MouseEnter += new System.EventHandler(this.panelCommandMouseEnter);
            this.panelHardwareDelete.MouseLeave += new System.EventHandler(this.panelCommandMouseLeave);
            // 
            // panelHardwareDeleteInner
            // 
            this.panelHardwareDeleteInner.Controls.Add(this.labelHardwareDeleteDescription);
            this.panelHardwareDeleteInner.Controls.Add(this.linkLabelHardwareDelete);
            this.panelHardwareDeleteInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHardwareDeleteInner.Location = new System.Drawing.Point(38, 2);
            this.panelHardwareDeleteInner.Name = "panelHardwareDeleteInner";
            this.panelHardwareDeleteInner.Padding = new System.Windows.Forms.Padding(4, 1, 4, 4);
            this.panelHardwareDeleteInner.Size = new System.Drawing.Size(299, 54);
            this.panelHardwareDeleteInner.TabIndex = 0;
            this.panelHardwareDeleteInner.Click += new System.EventHandler(this.HardwareDeleteClick);
            this.panelHardwareDeleteInner.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.panelHardwareDeleteInner.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // labelHardwareDeleteDescription
            // 
            this.labelHardwareDeleteDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHardwareDeleteDescription.Location = new System.Drawing.Point(4, 28);
            this.labelHardwareDeleteDescription.Name = "labelHardwareDeleteDescription";
            this.labelHardwareDeleteDescription.Size = new System.Drawing.Size(291, 22);
            this.labelHardwareDeleteDescription.TabIndex = 1;
            this.labelHardwareDeleteDescription.Text = "Delete selected hardware component";
            this.labelHardwareDeleteDescription.Click += new System.EventHandler(this.HardwareDeleteClick);
            this.labelHardwareDeleteDescription.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.labelHardwareDeleteDescription.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // linkLabelHardwareDelete
            // 
            this.linkLabelHardwareDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelHardwareDelete.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelHardwareDelete.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabelHardwareDelete.Location = new System.Drawing.Point(4, 1);
            this.linkLabelHardwareDelete.Name = "linkLabelHardwareDelete";
            this.linkLabelHardwareDelete.Size = new System.Drawing.Size(291, 27);
            this.linkLabelHardwareDelete.TabIndex = 0;
            this.linkLabelHardwareDelete.TabStop = true;
            this.linkLabelHardwareDelete.Text = "Delete";
            this.linkLabelHardwareDelete.Click += new System.EventHandler(this.HardwareDeleteClick);
            this.linkLabelHardwareDelete.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.linkLabelHardwareDelete.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // pictureBoxHardwareDelete
            // 
            this.pictureBoxHardwareDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxHardwareDelete.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHardwareDelete.Image")));
            this.pictureBoxHardwareDelete.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxHardwareDelete.Name = "pictureBoxHardwareDelete";
            this.pictureBoxHardwareDelete.Size = new System.Drawing.Size(36, 54);
            this.pictureBoxHardwareDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxHardwareDelete.TabIndex = 1;
            this.pictureBoxHardwareDelete.TabStop = false;
            this.pictureBoxHardwareDelete.Click += new System.EventHandler(this.HardwareDeleteClick);
            this.pictureBoxHardwareDelete.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.pictureBoxHardwareDelete.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // panelSeparator1
            // 
            this.panelSeparator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeparator1.Location = new System.Drawing.Point(8, 66);
            this.panelSeparator1.Name = "panelSeparator1";
            this.panelSeparator1.Size = new System.Drawing.Size(339, 8);
            this.panelSeparator1.TabIndex = 10;
            // 
            // panelHardwareAdd
            // 
            this.panelHardwareAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelHardwareAdd.Controls.Add(this.panelHardwareAddInner);
            this.panelHardwareAdd.Controls.Add(this.pictureBoxHardwareAdd);
            this.panelHardwareAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelHardwareAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHardwareAdd.Location = new System.Drawing.Point(8, 8);
            this.panelHardwareAdd.Name = "panelHardwareAdd";
            this.panelHardwareAdd.Padding = new System.Windows.Forms.Padding(2);
            this.panelHardwareAdd.Size = new System.Drawing.Size(339, 58);
            this.panelHardwareAdd.TabIndex = 6;
            this.panelHardwareAdd.TabStop = true;
            this.panelHardwareAdd.Click += new System.EventHandler(this.HardwareAddClick);
            this.panelHardwareAdd.MouseEnter += new System.EventHandler(this.panelCommandMouseEnter);
            this.panelHardwareAdd.MouseLeave += new System.EventHandler(this.panelCommandMouseLeave);
            // 
            // panelHardwareAddInner
            // 
            this.panelHardwareAddInner.Controls.Add(this.labelHardwareAddDescription);
            this.panelHardwareAddInner.Controls.Add(this.linkLabelHardwareAdd);
            this.panelHardwareAddInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHardwareAddInner.Location = new System.Drawing.Point(38, 2);
            this.panelHardwareAddInner.Name = "panelHardwareAddInner";
            this.panelHardwareAddInner.Padding = new System.Windows.Forms.Padding(4, 1, 4, 4);
            this.panelHardwareAddInner.Size = new System.Drawing.Size(299, 54);
            this.panelHardwareAddInner.TabIndex = 0;
            this.panelHardwareAddInner.Click += new System.EventHandler(this.HardwareAddClick);
            this.panelHardwareAddInner.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.panelHardwareAddInner.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // labelHardwareAddDescription
            // 
            this.labelHardwareAddDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHardwareAddDescription.Location = new System.Drawing.Point(4, 28);
            this.labelHardwareAddDescription.Name = "labelHardwareAddDescription";
            this.labelHardwareAddDescription.Size = new System.Drawing.Size(291, 22);
            this.labelHardwareAddDescription.TabIndex = 1;
            this.labelHardwareAddDescription.Text = "Add communication line or reader module";
            this.labelHardwareAddDescription.Click += new System.EventHandler(this.HardwareAddClick);
            this.labelHardwareAddDescription.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.labelHardwareAddDescription.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // linkLabelHardwareAdd
            // 
            this.linkLabelHardwareAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelHardwareAdd.Font = new System.Drawing.Font("Segoe UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelHardwareAdd.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabelHardwareAdd.Location = new System.Drawing.Point(4, 1);
            this.linkLabelHardwareAdd.Name = "linkLabelHardwareAdd";
            this.linkLabelHardwareAdd.Size = new System.Drawing.Size(291, 27);
            this.linkLabelHardwareAdd.TabIndex = 0;
            this.linkLabelHardwareAdd.TabStop = true;
            this.linkLabelHardwareAdd.Text = "Add";
            this.linkLabelHardwareAdd.Click += new System.EventHandler(this.HardwareAddClick);
            this.linkLabelHardwareAdd.MouseEnter += new System.EventHandler(this.panelCommandInnerControlEnter);
            this.linkLabelHardwareAdd.MouseLeave += new System.EventHandler(this.panelCommandInnerControlLeave);
            // 
            // pictureBoxHardwareAdd
            // 
            this.pictureBoxHardwareAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxHardwareAdd.Image = global::RenvaRex.Controls.Properties.Resources.hardware_new_36;
            this.pictureBoxHardwareAdd.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxHardwareAdd.Name = "pictureBoxHardwareAdd";
            this.pictureBoxHardwareAdd.Size = new System.Drawing.Size(36, 54);
            this.pictureBoxHardwareAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxHardwareAdd.TabIndex = 1;
            this.pictureBoxHardwareAdd.TabStop = false;
            this.pictureBoxHardwareAdd.Click += new System.EventHandler(this.HardwareAddClick);
            this.pictureBoxHardwareAdd.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            this.pictureBoxHardwareAdd.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            // 
            // treeViewHardware
            // 
            this.treeViewHardware.BackColor = System.Drawing.Color.White;
            this.treeViewHardware.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewHardware.ContextMenuStrip = this.contextMenuStripHardware;
            this.treeViewHardware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewHardware.HideSelection = false;
            this.treeViewHardware.ImageIndex = 0;
            this.treeViewHardware.ImageList = this.imageListHardwareIcons;
            this.treeViewHardware.Location = new System.Drawing.Point(0, 38);
            this.treeViewHardware.Name = "treeViewHardware";
            this.treeViewHardware.SelectedImageIndex = 0;
            this.treeViewHardware.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.treeViewHardware.SelectionMode = CodersLab.Windows.Controls.TreeViewSelectionMode.MultiSelectSameParent;
            this.treeViewHardware.Size = new System.Drawing.Size(695, 220);
            this.treeViewHardware.TabIndex = 0;
            this.treeViewHardware.SelectionsChanged += new System.EventHandler(this.treeViewHardware_SelectionsChanged);
            this.treeViewHardware.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewHardware_KeyDown);
            this.treeViewHardware.MouseLeave += new System.EventHandler(this.treeViewHardware_MouseLeave);
            this.treeViewHardware.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeViewHardware_MouseMove);
            // 
            // contextMenuStripHardware
            // 
            this.contextMenuStripHardware.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.contextMenuStripHardware.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.toolStripMenuItem3,
            this.openDoorToolStripMenuItem,
            this.activate2ndOutputFunctionToolStripMenuItem});
            this.contextMenuStripHardware.Name = "contextMenuStrip1";
            this.contextMenuStripHardware.Size = new System.Drawing.Size(240, 142);
            this.contextMenuStripHardware.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripHardware_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cONLANTCPIPCommunicationLineToolStripMenuItem,
            this.cONUSBserialCommunicationLineToolStripMenuItem,
            this.toolStripMenuItem2,
            this.gOreaderModuleToolStripMenuItem});
            this.addToolStripMenuItem.Image = global::RenvaRex.Controls.Properties.Resources.Hardware_new_16;
            this.addToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.ShortcutKeyDisplayString = "Insert";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.addToolStripMenuItem.Text = "Add";
            // 
            // cONLANTCPIPCommunicationLineToolStripMenuItem
            // 
            this.cONLANTCPIPCommunicationLineToolStripMenuItem.Name = "cONLANTCPIPCommunicationLineToolStripMenuItem";
            this.cONLANTCPIPCommunicationLineToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.cONLANTCPIPCommunicationLineToolStripMenuItem.Text = "CON-LAN (TCP/IP communication line)";
            this.cONLANTCPIPCommunicationLineToolStripMenuItem.Click += new System.EventHandler(this.networkLineToolStripMenuItem_Click);
            // 
            // cONUSBserialCommunicationLineToolStripMenuItem
            // 
            this.cONUSBserialCommunicationLineToolStripMenuItem.Name = "cONUSBserialCommunicationLineToolStripMenuItem";
            this.cONUSBserialCommunicationLineToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.cONUSBserialCommunicationLineToolStripMenuItem.Text = "CON-USB (serial communication line)";
            this.cONUSBserialCommunicationLineToolStripMenuItem.Click += new System.EventHandler(this.serialLineToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(294, 6);
            // 
            // gOreaderModuleToolStripMenuItem
            // 
            this.gOreaderModuleToolStripMenuItem.Name = "gOreaderModuleToolStripMenuItem";
            this.gOreaderModuleToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.gOreaderModuleToolStripMenuItem.Text = "GO (reader module)";
            this.gOreaderModuleToolStripMenuItem.Click += new System.EventHandler(this.hiTReaderToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeyDisplayString = "Delete";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.HardwareDeleteClick);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pingToolStripMenuItem,
            this.configuretelnetTerminalToolStripMenuItem,
            this.assignIPAddressToolStripMenuItem,
            this.toolStripMenuItem4,
            this.defaultSettingToolStripMenuItem,
            this.toolStripMenuItem10,
            this.exploreCommunicationLineToolStripMenuItem,
            this.testRS485ToolStripMenuItem,
            this.assignHWAddressToolStripMenuItem,
            this.resetallDevicesConnectedToCommunicationLineToolStripMenuItem,
            this.openFolderWithLogFilesToolStripMenuItem1,
            this.toolStripMenuItem7,
            this.changeCommunicationLineTypeToolStripMenuItem,
            this.toolStripMenuItem9,
            this.upgradeDeviceTFFWToolStripMenuItem1,
            this.toolStripMenuItem13,
            this.enableReadingEventsArchiveToolStripMenuItem1,
            this.disableReadingEventsArchiveToolStripMenuItem1,
            this.connectNowToolStripMenuItem1,
            this.doNotConnectNowToolStripMenuItem1});
            this.toolsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toolsToolStripMenuItem.Image")));
            this.toolsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // pingToolStripMenuItem
            // 
            this.pingToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pingToolStripMenuItem.Image")));
            this.pingToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pingToolStripMenuItem.Name = "pingToolStripMenuItem";
            this.pingToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.pingToolStripMenuItem.Text = "Ping...";
            this.pingToolStripMenuItem.Click += new System.EventHandler(this.pingToolStripMenuItem_Click);
            // 
            // configuretelnetTerminalToolStripMenuItem
            // 
            this.configuretelnetTerminalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("configuretelnetTerminalToolStripMenuItem.Image")));
            this.configuretelnetTerminalToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.configuretelnetTerminalToolStripMenuItem.Name = "configuretelnetTerminalToolStripMenuItem";
            this.configuretelnetTerminalToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.configuretelnetTerminalToolStripMenuItem.Text = "Configure (telnet terminal)...";
            this.configuretelnetTerminalToolStripMenuItem.Click += new System.EventHandler(this.configuretelnetTerminalToolStripMenuItem_Click);
            // 
            // assignIPAddressToolStripMenuItem
            // 
            this.assignIPAddressToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("assignIPAddressToolStripMenuItem.Image")));
            this.assignIPAddressToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.assignIPAddressToolStripMenuItem.Name = "assignIPAddressToolStripMenuItem";
            this.assignIPAddressToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.assignIPAddressToolStripMenuItem.Text = "Assign IP address...";
            this.assignIPAddressToolStripMenuItem.Click += new System.EventHandler(this.assignIPAddressToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(373, 6);
            // 
            // defaultSettingToolStripMenuItem
            // 
            this.defaultSettingToolStripMenuItem.Image = global::RenvaRex.Controls.Properties.Resources.anchor_16;
            this.defaultSettingToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.defaultSettingToolStripMenuItem.Name = "defaultSettingToolStripMenuItem";
            this.defaultSettingToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.defaultSettingToolStripMenuItem.Text = "Default setting...";
            this.defaultSettingToolStripMenuItem.Click += new System.EventHandler(this.defaultSettingToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(373, 6);
            // 
            // exploreCommunicationLineToolStripMenuItem
            // 
            this.exploreCommunicationLineToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exploreCommunicationLineToolStripMenuItem.Image")));
            this.exploreCommunicationLineToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exploreCommunicationLineToolStripMenuItem.Name = "exploreCommunicationLineToolStripMenuItem";
            this.exploreCommunicationLineToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.exploreCommunicationLineToolStripMenuItem.Text = "Explore communication line...";
            this.exploreCommunicationLineToolStripMenuItem.Click += new System.EventHandler(this.exploreCommunicationLineToolStripMenuItem_Click);
            // 
            // testRS485ToolStripMenuItem
            // 
            this.testRS485ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("testRS485ToolStripMenuItem.Image")));
            this.testRS485ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.testRS485ToolStripMenuItem.Name = "testRS485ToolStripMenuItem";
            this.testRS485ToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.testRS485ToolStripMenuItem.Text = "Test RS 485...";
            this.testRS485ToolStripMenuItem.Click += new System.EventHandler(this.testRS485ToolStripMenuItem_Click);
            // 
            // assignHWAddressToolStripMenuItem
            // 
            this.assignHWAddressToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("assignHWAddressToolStripMenuItem.Image")));
            this.assignHWAddressToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.assignHWAddressToolStripMenuItem.Name = "assignHWAddressToolStripMenuItem";
            this.assignHWAddressToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.assignHWAddressToolStripMenuItem.Text = "Assign HW address...";
            this.assignHWAddressToolStripMenuItem.Click += new System.EventHandler(this.assignHWAddressToolStripMenuItem_Click);
            // 
            // resetallDevicesConnectedToCommunicationLineToolStripMenuItem
            // 
            this.resetallDevicesConnectedToCommunicationLineToolStripMenuItem.Image = global::RenvaRex.Controls.Properties.Resources.setting_16;
            this.resetallDevicesConnectedToCommunicationLineToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.resetallDevicesConnectedToCommunicationLineToolStripMenuItem.Name = "resetallDevicesConnectedToCommunicationLineToolStripMenuItem";
            this.resetallDevicesConnectedToCommunicationLineToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.resetallDevicesConnectedToCommunicationLineToolStripMenuItem.Text = "Reset (all devices connected to communication line)";
            this.resetallDevicesConnectedToCommunicationLineToolStripMenuItem.Click += new System.EventHandler(this.resetallDevicesConnectedToCommunicationLineToolStripMenuItem_Click);
            // 
            // openFolderWithLogFilesToolStripMenuItem1
            // 
            this.openFolderWithLogFilesToolStripMenuItem1.Image = global::RenvaRex.Controls.Properties.Resources.folder_open_161;
            this.openFolderWithLogFilesToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openFolderWithLogFilesToolStripMenuItem1.Name = "openFolderWithLogFilesToolStripMenuItem1";
            this.openFolderWithLogFilesToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.openFolderWithLogFilesToolStripMenuItem1.Text = "Open folder with communication log files...";
            this.openFolderWithLogFilesToolStripMenuItem1.Click += new System.EventHandler(this.openFolderWithLogFilesToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(373, 6);
            // 
            // changeCommunicationLineTypeToolStripMenuItem
            // 
            this.changeCommunicationLineTypeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("changeCommunicationLineTypeToolStripMenuItem.Image")));
            this.changeCommunicationLineTypeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.changeCommunicationLineTypeToolStripMenuItem.Name = "changeCommunicationLineTypeToolStripMenuItem";
            this.changeCommunicationLineTypeToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.changeCommunicationLineTypeToolStripMenuItem.Text = "Change conmmunication line type";
            this.changeCommunicationLineTypeToolStripMenuItem.Click += new System.EventHandler(this.changeCommunicationLineTypeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(373, 6);
            // 
            // upgradeDeviceTFFWToolStripMenuItem1
            // 
            this.upgradeDeviceTFFWToolStripMenuItem1.Image = global::RenvaRex.Controls.Properties.Resources.setting_16;
            this.upgradeDeviceTFFWToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.upgradeDeviceTFFWToolStripMenuItem1.Name = "upgradeDeviceTFFWToolStripMenuItem1";
            this.upgradeDeviceTFFWToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.upgradeDeviceTFFWToolStripMenuItem1.Text = "Upgrade device (TFFW)...";
            this.upgradeDeviceTFFWToolStripMenuItem1.Click += new System.EventHandler(this.upgradeDeviceTFFWToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(373, 6);
            // 
            // enableReadingEventsArchiveToolStripMenuItem1
            // 
            this.enableReadingEventsArchiveToolStripMenuItem1.Name = "enableReadingEventsArchiveToolStripMenuItem1";
            this.enableReadingEventsArchiveToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.enableReadingEventsArchiveToolStripMenuItem1.Text = "Enable reading events archive...";
            this.enableReadingEventsArchiveToolStripMenuItem1.Click += new System.EventHandler(this.enableReadingEventsArchiveToolStripMenuItem_Click);
            // 
            // disableReadingEventsArchiveToolStripMenuItem1
            // 
            this.disableReadingEventsArchiveToolStripMenuItem1.Name = "disableReadingEventsArchiveToolStripMenuItem1";
            this.disableReadingEventsArchiveToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.disableReadingEventsArchiveToolStripMenuItem1.Text = "Disable reading events archive...";
            this.disableReadingEventsArchiveToolStripMenuItem1.Click += new System.EventHandler(this.disableReadingEventsArchiveToolStripMenuItem_Click);
            // 
            // connectNowToolStripMenuItem1
            // 
            this.connectNowToolStripMenuItem1.Name = "connectNowToolStripMenuItem1";
            this.connectNowToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.connectNowToolStripMenuItem1.Text = "Connect now";
            this.connectNowToolStripMenuItem1.Click += new System.EventHandler(this.connectNowToolStripMenuItem_Click);
            // 
            // doNotConnectNowToolStripMenuItem1
            // 
            this.doNotConnectNowToolStripMenuItem1.Name = "doNotConnectNowToolStripMenuItem1";
            this.doNotConnectNowToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.doNotConnectNowToolStripMenuItem1.Text = "Do not connect now";
            this.doNotConnectNowToolStripMenuItem1.Click += new System.EventHandler(this.doNotConnectNowToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(236, 6);
            // 
            // openDoorToolStripMenuItem
            // 
            this.openDoorToolStripMenuItem.Name = "openDoorToolStripMenuItem";
            this.openDoorToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.openDoorToolStripMenuItem.Text = "Open door";
            this.openDoorToolStripMenuItem.Click += new System.EventHandler(this.openDoorToolStripMenuItem_Click);
            // 
            // imageListHardwareIcons
            // 
            this.imageListHardwareIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHardwareIcons.ImageStream")));
            this.imageListHardwareIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHardwareIcons.Images.SetKeyName(0, "computer_36.png");
            this.imageListHardwareIcons.Images.SetKeyName(1, "tcp_plug_36.png");
            this.imageListHardwareIcons.Images.SetKeyName(2, "tcp_plug_36_disabled.png");
            this.imageListHardwareIcons.Images.SetKeyName(3, "tcp_plug_36_error.png");
            this.imageListHardwareIcons.Images.SetKeyName(4, "tcp_plug_36_disabled_error.png");
            this.imageListHardwareIcons.Images.SetKeyName(5, "usb_plug_36.png");
            this.imageListHardwareIcons.Images.SetKeyName(6, "usb_plug_36_disabled.png");
            this.imageListHardwareIcons.Images.SetKeyName(7, "usb_plug_36_error.png");
            this.imageListHardwareIcons.Images.SetKeyName(8, "usb_plug_36_disabled_error.png");
            this.imageListHardwareIcons.Images.SetKeyName(9, "reader_36.png");
            this.imageListHardwareIcons.Images.SetKeyName(10, "reader_36_disabled.png");
            this.imageListHardwareIcons.Images.SetKeyName(11, "reader_36_error.png");
            this.imageListHardwareIcons.Images.SetKeyName(12, "reader_36_gray.png");
            this.imageListHardwareIcons.Images.SetKeyName(13, "reader_36_disabled_error.png");
            // 
            // panelModuleSettingHeader
            // 
            this.panelModuleSettingHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelModuleSettingHeader.Controls.Add(this.labelSelectedModuleInfo);
            this.panelModuleSettingHeader.Controls.Add(this.panelLicenseHTP);
            this.panelModuleSettingHeader.Controls.Add(this.labelLicenseComma2);
            this.panelModuleSettingHeader.Controls.Add(this.panelLicenseHEA);
            this.panelModuleSettingHeader.Controls.Add(this.labelModuleSetting);
            this.panelModuleSettingHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelModuleSettingHeader.Location = new System.Drawing.Point(0, 0);
            this.panelModuleSettingHeader.Name = "panelModuleSettingHeader";
            this.panelModuleSettingHeader.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.panelModuleSettingHeader.Size = new System.Drawing.Size(695, 38);
            this.panelModuleSettingHeader.TabIndex = 2;
            // 
            // labelSelectedModuleInfo
            // 
            this.labelSelectedModuleInfo.ContextMenuStrip = this.contextMenuStripReaderDescription;
            this.labelSelectedModuleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSelectedModuleInfo.Location = new System.Drawing.Point(244, 0);
            this.labelSelectedModuleInfo.Name = "labelSelectedModuleInfo";
            this.labelSelectedModuleInfo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.labelSelectedModuleInfo.Size = new System.Drawing.Size(396, 38);
            this.labelSelectedModuleInfo.TabIndex = 2;
            this.labelSelectedModuleInfo.Text = "Unknown";
            this.labelSelectedModuleInfo.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // contextMenuStripReaderDescription
            // 
            this.contextMenuStripReaderDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.contextMenuStripReaderDescription.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToClipboardToolStripMenuItem});
            this.contextMenuStripReaderDescription.Name = "contextMenuStripReaderDescription";
            this.contextMenuStripReaderDescription.Size = new System.Drawing.Size(183, 26);
            this.contextMenuStripReaderDescription.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripReaderDescription_Opening);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Image = global::RenvaRex.Controls.Properties.Resources.clipboard_copy_16;
            this.copyToClipboardToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // panelLicenseHTP
            // 
            this.panelLicenseHTP.Controls.Add(this.pictureBoxLicenseSchedules);
            this.panelLicenseHTP.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelLicenseHTP.Location = new System.Drawing.Point(640, 0);
            this.panelLicenseHTP.Name = "panelLicenseHTP";
            this.panelLicenseHTP.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelLicenseHTP.Size = new System.Drawing.Size(16, 38);
            this.panelLicenseHTP.TabIndex = 5;
            // 
            // pictureBoxLicenseSchedules
            // 
            this.pictureBoxLicenseSchedules.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBoxLicenseSchedules.Image = global::RenvaRex.Controls.Properties.Resources.schedule_deleted_16;
            this.pictureBoxLicenseSchedules.Location = new System.Drawing.Point(0, 21);
            this.pictureBoxLicenseSchedules.Name = "pictureBoxLicenseSchedules";
            this.pictureBoxLicenseSchedules.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxLicenseSchedules.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLicenseSchedules.TabIndex = 6;
            this.pictureBoxLicenseSchedules.TabStop = false;
            // 
            // labelLicenseComma2
            // 
            this.labelLicenseComma2.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelLicenseComma2.Location = new System.Drawing.Point(656, 0);
            this.labelLicenseComma2.Name = "labelLicenseComma2";
            this.labelLicenseComma2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.labelLicenseComma2.Size = new System.Drawing.Size(11, 38);
            this.labelLicenseComma2.TabIndex = 4;
            this.labelLicenseComma2.Text = ",";
            this.labelLicenseComma2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panelLicenseHEA
            // 
            this.panelLicenseHEA.Controls.Add(this.pictureBoxLicenseEvents);
            this.panelLicenseHEA.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelLicenseHEA.Location = new System.Drawing.Point(667, 0);
            this.panelLicenseHEA.Name = "panelLicenseHEA";
            this.panelLicenseHEA.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelLicenseHEA.Size = new System.Drawing.Size(20, 38);
            this.panelLicenseHEA.TabIndex = 3;
            // 
            // pictureBoxLicenseEvents
            // 
            this.pictureBoxLicenseEvents.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBoxLicenseEvents.Image = global::RenvaRex.Controls.Properties.Resources.events_deleted_20;
            this.pictureBoxLicenseEvents.Location = new System.Drawing.Point(0, 20);
            this.pictureBoxLicenseEvents.Name = "pictureBoxLicenseEvents";
            this.pictureBoxLicenseEvents.Size = new System.Drawing.Size(20, 16);
            this.pictureBoxLicenseEvents.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLicenseEvents.TabIndex = 7;
            this.pictureBoxLicenseEvents.TabStop = false;
            // 
            // labelModuleSetting
            // 
            this.labelModuleSetting.ContextMenuStrip = this.contextMenuStripDebug;
            this.labelModuleSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelModuleSetting.Font = new System.Drawing.Font("Segoe UI", 12.75F);
            this.labelModuleSetting.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelModuleSetting.Location = new System.Drawing.Point(0, 0);
            this.labelModuleSetting.Name = "labelModuleSetting";
            this.labelModuleSetting.Size = new System.Drawing.Size(244, 38);
            this.labelModuleSetting.TabIndex = 0;
            this.labelModuleSetting.Text = "Selected module setting";
            this.labelModuleSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStripDebug
            // 
            this.contextMenuStripDebug.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.contextMenuStripDebug.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importConfigurationToolStripMenuItem,
            this.exportConfigurationToolStripMenuItem});
            this.contextMenuStripDebug.Name = "contextMenuStripDebug";
            this.contextMenuStripDebug.Size = new System.Drawing.Size(206, 48);
            // 
            // importConfigurationToolStripMenuItem
            // 
            this.importConfigurationToolStripMenuItem.Name = "importConfigurationToolStripMenuItem";
            this.importConfigurationToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.importConfigurationToolStripMenuItem.Text = "Import configuration...";
            this.importConfigurationToolStripMenuItem.Click += new System.EventHandler(this.importConfigurationToolStripMenuItem_Click);
            // 
            // exportConfigurationToolStripMenuItem
            // 
            this.exportConfigurationToolStripMenuItem.Name = "exportConfigurationToolStripMenuItem";
            this.exportConfigurationToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.exportConfigurationToolStripMenuItem.Text = "Export configuration...";
            this.exportConfigurationToolStripMenuItem.Click += new System.EventHandler(this.exportConfigurationToolStripMenuItem_Click);
            // 
            // panelHardwareStructureHeader
            // 
            this.panelHardwareStructureHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelHardwareStructureHeader.Controls.Add(this.labelHardwareStructureInfo);
            this.panelHardwareStructureHeader.Controls.Add(this.labelHardwareStructure);
            this.panelHardwareStructureHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHardwareStructureHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHardwareStructureHeader.Name = "panelHardwareStructureHeader";
            this.panelHardwareStructureHeader.Size = new System.Drawing.Size(695, 38);
            this.panelHardwareStructureHeader.TabIndex = 3;
            // 
            // labelHardwareStructureInfo
            // 
            this.labelHardwareStructureInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHardwareStructureInfo.Location = new System.Drawing.Point(244, 0);
            this.labelHardwareStructureInfo.Name = "labelHardwareStructureInfo";
            this.labelHardwareStructureInfo.Padding = new System.Windows.Forms.Padding(0, 0, 6, 2);
            this.labelHardwareStructureInfo.Size = new System.Drawing.Size(451, 38);
            this.labelHardwareStructureInfo.TabIndex = 1;
            this.labelHardwareStructureInfo.Text = "{0} communication lines, {1} reader modules.";
            this.labelHardwareStructureInfo.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // labelHardwareStructure
            // 
            this.labelHardwareStructure.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelHardwareStructure.Font = new System.Drawing.Font("Segoe UI", 12.75F);
            this.labelHardwareStructure.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelHardwareStructure.Location = new System.Drawing.Point(0, 0);
            this.labelHardwareStructure.Name = "labelHardwareStructure";
            this.labelHardwareStructure.Size = new System.Drawing.Size(244, 38);
            this.labelHardwareStructure.TabIndex = 0;
            this.labelHardwareStructure.Text = "Hardware structure";
            this.labelHardwareStructure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStripHardwareAdd
            // 
            this.contextMenuStripHardwareAdd.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.contextMenuStripHardwareAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAddConTcp,
            this.toolStripMenuItemAddConUsb,
            this.toolStripMenuItem1,
            this.toolStripMenuItemAddGo});
            this.contextMenuStripHardwareAdd.Name = "contextMenuStripHardwareAdd";
            this.contextMenuStripHardwareAdd.Size = new System.Drawing.Size(298, 76);
            // 
            // toolStripMenuItemAddConTcp
            // 
            this.toolStripMenuItemAddConTcp.Name = "toolStripMenuItemAddConTcp";
            this.toolStripMenuItemAddConTcp.Size = new System.Drawing.Size(297, 22);
            this.toolStripMenuItemAddConTcp.Text = "CON-LAN (TCP/IP communication line)";
            this.toolStripMenuItemAddConTcp.Click += new System.EventHandler(this.networkLineToolStripMenuItem_Click);
            // 
            // toolStripMenuItemAddConUsb
            // 
            this.toolStripMenuItemAddConUsb.Name = "toolStripMenuItemAddConUsb";
            this.toolStripMenuItemAddConUsb.Size = new System.Drawing.Size(297, 22);
            this.toolStripMenuItemAddConUsb.Text = "CON-USB (serial communication line)";
            this.toolStripMenuItemAddConUsb.Click += new System.EventHandler(this.serialLineToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(294, 6);
            // 
            // toolStripMenuItemAddGo
            // 
            this.toolStripMenuItemAddGo.Name = "toolStripMenuItemAddGo";
            this.toolStripMenuItemAddGo.Size = new System.Drawing.Size(297, 22);
            this.toolStripMenuItemAddGo.Text = "GO (reader module)";
            this.toolStripMenuItemAddGo.Click += new System.EventHandler(this.hiTReaderToolStripMenuItem_Click);
            // 
            // panelHardwareStructure
            // 
            this.panelHardwareStructure.Controls.Add(this.treeViewHardware);
            this.panelHardwareStructure.Controls.Add(this.panelHardwareWarning);
            this.panelHardwareStructure.Controls.Add(this.panelSelectedModuleSettingContainer);
            this.panelHardwareStructure.Controls.Add(this.panelHardwareStructureHeader);
            this.panelHardwareStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHardwareStructure.Location = new System.Drawing.Point(357, 0);
            this.panelHardwareStructure.Name = "panelHardwareStructure";
            this.panelHardwareStructure.Size = new System.Drawing.Size(695, 574);
            this.panelHardwareStructure.TabIndex = 4;
            // 
            // panelHardwareWarning
            // 
            this.panelHardwareWarning.BackColor = System.Drawing.Color.PeachPuff;
            this.panelHardwareWarning.Controls.Add(this.labelHardwareWarning);
            this.panelHardwareWarning.Controls.Add(this.pictureBoxWarning);
            this.panelHardwareWarning.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHardwareWarning.Location = new System.Drawing.Point(0, 258);
            this.panelHardwareWarning.Name = "panelHardwareWarning";
            this.panelHardwareWarning.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panelHardwareWarning.Size = new System.Drawing.Size(695, 24);
            this.panelHardwareWarning.TabIndex = 5;
            this.panelHardwareWarning.Visible = false;
            // 
            // labelHardwareWarning
            // 
            this.labelHardwareWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHardwareWarning.Location = new System.Drawing.Point(26, 0);
            this.labelHardwareWarning.Name = "labelHardwareWarning";
            this.labelHardwareWarning.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labelHardwareWarning.Size = new System.Drawing.Size(669, 24);
            this.labelHardwareWarning.TabIndex = 1;
            this.labelHardwareWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxWarning
            // 
            this.pictureBoxWarning.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxWarning.Image = global::RenvaRex.Controls.Properties.Resources.warning_16;
            this.pictureBoxWarning.Location = new System.Drawing.Point(2, 0);
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxWarning.TabIndex = 0;
            this.pictureBoxWarning.TabStop = false;
            // 
            // panelSelectedModuleSettingContainer
            // 
            this.panelSelectedModuleSettingContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelSelectedModuleSettingContainer.Controls.Add(this.panelSelectedModuleSetting);
            this.panelSelectedModuleSettingContainer.Controls.Add(this.panelModuleSettingHeader);
            this.panelSelectedModuleSettingContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSelectedModuleSettingContainer.Location = new System.Drawing.Point(0, 282);
            this.panelSelectedModuleSettingContainer.Name = "panelSelectedModuleSettingContainer";
            this.panelSelectedModuleSettingContainer.Size = new System.Drawing.Size(695, 292);
            this.panelSelectedModuleSettingContainer.TabIndex = 4;
            // 
            // panelSelectedModuleSetting
            // 
            this.panelSelectedModuleSetting.AutoScroll = true;
            this.panelSelectedModuleSetting.BackColor = System.Drawing.Color.White;
            this.panelSelectedModuleSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelectedModuleSetting.Location = new System.Drawing.Point(0, 38);
            this.panelSelectedModuleSetting.Name = "panelSelectedModuleSetting";
            this.panelSelectedModuleSetting.Size = new System.Drawing.Size(695, 254);
            this.panelSelectedModuleSetting.TabIndex = 4;
            // 
            // contextMenuStripHardwareTools
            // 
            this.contextMenuStripHardwareTools.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.contextMenuStripHardwareTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pingToolStripMenuItem1,
            this.configuretelnetTerminalToolStripMenuItem1,
            this.assignIPAddressToolStripMenuItem1,
            this.toolStripMenuItem5,
            this.defaultSettingToolStripMenuItem1,
            this.toolStripMenuItem11,
            this.exploreCommunicationLineToolStripMenuItem1,
            this.testRS485ToolStripMenuItem1,
            this.assignHWAddressToolStripMenuItem1,
            this.resetallConnectedDevicesToolStripMenuItem,
            this.openFolderWithLogFilesToolStripMenuItem,
            this.toolStripMenuItem6,
            this.changeCommunicationLineTypeToolStripMenuItem1,
            this.toolStripMenuItem8,
            this.upgradeDeviceTFFWToolStripMenuItem,
            this.toolStripMenuItem12,
            this.enableReadingEventsArchiveToolStripMenuItem,
            this.disableReadingEventsArchiveToolStripMenuItem,
            this.connectNowToolStripMenuItem,
            this.doNotConnectNowToolStripMenuItem});
            this.contextMenuStripHardwareTools.Name = "contextMenuStripHardwareTools";
            this.contextMenuStripHardwareTools.Size = new System.Drawing.Size(377, 364);
            this.contextMenuStripHardwareTools.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripHardwareTools_Opening);
            // 
            // pingToolStripMenuItem1
            // 
            this.pingToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("pingToolStripMenuItem1.Image")));
            this.pingToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pingToolStripMenuItem1.Name = "pingToolStripMenuItem1";
            this.pingToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.pingToolStripMenuItem1.Text = "Ping...";
            this.pingToolStripMenuItem1.Click += new System.EventHandler(this.pingToolStripMenuItem_Click);
            // 
            // configuretelnetTerminalToolStripMenuItem1
            // 
            this.configuretelnetTerminalToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("configuretelnetTerminalToolStripMenuItem1.Image")));
            this.configuretelnetTerminalToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.configuretelnetTerminalToolStripMenuItem1.Name = "configuretelnetTerminalToolStripMenuItem1";
            this.configuretelnetTerminalToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.configuretelnetTerminalToolStripMenuItem1.Text = "Configure (telnet terminal)...";
            this.configuretelnetTerminalToolStripMenuItem1.Click += new System.EventHandler(this.configuretelnetTerminalToolStripMenuItem_Click);
            // 
            // assignIPAddressToolStripMenuItem1
            // 
            this.assignIPAddressToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("assignIPAddressToolStripMenuItem1.Image")));
            this.assignIPAddressToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.assignIPAddressToolStripMenuItem1.Name = "assignIPAddressToolStripMenuItem1";
            this.assignIPAddressToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.assignIPAddressToolStripMenuItem1.Text = "Assign IP address...";
            this.assignIPAddressToolStripMenuItem1.Click += new System.EventHandler(this.assignIPAddressToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(373, 6);
            // 
            // defaultSettingToolStripMenuItem1
            // 
            this.defaultSettingToolStripMenuItem1.Image = global::RenvaRex.Controls.Properties.Resources.anchor_16;
            this.defaultSettingToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.defaultSettingToolStripMenuItem1.Name = "defaultSettingToolStripMenuItem1";
            this.defaultSettingToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.defaultSettingToolStripMenuItem1.Text = "Default setting...";
            this.defaultSettingToolStripMenuItem1.Click += new System.EventHandler(this.defaultSettingToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(373, 6);
            // 
            // exploreCommunicationLineToolStripMenuItem1
            // 
            this.exploreCommunicationLineToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("exploreCommunicationLineToolStripMenuItem1.Image")));
            this.exploreCommunicationLineToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exploreCommunicationLineToolStripMenuItem1.Name = "exploreCommunicationLineToolStripMenuItem1";
            this.exploreCommunicationLineToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.exploreCommunicationLineToolStripMenuItem1.Text = "Explore communication line...";
            this.exploreCommunicationLineToolStripMenuItem1.Click += new System.EventHandler(this.exploreCommunicationLineToolStripMenuItem_Click);
            // 
            // testRS485ToolStripMenuItem1
            // 
            this.testRS485ToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("testRS485ToolStripMenuItem1.Image")));
            this.testRS485ToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.testRS485ToolStripMenuItem1.Name = "testRS485ToolStripMenuItem1";
            this.testRS485ToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.testRS485ToolStripMenuItem1.Text = "Test RS 485...";
            this.testRS485ToolStripMenuItem1.Click += new System.EventHandler(this.testRS485ToolStripMenuItem_Click);
            // 
            // assignHWAddressToolStripMenuItem1
            // 
            this.assignHWAddressToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("assignHWAddressToolStripMenuItem1.Image")));
            this.assignHWAddressToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.assignHWAddressToolStripMenuItem1.Name = "assignHWAddressToolStripMenuItem1";
            this.assignHWAddressToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.assignHWAddressToolStripMenuItem1.Text = "Assign HW address...";
            this.assignHWAddressToolStripMenuItem1.Click += new System.EventHandler(this.assignHWAddressToolStripMenuItem_Click);
            // 
            // resetallConnectedDevicesToolStripMenuItem
            // 
            this.resetallConnectedDevicesToolStripMenuItem.Image = global::RenvaRex.Controls.Properties.Resources.setting_16;
            this.resetallConnectedDevicesToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.resetallConnectedDevicesToolStripMenuItem.Name = "resetallConnectedDevicesToolStripMenuItem";
            this.resetallConnectedDevicesToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.resetallConnectedDevicesToolStripMenuItem.Text = "Reset (all devices connected to communication line)";
            this.resetallConnectedDevicesToolStripMenuItem.Click += new System.EventHandler(this.resetallConnectedDevicesToolStripMenuItem_Click);
            // 
            // openFolderWithLogFilesToolStripMenuItem
            // 
            this.openFolderWithLogFilesToolStripMenuItem.Image = global::RenvaRex.Controls.Properties.Resources.folder_open_16;
            this.openFolderWithLogFilesToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openFolderWithLogFilesToolStripMenuItem.Name = "openFolderWithLogFilesToolStripMenuItem";
            this.openFolderWithLogFilesToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.openFolderWithLogFilesToolStripMenuItem.Text = "Open folder with communication log files...";
            this.openFolderWithLogFilesToolStripMenuItem.Click += new System.EventHandler(this.openFolderWithLogFilesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(373, 6);
            // 
            // changeCommunicationLineTypeToolStripMenuItem1
            // 
            this.changeCommunicationLineTypeToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("changeCommunicationLineTypeToolStripMenuItem1.Image")));
            this.changeCommunicationLineTypeToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.changeCommunicationLineTypeToolStripMenuItem1.Name = "changeCommunicationLineTypeToolStripMenuItem1";
            this.changeCommunicationLineTypeToolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
            this.changeCommunicationLineTypeToolStripMenuItem1.Text = "Change communication line type";
            this.changeCommunicationLineTypeToolStripMenuItem1.Click += new System.EventHandler(this.changeCommunicationLineTypeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(373, 6);
            // 
            // upgradeDeviceTFFWToolStripMenuItem
            // 
            this.upgradeDeviceTFFWToolStripMenuItem.Image = global::RenvaRex.Controls.Properties.Resources.setting_16;
            this.upgradeDeviceTFFWToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.upgradeDeviceTFFWToolStripMenuItem.Name = "upgradeDeviceTFFWToolStripMenuItem";
            this.upgradeDeviceTFFWToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.upgradeDeviceTFFWToolStripMenuItem.Text = "Upgrade device (TFFW)...";
            this.upgradeDeviceTFFWToolStripMenuItem.Click += new System.EventHandler(this.upgradeDeviceTFFWToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(373, 6);
            // 
            // enableReadingEventsArchiveToolStripMenuItem
            // 
            this.enableReadingEventsArchiveToolStripMenuItem.Name = "enableReadingEventsArchiveToolStripMenuItem";
            this.enableReadingEventsArchiveToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.enableReadingEventsArchiveToolStripMenuItem.Text = "Enable reading events archive...";
            this.enableReadingEventsArchiveToolStripMenuItem.Click += new System.EventHandler(this.enableReadingEventsArchiveToolStripMenuItem_Click);
            // 
            // disableReadingEventsArchiveToolStripMenuItem
            // 
            this.disableReadingEventsArchiveToolStripMenuItem.Name = "disableReadingEventsArchiveToolStripMenuItem";
            this.disableReadingEventsArchiveToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.disableReadingEventsArchiveToolStripMenuItem.Text = "Disable reading events archive...";
            this.disableReadingEventsArchiveToolStripMenuItem.Click += new System.EventHandler(this.disableReadingEventsArchiveToolStripMenuItem_Click);
            // 
            // connectNowToolStripMenuItem
            // 
            this.connectNowToolStripMenuItem.Name = "connectNowToolStripMenuItem";
            this.connectNowToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.connectNowToolStripMenuItem.Text = "Connect now";
            this.connectNowToolStripMenuItem.Click += new System.EventHandler(this.connectNowToolStripMenuItem_Click);
            // 
            // doNotConnectNowToolStripMenuItem
            // 
            this.doNotConnectNowToolStripMenuItem.Name = "doNotConnectNowToolStripMenuItem";
            this.doNotConnectNowToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.doNotConnectNowToolStripMenuItem.Text = "Do not connect now";
            this.doNotConnectNowToolStripMenuItem.Click += new System.EventHandler(this.doNotConnectNowToolStripMenuItem_Click);
            // 
            // timerTreeViewHardwareTextChanged
            // 
            this.timerTreeViewHardwareTextChanged.Interval = 1000;
            this.timerTreeViewHardwareTextChanged.Tick += new System.EventHandler(this.timerTreeViewHardwareTextChanged_Tick);
            // 
            // toolTipLicenses
            // 
            this.toolTipLicenses.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // panelSplitter
            // 
            this.panelSplitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSplitter.BackgroundImage")));
            this.panelSplitter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelSplitter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSplitter.Location = new System.Drawing.Point(350, 0);
            this.panelSplitter.Name = "panelSplitter";
            this.panelSplitter.Size = new System.Drawing.Size(7, 574);
            this.panelSplitter.TabIndex = 10;
            // 
            // timerOpenDoor
            // 
            this.timerOpenDoor.Interval = 2000;
            this.timerOpenDoor.Tick += new System.EventHandler(this.timerOpenDoor_Tick);
            // 
            // activate2ndOutputFunctionToolStripMenuItem
            // 
            this.activate2ndOutputFunctionToolStripMenuItem.Name = "activate2ndOutputFunctionToolStripMenuItem";
            this.activate2ndOutputFunctionToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.activate2ndOutputFunctionToolStripMenuItem.Text = "Activate 2nd output function";
            this.activate2ndOutputFunctionToolStripMenuItem.Click += new System.EventHandler(this.activate2ndOutputFunctionToolStripMenuItem_Click);
            // 
            // HardwareControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.Controls.Add(this.panelHardwareStructure);
            this.Controls.Add(this.panelSplitter);
            this.Controls.Add(this.panelHardwareCommands);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "HardwareControl";
            this.Size = new System.Drawing.Size(1052, 574);
            this.Load += new System.EventHandler(this.HardwareControl_Load);
            this.panelHardwareCommands.ResumeLayout(false);
            this.panelHardwareCommands.PerformLayout();
            this.panelHardwareTools.ResumeLayout(false);
            this.panelHardwareTools.PerformLayout();
            this.panelHardwareToolsInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHardwareTools)).EndInit();
            this.panelHardwareDelete.ResumeLayout(false);
            this.panelHardwareDelete.PerformLayout();
            this.panelHardwareDeleteInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHardwareDelete)).EndInit();
            this.panelHardwareAdd.ResumeLayout(false);
            this.panelHardwareAdd.PerformLayout();
            this.panelHardwareAddInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHardwareAdd)).EndInit();
            this.contextMenuStripHardware.ResumeLayout(false);
            this.panelModuleSettingHeader.ResumeLayout(false);
            this.contextMenuStripReaderDescription.ResumeLayout(false);
            this.panelLicenseHTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLicenseSchedules)).EndInit();
            this.panelLicenseHEA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLicenseEvents)).EndInit();
            this.contextMenuStripDebug.ResumeLayout(false);
            this.panelHardwareStructureHeader.ResumeLayout(false);
            this.contextMenuStripHardwareAdd.ResumeLayout(false);
            this.panelHardwareStructure.ResumeLayout(false);
            this.panelHardwareWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
            this.panelSelectedModuleSettingContainer.ResumeLayout(false);
            this.contextMenuStripHardwareTools.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelHardwareCommands;
        private System.Windows.Forms.CheckBox checkBoxAutomaticallyAdjustClockForSummertime;
        private System.Windows.Forms.Panel panelSeparator3;
        private System.Windows.Forms.Panel panelHardwareTools;
        private System.Windows.Forms.Panel panelHardwareToolsInner;
        private System.Windows.Forms.Label labelHardwareToolsDescription;
        private System.Windows.Forms.LinkLabel linkLabelTools;
        private System.Windows.Forms.PictureBox pictureBoxHardwareTools;
        private System.Windows.Forms.Panel panelSeparator2;
        private System.Windows.Forms.Panel panelHardwareDelete;
        private System.Windows.Forms.Panel panelHardwareDeleteInner;
        private System.Windows.Forms.Label labelHardwareDeleteDescription;
        private System.Windows.Forms.LinkLabel linkLabelHardwareDelete;
        private System.Windows.Forms.PictureBox pictureBoxHardwareDelete;
        private System.Windows.Forms.Panel panelSeparator1;
        private System.Windows.Forms.Panel panelHardwareAdd;
        private System.Windows.Forms.Panel panelHardwareAddInner;
        private System.Windows.Forms.Label labelHardwareAddDescription;
        private System.Windows.Forms.LinkLabel linkLabelHardwareAdd;
        private System.Windows.Forms.PictureBox pictureBoxHardwareAdd;
        private CodersLab.Windows.Controls.TreeView treeViewHardware;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHardware;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cONLANTCPIPCommunicationLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cONUSBserialCommunicationLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem gOreaderModuleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configuretelnetTerminalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignIPAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem defaultSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem exploreCommunicationLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testRS485ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignHWAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetallDevicesConnectedToCommunicationLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderWithLogFilesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem changeCommunicationLineTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem upgradeDeviceTFFWToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem enableReadingEventsArchiveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem disableReadingEventsArchiveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem connectNowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem doNotConnectNowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem openDoorToolStripMenuItem;
        private System.Windows.Forms.ImageList imageListHardwareIcons;
        private System.Windows.Forms.Panel panelModuleSettingHeader;
        private System.Windows.Forms.Label labelSelectedModuleInfo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripReaderDescription;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private System.Windows.Forms.Panel panelLicenseHTP;
        private System.Windows.Forms.PictureBox pictureBoxLicenseSchedules;
        private System.Windows.Forms.Label labelLicenseComma2;
        private System.Windows.Forms.Panel panelLicenseHEA;
        private System.Windows.Forms.PictureBox pictureBoxLicenseEvents;
        private System.Windows.Forms.Label labelModuleSetting;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDebug;
        private System.Windows.Forms.ToolStripMenuItem importConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportConfigurationToolStripMenuItem;
        private System.Windows.Forms.Panel panelHardwareStructureHeader;
        private System.Windows.Forms.Label labelHardwareStructureInfo;
        private System.Windows.Forms.Label labelHardwareStructure;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHardwareAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddConTcp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddConUsb;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddGo;
        private System.Windows.Forms.Panel panelHardwareStructure;
        private System.Windows.Forms.Panel panelHardwareWarning;
        private System.Windows.Forms.Label labelHardwareWarning;
        private System.Windows.Forms.PictureBox pictureBoxWarning;
        private System.Windows.Forms.Panel panelSelectedModuleSettingContainer;
        private System.Windows.Forms.Panel panelSelectedModuleSetting;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHardwareTools;
        private System.Windows.Forms.ToolStripMenuItem pingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem configuretelnetTerminalToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem assignIPAddressToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem defaultSettingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem exploreCommunicationLineToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem testRS485ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem assignHWAddressToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem resetallConnectedDevicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderWithLogFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem changeCommunicationLineTypeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem upgradeDeviceTFFWToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem enableReadingEventsArchiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableReadingEventsArchiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doNotConnectNowToolStripMenuItem;
        private System.Windows.Forms.Timer timerTreeViewHardwareTextChanged;
        private System.Windows.Forms.ToolTip toolTipLicenses;
        private System.Windows.Forms.Panel panelSplitter;
        private System.Windows.Forms.Timer timerOpenDoor;
        private System.Windows.Forms.ToolStripMenuItem activate2ndOutputFunctionToolStripMenuItem;
    }
}
