/*
 * Shows one network module as a label holding its hardware address, coloured by the module's
 * communication status. Assigning Reader moves the event subscriptions from the old reader to the
 * new one and paints the current status at once. After that, the reader's Online, Lost,
 * Disconnected, StatusChanged and ConfigurationRead events repaint the label or rebuild its
 * tooltip on the UI thread. Hovering highlights the control through Selected, and a click on the
 * label is forwarded to the control's own Click. The context menu either raises request events for
 * the owner to handle or calls the reader directly to connect or disconnect.
 */
using APS400.Net.TCPConnector;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Controls
{
    /// <summary>
    /// 表示网络模块状态图像和文本的控制
    /// </summary>
    public class NetworkModuleCommunicationStatusControl : UserControl, ITranslatable
    {
        /// <summary>
        /// These are background and text colour pairs for OK, Lost and any other status; they are
        /// static, so every instance paints with the same colours.
        /// </summary>
        private static Color ColorOKBackground = System.Drawing.ColorTranslator.FromHtml("#71D24B");
        private static Color ColorOKForeground = System.Drawing.Color.Black;
        private static Color ColorLostBackground = System.Drawing.ColorTranslator.FromHtml("#F69965");
        private static Color ColorLostForeground = System.Drawing.Color.Gray;
        private static Color ColorDefaultBackground = System.Drawing.Color.LightGray;
        private static Color ColorDefaultForeground = System.Drawing.Color.Gray;


        /// <summary>
        /// These are English defaults for the tooltip built in _reader_ConfigurationRead;
        /// LoadStrings passes fields marked this way to TranslationManager.
        /// </summary>
        [Translatable]
        static string rsUnknownModuleType = "Unknown module";

        [Translatable]
        static string rsSerialNumber = "Serial number:";

        [Translatable]
        static string rsFirmwareVersion = "Firmware version:";

        /// <summary>
        /// 配置所请求的事件
        /// </summary>
        public event EventHandler ConfigureModuleRequested;

        /// <summary>
        /// 设置HW地址所请求的事件
        /// </summary>
        public event EventHandler SetHWAddressRequested;

        /// <summary>
        /// 升级许可所请求的事件
        /// </summary>
        public event EventHandler UpgradeLicensesRequested;

        /// <summary>
        /// 升级固件所请求的事件
        /// </summary>
        public event EventHandler UpgradeFirmwareRequested;

        private bool _selected;
        /// <summary>
        /// 获取或设置一个值，该值表示网络模块是否已选中
        /// </summary>
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                // Gold appears only for a present reader whose status is OK at the moment of
                // assignment; a later status change does not recolour the highlight until Selected
                // is set again. Because of the one-pixel padding and the docked label, this colour
                // shows as a frame around the label.
                if (_selected)
                {
                    if (Reader == null)
                    {
                        this.BackColor = Color.LightSlateGray;
                    }
                    else
                    {
                        if (Reader.CommunicationStatus == NetworkReader.NetworkCommunicationStatuses.OK)
                        {
                            this.BackColor = Color.Gold;
                        }
                        else
                        {
                            this.BackColor = Color.LightSlateGray;
                        }
                    }
                }
                else
                {
                    this.BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// Must be assigned before the context menu opens on a control that has a Reader, because
        /// contextMenuStrip1_Opening then reads its ConnectionStatus.
        /// </summary>
        private SystemConnector _connector;
        /// <summary>
        /// 获取或设置系统连接
        /// </summary>
        public SystemConnector Connector
        {
            get
            {
                return _connector;
            }
            set
            {
                _connector = value;
            }
        }

        private NetworkReader _reader;
        /// <summary>
        /// 获取或设置一个值，该值表示网络模块
        /// </summary>
        public NetworkReader Reader
        {
            get
            {
                return _reader;
            }
            set
            {
                // Reassigning the same reader does nothing, so it neither repaints nor subscribes
                // twice.
                if (_reader != value)
                {
                    // The old reader is unhooked first, so its later events no longer repaint this
                    // control.
                    if (_reader != null)
                    {
                        _reader.Online -= _reader_Online;
                        _reader.Lost -= _reader_Lost;
                        _reader.Disconnected -= _reader_Disconnected;
                        _reader.StatusChanged -= _reader_StatusChanged;
                        _reader.ConfigurationRead -= _reader_ConfigurationRead;
                    }
                    _reader = value;
                    if (_reader != null)
                    {
                        _reader.Online += _reader_Online;
                        _reader.Lost += _reader_Lost;
                        _reader.Disconnected += _reader_Disconnected;
                        _reader.StatusChanged += _reader_StatusChanged;
                        // The events report only later changes, so the current status is painted
                        // here once, using the same mapping as _reader_StatusChanged.
                        switch(_reader.CommunicationStatus)
                        {
                            case NetworkReader.NetworkCommunicationStatuses.OK:
                                labelNetworkModuleHWAddress.BackColor = ColorOKBackground;
                                labelNetworkModuleHWAddress.ForeColor = ColorOKForeground;
                                labelNetworkModuleHWAddress.Cursor = Cursors.Hand;
                                break;
                            case NetworkReader.NetworkCommunicationStatuses.Lost:
                                labelNetworkModuleHWAddress.BackColor = ColorLostBackground;
                                labelNetworkModuleHWAddress.ForeColor = ColorLostForeground;
                                labelNetworkModuleHWAddress.Cursor = Cursors.Default;
                                break;
                            default:
                                labelNetworkModuleHWAddress.BackColor = ColorDefaultBackground;
                                labelNetworkModuleHWAddress.ForeColor = ColorDefaultForeground;
                                labelNetworkModuleHWAddress.Cursor = Cursors.Default;
                                break;
                        }
                        // The tooltip is emptied until ConfigurationRead supplies type, serial
                        // number and firmware details.
                        labelNetworkModuleHWAddress.Text = _reader.HWAddress.ToString();
                        _reader.ConfigurationRead += _reader_ConfigurationRead;
                        toolTip1.SetToolTip(this.labelNetworkModuleHWAddress, "");
                    }
                    else
                    {
                        // Without a reader, the label returns to the placeholder text in the
                        // default colours with the normal cursor.
                        labelNetworkModuleHWAddress.Image = null;
                        labelNetworkModuleHWAddress.Text = "-";
                        toolTip1.SetToolTip(this.labelNetworkModuleHWAddress, "");
                        labelNetworkModuleHWAddress.BackColor = ColorDefaultBackground;
                        labelNetworkModuleHWAddress.ForeColor = ColorDefaultForeground;
                        labelNetworkModuleHWAddress.Cursor = Cursors.Default;
                    }
                }
            }
        }

        void _reader_StatusChanged(object sender, EventArgs e)
        {
            // Reader events may arrive on another thread; Invoke re-enters this same handler on
            // the UI thread and waits for it, and only that second call touches the label. The
            // other reader handlers below follow the same pattern.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(_reader_StatusChanged), sender, e);
            }
            else
            {
                // This uses the sending reader's status rather than Reader, so the colour matches
                // the reader that raised the event.
                switch (((NetworkReader)sender).CommunicationStatus)
                {
                    case NetworkReader.NetworkCommunicationStatuses.OK:
                        labelNetworkModuleHWAddress.BackColor = ColorOKBackground;
                        labelNetworkModuleHWAddress.ForeColor = ColorOKForeground;
                        labelNetworkModuleHWAddress.Cursor = Cursors.Hand;
                        break;
                    case NetworkReader.NetworkCommunicationStatuses.Lost:
                        labelNetworkModuleHWAddress.BackColor = ColorLostBackground;
                        labelNetworkModuleHWAddress.ForeColor = ColorLostForeground;
                        labelNetworkModuleHWAddress.Cursor = Cursors.Default;
                        break;
                    default:
                        labelNetworkModuleHWAddress.BackColor = ColorDefaultBackground;
                        labelNetworkModuleHWAddress.ForeColor = ColorDefaultForeground;
                        labelNetworkModuleHWAddress.Cursor = Cursors.Default;
                        break;
                }
            }
        }

        void _reader_ConfigurationRead(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(_reader_ConfigurationRead), sender, e);
            }
            else
            {
                // The title is built from Reader, not sender. The first matching branch wins, so
                // an NK1Core041cB module never reaches the IsTF_EMLicenseOptional test.
                if (Reader.HardwareType == NetworkReader.HardwareTypes.UnknownModule)
                {
                    toolTip1.ToolTipTitle = rsUnknownModuleType;
                }
                else if (Reader.HardwareType == NetworkReader.HardwareTypes.NK1Core041cB)
                {
                    // Title is type name plus a licence suffix, e.g. "Name-ENK" when LicenseMLC is
                    // true, otherwise "Name-RALLARIO".
                    toolTip1.ToolTipTitle = string.Format("{0}-{1}", Reader.HardwareTypeName, Reader.LicenseMLC ? "ENK" : "RALLARIO");
                }
                else if (Reader.IsTF_EMLicenseOptional)
                {
                    // Modules with the optional licence get the suffix EM when LicenseMLC is true,
                    // otherwise RALLARIO.
                    toolTip1.ToolTipTitle = string.Format("{0}-{1}", Reader.HardwareTypeName, Reader.LicenseMLC ? "EM" : "RALLARIO");
                }
                else
                {
                    // Any other known type shows just its name.
                    toolTip1.ToolTipTitle = string.Format("{0}", Reader.HardwareTypeName);
                }
                // The serial number line comes first, then CRLF, then the firmware line. The minor
                // version is padded to two digits, so major 3 and minor 5 give "3.05".
                string toolTipTextContents = rsSerialNumber + " " + Reader.SerialNumberHex + "\r\n" + rsFirmwareVersion + " " + string.Format("{0}.{1}", Reader.FirmwareVersionMajor, Reader.FirmwareVersionMinor.ToString("00"));
                toolTip1.SetToolTip(this.labelNetworkModuleHWAddress, toolTipTextContents);
            }
        }

        void _reader_Disconnected(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(_reader_Disconnected), sender, e);
            }
            else
            {
                labelNetworkModuleHWAddress.BackColor = ColorDefaultBackground;
                labelNetworkModuleHWAddress.ForeColor = ColorDefaultForeground;
                // Disconnected and Lost both empty the tooltip; Online does not restore it, so the
                // details are shown again only when ConfigurationRead runs.
                toolTip1.SetToolTip(this.labelNetworkModuleHWAddress, "");
                labelNetworkModuleHWAddress.Cursor = Cursors.Default;
            }
        }

        void _reader_Lost(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(_reader_Lost), sender, e);
            }
            else
            {
                labelNetworkModuleHWAddress.BackColor = ColorLostBackground;
                labelNetworkModuleHWAddress.ForeColor = ColorLostForeground;
                toolTip1.SetToolTip(this.labelNetworkModuleHWAddress, "");
                labelNetworkModuleHWAddress.Cursor = Cursors.Default;
            }
        }

        void _reader_Online(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(_reader_Online), sender, e);
            }
            else
            {
                labelNetworkModuleHWAddress.BackColor = ColorOKBackground;
                labelNetworkModuleHWAddress.ForeColor = ColorOKForeground;
                // The hand cursor also serves as the condition that
                // NetworkModuleCommunicationStatusControl_Click checks before raising
                // ConfigureModuleRequested.
                labelNetworkModuleHWAddress.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// 初始化控制
        /// </summary>
        public NetworkModuleCommunicationStatusControl()
        {
            InitializeComponent();
            // The tooltip call needs labelNetworkModuleHWAddress, which exists only after
            // InitializeComponent.
            toolTip1.SetToolTip(this.labelNetworkModuleHWAddress, "");
            LoadStrings();
        }

        private void labelNetworkModuleHWAddress_MouseEnter(object sender, EventArgs e)
        {
            // The label fills the control, so its mouse events stand for hovering over the whole
            // control.
            Selected = true;
        }

        private void labelNetworkModuleHWAddress_MouseLeave(object sender, EventArgs e)
        {
            Selected = false;
        }


        #region ITranslatable
        ///<summary>
        ///获取可翻译控件的名称的
        ///</summary>
        public NameValueCollection GetNames()
        {
            // The label's text is the reader's hardware address, set at run time, so its entry is
            // removed from the names offered for translation.
            var names = TranslationManager.GetNames(this);
            names.Remove(this.labelNetworkModuleHWAddress.Name);
            return names;
        }

        /// <summary>
        /// 提取注解 Translateable 标记的字段，并调用TranslationManager的LoadStrings方法
        /// 说明，在 InitializeComponent方法调用后调用本过程
        /// </summary>
        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
        }
        #endregion

        private void labelNetworkModuleHWAddress_Click(object sender, EventArgs e)
        {
            // This re-raises the click as the control's own Click, which also runs
            // NetworkModuleCommunicationStatusControl_Click, so owners subscribed to Click see
            // clicks on the label.
            OnClick(e);
        }

        private void labelNetworkModuleHWAddress_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }

        private void tryConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Reader != null)
            {
                // A connection is attempted only when the reader is not already OK; with no
                // reader, the item does nothing.
                if (Reader.CommunicationStatus != NetworkReader.NetworkCommunicationStatuses.OK)
                {
                    Reader.TryConnect();
                }
            }
        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Reader != null)
            {
                Reader.Disconect();
            }
        }

        private void configureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu only raises these request events; the owner carries out configuration,
            // licence and firmware upgrades and address changes.
            if (ConfigureModuleRequested != null)
            {
                ConfigureModuleRequested(this, EventArgs.Empty);
            }
        }

        private void upgradeLicensesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UpgradeLicensesRequested != null)
            {
                UpgradeLicensesRequested(this, EventArgs.Empty);
            }
        }

        private void upgradeFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UpgradeFirmwareRequested != null)
            {
                UpgradeFirmwareRequested(this, EventArgs.Empty);
            }
        }

        private void setHWAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SetHWAddressRequested != null)
            {
                SetHWAddressRequested(this, EventArgs.Empty);
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without a reader, the module items are disabled, while Try connect and Disconnect
            // stay enabled even though their handlers then do nothing.
            if (_reader == null)
            {
                configureToolStripMenuItem.Enabled = false;
                upgradeLicensesToolStripMenuItem.Enabled = false;
                upgradeFirmwareToolStripMenuItem.Enabled = false;
                setHWAddressToolStripMenuItem.Enabled = false;
                tryConnectToolStripMenuItem.Enabled = true;
                disconnectToolStripMenuItem.Enabled = true;
            }
            else
            {
                // Configure needs a known type that is not in FirmwareDownloadMode, remote
                // configuration support and an OK link. For example, a reader in Lost status keeps
                // this item disabled even when remote configuration is available.
                configureToolStripMenuItem.Enabled = _reader.HardwareType != NetworkReader.HardwareTypes.UnknownModule && 
                                                     _reader.HardwareType != NetworkReader.HardwareTypes.FirmwareDownloadMode && 
                                                     _reader.RemoteConfigurationAvailable && 
                                                     _reader.CommunicationStatus == NetworkReader.NetworkCommunicationStatuses.OK;
                upgradeLicensesToolStripMenuItem.Enabled = _reader.RemoteConfigurationAvailable && _reader.CommunicationStatus == NetworkReader.NetworkCommunicationStatuses.OK;
                upgradeFirmwareToolStripMenuItem.Enabled = _reader.RemoteFirmwareUploadAvailable && _reader.CommunicationStatus == NetworkReader.NetworkCommunicationStatuses.OK;
                // The last three items follow the connector's state rather than the reader's, so a
                // lost module can still be retried while the connector is Connected.
                setHWAddressToolStripMenuItem.Enabled = _connector.ConnectionStatus == TCPConnector.ConnectionStatuses.Connected;
                tryConnectToolStripMenuItem.Enabled = _connector.ConnectionStatus == TCPConnector.ConnectionStatuses.Connected;
                disconnectToolStripMenuItem.Enabled = _connector.ConnectionStatus == TCPConnector.ConnectionStatuses.Connected;
            }
        }

        private void NetworkModuleCommunicationStatusControl_Click(object sender, EventArgs e)
        {
            // The event is raised only while the label shows the hand cursor, which the handlers
            // set only on OK status or on Online.
            if (ConfigureModuleRequested != null && labelNetworkModuleHWAddress.Cursor == Cursors.Hand)
            {
                ConfigureModuleRequested(this, EventArgs.Empty);
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// This container owns contextMenuStrip1 and toolTip1, which are created with it, so
        /// Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelNetworkModuleHWAddress;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tryConnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setHWAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeLicensesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the label to fill the control inside a one-pixel padding, so the control's
        /// BackColor, driven by Selected, shows as a border. The context menu is attached to the
        /// label rather than to the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelNetworkModuleHWAddress = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeLicensesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.setHWAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tryConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNetworkModuleHWAddress
            // 
            this.labelNetworkModuleHWAddress.ContextMenuStrip = this.contextMenuStrip1;
            this.labelNetworkModuleHWAddress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelNetworkModuleHWAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNetworkModuleHWAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNetworkModuleHWAddress.ForeColor = System.Drawing.Color.LightSlateGray;
            this.labelNetworkModuleHWAddress.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelNetworkModuleHWAddress.Location = new System.Drawing.Point(1, 1);
            this.labelNetworkModuleHWAddress.Name = "labelNetworkModuleHWAddress";
            this.labelNetworkModuleHWAddress.Size = new System.Drawing.Size(148, 148);
            this.labelNetworkModuleHWAddress.TabIndex = 1;
            this.labelNetworkModuleHWAddress.Text = "-";
            this.labelNetworkModuleHWAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNetworkModuleHWAddress.Click += new System.EventHandler(this.labelNetworkModuleHWAddress_Click);
            this.labelNetworkModuleHWAddress.DoubleClick += new System.EventHandler(this.labelNetworkModuleHWAddress_DoubleClick);
            this.labelNetworkModuleHWAddress.MouseEnter += new System.EventHandler(this.labelNetworkModuleHWAddress_MouseEnter);
            this.labelNetworkModuleHWAddress.MouseLeave += new System.EventHandler(this.labelNetworkModuleHWAddress_MouseLeave);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureToolStripMenuItem,
            this.upgradeLicensesToolStripMenuItem,
            this.upgradeFirmwareToolStripMenuItem,
            this.toolStripMenuItem1,
            this.setHWAddressToolStripMenuItem,
            this.toolStripMenuItem2,
            this.tryConnectToolStripMenuItem,
            this.disconnectToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(179, 170);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // configureToolStripMenuItem
            // 
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            this.configureToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.configureToolStripMenuItem.Text = "Configure...";
            this.configureToolStripMenuItem.Click += new System.EventHandler(this.configureToolStripMenuItem_Click);
            // 
            // upgradeLicensesToolStripMenuItem
            // 
            this.upgradeLicensesToolStripMenuItem.Name = "upgradeLicensesToolStripMenuItem";
            this.upgradeLicensesToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.upgradeLicensesToolStripMenuItem.Text = "Upgrade licenses...";
            this.upgradeLicensesToolStripMenuItem.Click += new System.EventHandler(this.upgradeLicensesToolStripMenuItem_Click);
            // 
            // upgradeFirmwareToolStripMenuItem
            // 
            this.upgradeFirmwareToolStripMenuItem.Name = "upgradeFirmwareToolStripMenuItem";
            this.upgradeFirmwareToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.upgradeFirmwareToolStripMenuItem.Text = "Upgrade firmware...";
            this.upgradeFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeFirmwareToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(175, 6);
            // 
            // setHWAddressToolStripMenuItem
            // 
            this.setHWAddressToolStripMenuItem.Name = "setHWAddressToolStripMenuItem";
            this.setHWAddressToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.setHWAddressToolStripMenuItem.Text = "Set HW address...";
            this.setHWAddressToolStripMenuItem.Click += new System.EventHandler(this.setHWAddressToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(175, 6);
            // 
            // tryConnectToolStripMenuItem
            // 
            this.tryConnectToolStripMenuItem.Name = "tryConnectToolStripMenuItem";
            this.tryConnectToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.tryConnectToolStripMenuItem.Text = "Try connect";
            this.tryConnectToolStripMenuItem.Click += new System.EventHandler(this.tryConnectToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // NetworkModuleCommunicationStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.labelNetworkModuleHWAddress);
            this.Name = "NetworkModuleCommunicationStatusControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Click += new System.EventHandler(this.NetworkModuleCommunicationStatusControl_Click);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
