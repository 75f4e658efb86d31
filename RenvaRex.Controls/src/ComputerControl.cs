/*
 * A Windows Forms user control that shows the running operating system, the current Windows
 * account with its administrator and elevation notes, and one entry per IPv4 address on active
 * non-loopback adapters. The static strings marked Translatable hold the texts composed into these
 * labels, and LoadStrings hands the control to TranslationManager at construction and again on
 * every change of the active language. All data is gathered afresh each time the control becomes
 * visible, in three independent sections that each report their own exceptions through a message
 * box. The network section rebuilds its child entries from scratch on each showing.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;
using System.Security.Principal;

using Microsoft.Win32;

using RALLARIO.Winform.Translations;
using RenvaRex.Dialogs;
namespace RenvaRex.Controls
{
  /// <summary>
  /// Computer and system control
  /// </summary>
  public class ComputerControl : UserControl, ITranslatable
  {
    private IContainer components;
    private Label labelIPv4InterfaceInformation;
    [Translatable]
    private static string rsIPv4InterfaceInformation = "IPv4 interfaces ({0})";
    [Translatable]
    private static string rsIPv4Address = "Address:";
    [Translatable]
    private static string rsIPv4Mask = "Mask:";
    [Translatable]
    private static string rsIPv4DefaultGateway = "Default gateway:";
    [Translatable]
    private static string rsIPv4InterfaceDescription = "Description:";
    [Translatable]
    private static string rsIPv4PhysicalAddress = "Physical address:";
    [Translatable]
    private static string rsIPv4DHCPEnabled = "DHCP enabled:";
    [Translatable]
    private static string rsIPv4DHCPServerAddress = "DHCP server address:";
    private Panel panelIPv4InformationControls;
    private Label labelOperatingSystem;
    private Panel panelOperatingSystem;
    private Label labelOSVersion;
    [Translatable]
    private static string rsBits = "bits";
    private Label labelCLoggedInUser;
    private Panel panel1;
    private Label labelLoggedInUserInfo;
    [Translatable]
    private static string rsMemberOfAdminGroup = "administrator";
    [Translatable]
    private static string rsProcessElevated = "process elevated";

    /// <summary>
    /// Strings are loaded after InitializeComponent because the labels must exist first.
    /// </summary>
    public ComputerControl()
    {
      InitializeComponent();

      LoadStrings();

      // Re-reading strings on a language change updates the captions without recreating the
      // control.
      TranslationManager.Manager.ActiveLanguageChanged += new EventHandler(Manager_ActiveLanguageChanged);
    }

    private void Manager_ActiveLanguageChanged(object sender, EventArgs e)
    {
      // Only reloads the strings; label texts built from them keep the old language until the
      // control is shown again.
      LoadStrings();
    }

    public void LoadStrings()
    {
      // The control is passed as both arguments, so the manager works on this control's own
      // members.
      TranslationManager.LoadStrings(this, this);
    }

    public NameValueCollection GetNames()
    {
      // Starts from every translatable name the manager finds on this control, then trims it
      // below.
      NameValueCollection nvc = TranslationManager.GetNames(this);

      // These labels get their text at run time, so they are kept out of the translatable names.
      nvc.Remove(labelIPv4InterfaceInformation.Name);
      nvc.Remove(labelOSVersion.Name);
      nvc.Remove(labelLoggedInUserInfo.Name);

      return nvc;
    }

    public void Translate()
    {
      // Unlike LoadStrings, this goes through the manager instance rather than the static helper.
      TranslationManager.Manager.Translate(this);
    }

    /// <summary>
    /// Runs on every change of visibility, so the data is re-read each time the page is shown. Each
    /// section has its own try so a failure in one still lets the others fill in.
    /// </summary>
    private void ComputerControl_VisibleChanged(object sender, EventArgs e)
    {
      // VisibleChanged also fires when the control is hidden; this check skips all queries in that
      // case.
      if (Visible)
      {
        // Set before the queries start; it is reset only at the end of the network section.
        Cursor.Current = Cursors.WaitCursor;
        
        try
        {
          // Below major version 10 the label is built from the reported name, edition and service
          // pack.
          if(TF.SystemInfo.OSVersionInfo.MajorVersion < 10)
          {
            // The service pack is appended only when it is not empty, e.g. "Name Edition, Service
            // Pack 1".
            labelOSVersion.Text =
              string.IsNullOrEmpty(TF.SystemInfo.OSVersionInfo.ServicePack)
                ? string.Format("{0} {1}", TF.SystemInfo.OSVersionInfo.Name, TF.SystemInfo.OSVersionInfo.Edition)
                : string.Format("{0} {1}, {2}", TF.SystemInfo.OSVersionInfo.Name, TF.SystemInfo.OSVersionInfo.Edition, TF.SystemInfo.OSVersionInfo.ServicePack);
          }
          else
          {
            if(TF.SystemInfo.OSVersionInfo.MajorVersion == 10)
            {
              try
              {
                // Windows 11 still reports major version 10, so it is told apart only by build
                // 22000 or higher.
                if(TF.SystemInfo.OSVersionInfo.BuildVersion >= 22000)
                {
                  labelOSVersion.Text = "Windows 11";
                }
                else
                {
                  // Any failure here, including a missing key or value, falls through to the catch
                  // and shows "Windows 10".
                  RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                  // The cast to string throws if ProductName is not a string value, and that too
                  // ends in the catch below.
                  labelOSVersion.Text = (string)rk.GetValue("ProductName");
                }
              }
              catch
              { labelOSVersion.Text = "Windows 10"; /* default to Windows 10 */ }
            }
            else
            {
              // Any major version above 10 is labelled this way, but the bit width and version
              // string are still appended.
              labelOSVersion.Text = "unknown OS";
            }
          }

          // Appended after whichever name was chosen above, giving e.g. "Windows 11, 64 bits
          // (version)".
          labelOSVersion.Text +=
            string.Format(", {0}",
            TF.SystemInfo.OSVersionInfo.OSBits == TF.SystemInfo.OSVersionInfo.SoftwareArchitecture.Bits64
            ? "64 " + rsBits
            : "32 " + rsBits);
          // VersionString is shown in parentheses after the bit width, whichever branch named the
          // system.
          labelOSVersion.Text += " (" + TF.SystemInfo.OSVersionInfo.VersionString + ")";
        }
        catch(Exception x)
        {
          // The label keeps whatever text was set before the exception, and the user and network
          // sections still run.
          HiTMessageBox.Exception(x);
        }

        try
        {
          // user info
          WindowsIdentity wid = WindowsIdentity.GetCurrent();
          // The principal wraps the identity so that role membership can be checked.
          WindowsPrincipal prin = new WindowsPrincipal(wid);

          // The account name starts the label, and any notes are appended after it with ", ".
          labelLoggedInUserInfo.Text = wid.Name;

          if (prin.IsInRole(WindowsBuiltInRole.Administrator))
          {
            labelLoggedInUserInfo.Text += ", " + rsMemberOfAdminGroup;
          }
          // Elevation is only checked on Vista or later; earlier systems add no elevation note.
          if (TF.SystemInfo.SystemInfo.IsVistaOrLater)
          {
            if (TF.SystemInfo.SystemInfo.IsProcessElevated())
            {
              labelLoggedInUserInfo.Text += ", " + rsProcessElevated;
            }
          }
        }
        catch (Exception x)
        {
          HiTMessageBox.Exception(x);
        }

        try
        {
          // Clears the entries from the previous showing; without this each showing would add the
          // interfaces again.
          while (panelIPv4InformationControls.Controls.Count > 0)
          {
            panelIPv4InformationControls.Controls.RemoveAt(0);
          }

          // networking

          int interfaceCount = 0;

          // Adapters that are down, loopback or lack IPv4 produce no entries at all.
          foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
          {
            // just IPv4 capable and enabled interfaces
            // and exclude software loopback interfaces
            if (ni.Supports(NetworkInterfaceComponent.IPv4) &&
                ni.OperationalStatus == OperationalStatus.Up &&
                ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            {
              // One set of IP properties serves every address of this adapter, so addresses
              // sharing an adapter show the same gateways and DHCP servers.
              IPInterfaceProperties ipip = ni.GetIPProperties();

              foreach (UnicastIPAddressInformation uipai in ipip.UnicastAddresses)
              {
                // just IPv4 addresses
                if (uipai.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                  // Counts IPv4 addresses, not adapters: an adapter with two IPv4 addresses adds
                  // two entries and counts twice.
                  interfaceCount++;

                  // IsDhcpEnabled comes from here and applies to the whole adapter, not to the
                  // single address.
                  IPv4InterfaceProperties ipv4ip = ipip.GetIPv4Properties();

                  string physicalAddress = string.Empty;
                  // Bytes are joined as two upper-case hex digits with dashes, e.g. 00 1A 2B gives
                  // "00-1A-2B". An adapter with no hardware address leaves the string empty.
                  foreach (byte b in ni.GetPhysicalAddress().GetAddressBytes())
                  {
                    physicalAddress +=
                      physicalAddress == string.Empty
                      ? b.ToString("X2")
                      : "-" + b.ToString("X2");
                  }

                  // Each line is "label<TAB>value" and ends with a newline, so gateway and DHCP
                  // lines can be appended below.
                  string information =
                    string.Format("{0}\t{1}" + Environment.NewLine, rsIPv4InterfaceDescription, ni.Description) +
                    string.Format("{0}\t{1}" + Environment.NewLine, rsIPv4PhysicalAddress, physicalAddress) +
                    string.Format("{0}\t{1}" + Environment.NewLine, rsIPv4DHCPEnabled, ipv4ip.IsDhcpEnabled ? DiaText.YES : DiaText.NO) +
                    string.Format("{0}\t{1}" + Environment.NewLine, rsIPv4Address, uipai.Address.ToString()) +
                    string.Format("{0}\t{1}" + Environment.NewLine, rsIPv4Mask, uipai.IPv4Mask.ToString());

                  // more gateways, DHCP ServerS
                  foreach (GatewayIPAddressInformation gipai in ipip.GatewayAddresses)
                  {
                    // Only IPv4 gateways and DHCP servers are listed; each one adds its own line.
                    if (gipai.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                      information += string.Format("{0}\t{1}" + Environment.NewLine, rsIPv4DefaultGateway, gipai.Address.ToString());
                    }
                  }
                  foreach (IPAddress ipa in ipip.DhcpServerAddresses)
                  {
                    if (ipa.AddressFamily == AddressFamily.InterNetwork)
                    {
                      information += string.Format("{0}\t{1}" + Environment.NewLine, rsIPv4DHCPServerAddress, ipa.ToString());
                    }
                  }

                  // create control
                  IPv4InterfaceInformationControl ipv4iic = new IPv4InterfaceInformationControl();
                  ipv4iic.InformationShort = string.Format("{0} ({1})", ni.Name, uipai.Address.ToString());
                  ipv4iic.InformationFull = information;
                  // Top docking stacks the entries vertically, and the auto-sizing panel grows and
                  // shrinks with them.
                  ipv4iic.Dock = DockStyle.Top;
                  panelIPv4InformationControls.Controls.Add(ipv4iic);
                }
              }
            }
          }
          // Shows the IPv4 address count, e.g. 2 gives "IPv4 interfaces (2)"; 0 when nothing
          // matches.
          labelIPv4InterfaceInformation.Text = string.Format(rsIPv4InterfaceInformation, interfaceCount.ToString());

          // Reached only when the network section succeeds; the other two sections do not reset
          // the cursor.
          Cursor.Current = Cursors.Default;
        }
        catch(Exception x)
        {
          HiTMessageBox.Exception(x);
        }
      }
    }

    /// <summary>
    /// components is disposed only during managed disposal and only when it exists; the base call
    /// then releases the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sections are added to Controls in reverse of their on-screen order, because with Top docking
    /// the last control added sits highest, as the Location values show. The two value panels
    /// indent their labels by 8 pixels of left padding, and the VisibleChanged handler is attached
    /// here.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelIPv4InterfaceInformation = new System.Windows.Forms.Label();
      this.panelIPv4InformationControls = new System.Windows.Forms.Panel();
      this.labelOperatingSystem = new System.Windows.Forms.Label();
      this.panelOperatingSystem = new System.Windows.Forms.Panel();
      this.labelOSVersion = new System.Windows.Forms.Label();
      this.labelCLoggedInUser = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.labelLoggedInUserInfo = new System.Windows.Forms.Label();
      this.panelOperatingSystem.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelIPv4InterfaceInformation
      // 
      this.labelIPv4InterfaceInformation.AutoSize = true;
      this.labelIPv4InterfaceInformation.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelIPv4InterfaceInformation.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labelIPv4InterfaceInformation.ForeColor = System.Drawing.Color.RoyalBlue;
      this.labelIPv4InterfaceInformation.Location = new System.Drawing.Point(4, 72);
      this.labelIPv4InterfaceInformation.Margin = new System.Windows.Forms.Padding(41, 0, 41, 0);
      this.labelIPv4InterfaceInformation.Name = "labelIPv4InterfaceInformation";
      this.labelIPv4InterfaceInformation.Size = new System.Drawing.Size(170, 17);
      this.labelIPv4InterfaceInformation.TabIndex = 0;
      this.labelIPv4InterfaceInformation.Text = "IPv4 interface information";
      // 
      // panelIPv4InformationControls
      // 
      this.panelIPv4InformationControls.AutoSize = true;
      this.panelIPv4InformationControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panelIPv4InformationControls.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelIPv4InformationControls.Location = new System.Drawing.Point(4, 89);
      this.panelIPv4InformationControls.Margin = new System.Windows.Forms.Padding(41, 17, 41, 17);
      this.panelIPv4InformationControls.Name = "panelIPv4InformationControls";
      this.panelIPv4InformationControls.Size = new System.Drawing.Size(566, 0);
      this.panelIPv4InformationControls.TabIndex = 1;
      // 
      // labelOperatingSystem
      // 
      this.labelOperatingSystem.AutoSize = true;
      this.labelOperatingSystem.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelOperatingSystem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labelOperatingSystem.ForeColor = System.Drawing.Color.RoyalBlue;
      this.labelOperatingSystem.Location = new System.Drawing.Point(4, 4);
      this.labelOperatingSystem.Margin = new System.Windows.Forms.Padding(41, 0, 41, 0);
      this.labelOperatingSystem.Name = "labelOperatingSystem";
      this.labelOperatingSystem.Size = new System.Drawing.Size(117, 17);
      this.labelOperatingSystem.TabIndex = 2;
      this.labelOperatingSystem.Text = "Operating system";
      // 
      // panelOperatingSystem
      // 
      this.panelOperatingSystem.AutoSize = true;
      this.panelOperatingSystem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panelOperatingSystem.Controls.Add(this.labelOSVersion);
      this.panelOperatingSystem.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelOperatingSystem.Location = new System.Drawing.Point(4, 21);
      this.panelOperatingSystem.Margin = new System.Windows.Forms.Padding(41, 17, 41, 17);
      this.panelOperatingSystem.Name = "panelOperatingSystem";
      this.panelOperatingSystem.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
      this.panelOperatingSystem.Size = new System.Drawing.Size(566, 17);
      this.panelOperatingSystem.TabIndex = 3;
      // 
      // labelOSVersion
      // 
      this.labelOSVersion.AutoSize = true;
      this.labelOSVersion.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelOSVersion.Location = new System.Drawing.Point(8, 0);
      this.labelOSVersion.Margin = new System.Windows.Forms.Padding(41, 0, 41, 0);
      this.labelOSVersion.Name = "labelOSVersion";
      this.labelOSVersion.Size = new System.Drawing.Size(0, 17);
      this.labelOSVersion.TabIndex = 0;
      // 
      // labelCLoggedInUser
      // 
      this.labelCLoggedInUser.AutoSize = true;
      this.labelCLoggedInUser.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelCLoggedInUser.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labelCLoggedInUser.ForeColor = System.Drawing.Color.RoyalBlue;
      this.labelCLoggedInUser.Location = new System.Drawing.Point(4, 38);
      this.labelCLoggedInUser.Margin = new System.Windows.Forms.Padding(41, 0, 41, 0);
      this.labelCLoggedInUser.Name = "labelCLoggedInUser";
      this.labelCLoggedInUser.Size = new System.Drawing.Size(100, 17);
      this.labelCLoggedInUser.TabIndex = 4;
      this.labelCLoggedInUser.Text = "Logged in user";
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel1.Controls.Add(this.labelLoggedInUserInfo);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(4, 55);
      this.panel1.Margin = new System.Windows.Forms.Padding(41, 17, 41, 17);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
      this.panel1.Size = new System.Drawing.Size(566, 17);
      this.panel1.TabIndex = 5;
      // 
      // labelLoggedInUserInfo
      // 
      this.labelLoggedInUserInfo.AutoSize = true;
      this.labelLoggedInUserInfo.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelLoggedInUserInfo.Location = new System.Drawing.Point(8, 0);
      this.labelLoggedInUserInfo.Margin = new System.Windows.Forms.Padding(41, 0, 41, 0);
      this.labelLoggedInUserInfo.Name = "labelLoggedInUserInfo";
      this.labelLoggedInUserInfo.Size = new System.Drawing.Size(0, 17);
      this.labelLoggedInUserInfo.TabIndex = 0;
      // 
      // ComputerControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.Controls.Add(this.panelIPv4InformationControls);
      this.Controls.Add(this.labelIPv4InterfaceInformation);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.labelCLoggedInUser);
      this.Controls.Add(this.panelOperatingSystem);
      this.Controls.Add(this.labelOperatingSystem);
      this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "ComputerControl";
      this.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
      this.Size = new System.Drawing.Size(570, 106);
      this.VisibleChanged += new System.EventHandler(this.ComputerControl_VisibleChanged);
      this.panelOperatingSystem.ResumeLayout(false);
      this.panelOperatingSystem.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
