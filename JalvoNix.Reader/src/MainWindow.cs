/*
 * Declares the main reader window's state and four properties that other code relies on for file
 * locations, unsaved-change tracking and a timeout value. DataPath builds a per-user folder under
 * Documents on first read and caches it in a static field. LogPath reads DataPath first and then
 * creates and caches a Logs subfolder, so the data folder is always created before the log folder.
 * Changed keeps a flag and a status bar label in step, while Timeout is a plain stored integer.
 * Most other fields are Windows Forms controls and components, plus communication, device and
 * elevation state that starts null, false or zero. The two static paths and rsChanged are shared
 * by every window in the process; every other field belongs to one window instance.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Security.Principal;
using System.Security.Permissions;
using RALLARIO.Winform.Translations;

using SolrezoSecurity;
using JalvoNix.EventsArchive.Xml;
using JalvoNix.Reader.Data;
using JalvoNix.Reader.Controls;
using JalvoNix.ELDARA;

using APS400nAdministrator.Core;
using MicroreaderClient = JalvoNix.Home.Communication.MicroreaderClient;

namespace JalvoNix.Reader
{
	public partial class MainWindow : Form, ITranslatable
	{
		private bool _runningOnMono = false;
		private bool _isHiT = false;
		/// <summary>
		/// Starts true, as does _openLastFileOnStartup; every other bool field in this class that
		/// has an initializer starts false.
		/// </summary>
		private bool _debug = true;
		/// <summary>
		/// Static and shared by every MainWindow instance. It is filled on the first read of
		/// DataPath and then kept.
		/// </summary>
		private static string _dataPath = String.Empty;	// path with user data folders
		/// <summary>
		/// Static, shared the same way, and filled on the first read of LogPath.
		/// </summary>
		private static string _logPath = String.Empty;	// path to log directory
		/// <summary>
		/// A private nested enum, so only this class can name its values. Disabled is the first
		/// member and has underlying value 0, so default(ElevationRequests) and a zeroed field also
		/// read as Disabled. The other two members follow as 1 and 2.
		/// </summary>
		private enum ElevationRequests { Disabled, ReopeningElevated, ForcingCrossPointCommunicationWithRegularMinimzedWindow };
		/// <summary>
		/// Starts as Disabled. No other request is active until something assigns this field.
		/// </summary>
		private ElevationRequests _elevationRequest = ElevationRequests.Disabled;
		/// <summary>
		/// A public delegate field, not an event, so outside code can replace the whole handler
		/// list or set it to null. It is null until something assigns it.
		/// </summary>
		public MicroreaderClient.OnCardEventHandler OnCardRead;
		/// <summary>
		/// An int counter that starts at 0. C# arithmetic is unchecked by default, so incrementing
		/// it past int.MaxValue wraps to int.MinValue instead of throwing.
		/// </summary>
		private int _lineRestartCounter = 0;
		/// <summary>
		/// Starts true, so the option is on from construction until something clears it.
		/// </summary>
		private bool _openLastFileOnStartup = true;
		/// <summary>
		/// This flag and the ones after it, up to _autoupdate, all start false and are independent
		/// of each other.
		/// </summary>
		private bool _showBinnaryKeyCode = false;
		private bool _logCommunication = false;
		/// <summary>
		/// _close and _closed are two separate flags that both start false. Setting one does not
		/// set the other, so code that needs both states must assign each one.
		/// </summary>
		private bool _close = false;
		private bool _closed = false;
		private bool _autoupdate = false;
		/// <summary>
		/// Null until a thread is created and assigned. Windows Forms controls belong to the thread
		/// that created them, so code running on this thread must not touch the controls below
		/// directly. In particular, it has to reach the Changed property through Invoke.
		/// </summary>
		private Thread _userRequestsThread = null;
		/// <summary>
		/// The type name is an alias from the using directive at the top, so MicroreaderClient here
		/// means JalvoNix.Home.Communication.MicroreaderClient. The field is null until a client is
		/// assigned, so each use needs a null check or a guarantee that one was stored first.
		/// </summary>
		private MicroreaderClient _microreader = null;
		/// <summary>
		/// Null until assigned. _connectedDeviceFirmwareVersion on the next line starts at 0, so a
		/// null here and a 0 there are the initial pair of values.
		/// </summary>
		private DeviceInfo _connectedDeviceInfo = null;
		private int _connectedDeviceFirmwareVersion = 0;
		private bool _closeCommunication = false;
		/// <summary>
		/// Membership in the administrators group alone does not mean the process has elevated
		/// rights. The two flags below track that separately.
		/// </summary>
		private bool _isInAdminGroup = false;	// user is in local administrators group
		private bool _isRunAsAdmin = false;     // application is running in elevated mode
		private bool _isElevated = false;	// application is running elevated
		private bool _isElevationRequired = false;	// user required application to be running in elevated mode
		private bool _pwdClose = false;
		/// <summary>
		/// Assign through the Changed property, not directly. A direct write leaves the status bar
		/// label showing the old state.
		/// </summary>
		private bool _changed = false;
		/// <summary>
		/// Stays 60 until the Timeout property is set. Timeout is the only member shown that
		/// changes it.
		/// </summary>
		private int _timeout = 60;
		/// <summary>
		/// _line and _restart, declared further down, are two separate CommunicationLine references
		/// that both start null. Assigning one leaves the other unchanged.
		/// </summary>
		private CommunicationLine _line = null;
		private DeviceStatus _lastStatus = null;
		/// <summary>
		/// Holds at most one dialog reference at a time and is null whenever none has been
		/// assigned, so code that closes or updates it must check for null first.
		/// </summary>
		private WaitForDataTransferDlg _waitDialog = null;
		/// <summary>
		/// Starts as null, not as an empty array. Reading Length or indexing it before something
		/// assigns it throws NullReferenceException.
		/// </summary>
		private string[] _args = null;
		/// <summary>
		/// Not readonly. Assigning it changes the text shown the next time Changed is set to true;
		/// a label that is already showing keeps the old text until Changed is set again.
		/// </summary>
		[Translatable] private static string rsChanged = "Changed";
		
		/// <summary>
		/// These four fields have no access modifier, and C# makes class members private by
		/// default, so they are as private as the fields above. All four start false, and each is
		/// set on its own.
		/// </summary>
		bool EMSingleNibbleBitsMirroring = false;
		bool EMBytesMirroring = false;
		bool EMSingleByteNibblesMirroring = false;
		bool EMDisableCrosspointCodeInterpretation = false;

		private IDCardCode _idCode = null;
		private CommunicationLine _restart = null;

		/// <summary>
		/// Windows Forms components such as the Timer, ImageList, ToolTip and BackgroundWorker
		/// fields below can be added to this IContainer. When the container is disposed, every
		/// component registered in it is disposed with it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripMenuItem programToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		/// <summary>
		/// One of eight ContextMenuStrip fields in this class, contextMenuStrip1 to
		/// contextMenuStrip8. Each is a separate menu. Which control shows which menu depends on
		/// that control's ContextMenuStrip assignment, not on the numbering.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem usersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem scheduleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem readerToolStripMenuItem;
		private System.Windows.Forms.ListView listView2;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
		private System.Windows.Forms.ToolStripMenuItem novýPlánToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem vlastnostiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem odstranitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem otevřítSouborToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setAccessToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem accessToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButton6;
		private System.Windows.Forms.ToolStripButton toolStripButton7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem2;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.ListView listView3;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ToolStripMenuItem holidaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem4;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem3;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.GroupBox groupBoxAlarmSetting;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown numericUpDown5;
		private System.Windows.Forms.NumericUpDown numericUpDown4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDown3;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem eraseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ToolStripMenuItem copyIDToClipboardToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem createNewUserToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBox5;
		/// <summary>
		/// The label the Changed setter writes: rsChanged when the flag is true and an empty string
		/// when it is false. Any text other code puts here is replaced on the next Changed
		/// assignment. Renaming or removing this field means updating that setter as well.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.ImageList imageList3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// timer1 is one of eight System.Windows.Forms.Timer fields: timer1 to timer6,
		/// addressBroadcastTimer and toggleTimer. This timer type raises Tick through the window's
		/// message loop on the UI thread. Its handlers may therefore touch controls and set Changed
		/// directly, but a long handler freezes the window while it runs.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem usersGuideToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem jalvoNixOnTheWebToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		/// <summary>
		/// The progress bar in the status strip. progressBar1, declared further down, is a separate
		/// control, and updating one does not move the other.
		/// </summary>
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem easterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tempToolStripMenuItem;
		private System.Windows.Forms.Timer addressBroadcastTimer;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem easterToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem translateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem scheduleToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem holidayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem personToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem timePlanEditComponentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eventDescriptionsToolStripMenuItem;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.ToolStripMenuItem stopCommunicationDialogToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem openFolderWithEventArchivesToolStripMenuItem;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ComboBox comboBox5;
		private System.Windows.Forms.ToolStripMenuItem importExportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importOsobníchListůZeSouboruCSVToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportPersonalCardsToCSVFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.Timer timer3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.GroupBox keypadFunctionGroupBox;
		private System.Windows.Forms.RadioButton idRadioButton;
		private System.Windows.Forms.RadioButton pinRadioButton;
		private System.Windows.Forms.RadioButton keyCodeRadioButton;
		private System.Windows.Forms.GroupBox wiegandInputGroupBox;
		private System.Windows.Forms.RadioButton wg42RadioButton;
		private System.Windows.Forms.RadioButton wg26RadioButton;
		private System.Windows.Forms.ToolStripButton toolStripButton8;
		private System.Windows.Forms.ToolStripButton toolStripButton9;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.CheckBox checkBox8;
		private System.Windows.Forms.GroupBox internalReaderConfigurationGroupBox;
		private System.Windows.Forms.CheckBox wgUserConfigurationEnabledCheckBox;
		private System.Windows.Forms.NumericUpDown wgFirstDataBitNumericUpDown;
		private System.Windows.Forms.CheckBox wgReverseDataBytesCheckBox;
		private System.Windows.Forms.NumericUpDown wgLastDataBitNumericUpDown;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.NumericUpDown numericUpDown8;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.RadioButton radioButton11;
		private System.Windows.Forms.RadioButton radioButton7;
		private System.Windows.Forms.CheckBox checkBox12;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
		private System.Windows.Forms.ToolStripMenuItem jalvoNixReaderWebUpdateToolStripMenuItem;
		private System.Windows.Forms.Timer timer4;
		/// <summary>
		/// A single ToolTip component can show hints for many controls, each registered through
		/// SetToolTip, so this one field can serve the whole window.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ToolStripMenuItem telnetClientWindowToolStripMenuItem;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.RadioButton wg32RadioButton;
		private System.Windows.Forms.RadioButton wg44RadioButton;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip5;
		private System.Windows.Forms.ToolStripMenuItem upgradeLicensesToolStripMenuItem;
		private System.Windows.Forms.ComboBox comboBox6;
		private System.Windows.Forms.ComboBox comboBox7;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.CheckBox checkBox13;
		private System.Windows.Forms.ComboBox comboBox8;
		private System.Windows.Forms.CheckBox checkBox14;
		private System.Windows.Forms.CheckBox checkBox9;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.ComboBox wiegandOperatingModeComboBox;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.CheckBox emUserConfigurationEnabledCheckBox;
		private System.Windows.Forms.NumericUpDown emLastDataBitNumericUpDown;
		private System.Windows.Forms.NumericUpDown emFirstDataBitNumericUpDown;
		private System.Windows.Forms.ToolStripMenuItem detailesLiceseInformationToolStripMenuItem;
		private System.Windows.Forms.RadioButton em44RadioButton;
		private System.Windows.Forms.RadioButton em40RadioButton;
		private System.Windows.Forms.RadioButton em32RadioButton;
		private System.Windows.Forms.RadioButton em24RadioButton;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.GroupBox operatingModeGroupBox;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.ComboBox moduleOperatingModeComboBox;
		private System.Windows.Forms.ToolStripMenuItem aperioEventDescriptionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
		private System.Windows.Forms.ToolStripMenuItem waitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem standardDialogStringsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mainWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
		private System.Windows.Forms.Timer toggleTimer;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip6;
		private System.Windows.Forms.ToolStripMenuItem setAPSLANDefaultsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deviceConfigurationMenuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setIPAddressToolStripMenuItem;
		private System.Windows.Forms.Panel moduleOperatingModeOptionsWiegandPanel;
		private System.Windows.Forms.Panel moduleOperatingModeOptionsStandardPanel;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Panel moduleOperatingModeOptionsIDSPanel;
		private System.Windows.Forms.RadioButton pulseControlRadioButton;
		private System.Windows.Forms.RadioButton statusControlRadioButton;
		private System.Windows.Forms.NumericUpDown pulseWidthNumericUpDown;
		private System.Windows.Forms.ImageList imageList4;
		private System.Windows.Forms.ToolStripMenuItem iDSEventDescriptionToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
		private System.Windows.Forms.ToolStripMenuItem upgradeFirmwareToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
		private System.Windows.Forms.Timer timer6;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.NumericUpDown numericUpDown6;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.CheckBox checkBox17;
		private System.Windows.Forms.CheckBox checkBox18;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.NumericUpDown numericUpDown7;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkBox10;
		private System.Windows.Forms.CheckBox checkBox11;
		private System.Windows.Forms.CheckBox checkBox15;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.ComboBox comboBox10;
		private System.Windows.Forms.CheckBox checkBox16;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ToolStripMenuItem expirationToolStripMenuItem;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.NumericUpDown numericUpDown9;
		private System.Windows.Forms.ToolStripMenuItem expirationToolStripMenuItem1;
		private System.Windows.Forms.NumericUpDown numericUpDown10;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.CheckBox checkBoxLogEventCommands;
		private System.Windows.Forms.CheckBox checkBoxLogStatusCommands;
		private System.Windows.Forms.NumericUpDown numericUpDown11;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip7;
		private System.Windows.Forms.ToolStripMenuItem setTimeoutToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBox19;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
		private System.Windows.Forms.ToolStripMenuItem alwaysValidToolStripMenuItem;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.PictureBox pictureBox9;
		private System.Windows.Forms.ToolStripMenuItem compatibilityValidatorToolStripMenuItem;
		private System.Windows.Forms.ComboBox comboBoxSuppressPINForDisarm;
		private System.Windows.Forms.Label labelSuppressPINForDisarm;
		private System.Windows.Forms.PictureBox pictureBoxEMAdvancedSettings;
		private System.Windows.Forms.LinkLabel linkLabelEMAdvancedSettings;
		private System.Windows.Forms.ImageList imageList5;
		private System.Windows.Forms.Timer timer5;
		private System.Windows.Forms.ToolStripMenuItem copyDeviceInformationToClipoardToolStripMenuItem;
		private System.Windows.Forms.ComboBox comboBoxInput3Logic;
		private System.Windows.Forms.ComboBox comboBoxInput2Logic;
		private System.Windows.Forms.ComboBox comboBoxInput3Function;
		private System.Windows.Forms.Label labelInput3Function;
		private System.Windows.Forms.GroupBox groupBoxAperioInterface;
		private System.Windows.Forms.CheckBox checkBoxDisableMifareSectorDataAutodection;
		private System.Windows.Forms.Button buttonMoreLicenses;
		private System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
		private System.Windows.Forms.PictureBox pictureBox10;
		private System.Windows.Forms.Panel panelOutput3Function;
		private System.Windows.Forms.Label labelOutput3Function;
		private System.Windows.Forms.Panel panelHIDConfiguration;
		private System.Windows.Forms.ComboBox comboBoxIO3SyncMode;
		private System.Windows.Forms.CheckBox checkBoxSendReadingSynchronizationCommandsToController;
		private System.Windows.Forms.Panel panelMDEMReadingSynchrnoizationMaster;
		private System.Windows.Forms.CheckBox checkBoxMDEMReadingSynchronizeMaster;
		private System.Windows.Forms.RadioButton em64RadioButton;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip8;
		private System.Windows.Forms.ToolStripMenuItem openDoorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openDoorselectOrCardIdToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkCardsToolStripMenuItem;
		/// <summary>
		/// BackgroundWorker runs its DoWork handler on a thread-pool thread, so that handler must
		/// not touch the controls above or set Changed. ProgressChanged and RunWorkerCompleted are
		/// raised through the synchronization context captured when RunWorkerAsync is called. When
		/// that call is made on the UI thread, those two events are the place for UI updates.
		/// </summary>
		private System.ComponentModel.BackgroundWorker backgroundWorkerUpdateInfo;
		private System.Windows.Forms.ComboBox comboBoxInput1Function;
		private System.Windows.Forms.Label labelInput1Function;
		private System.Windows.Forms.CheckBox checkBoxReleaseLockWithREXButtonWhileTamperEnabled;
		private System.Windows.Forms.Panel panelInput2Function;
		private System.Windows.Forms.Label labelInput2Function;
		/// <summary>
		/// Five text-box columns, Column1 to Column5. DataGridView shows them in DisplayIndex
		/// order, which need not match the numbers in their names.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.Panel panel11;
		/// <summary>
		/// A Windows Forms Splitter lets the user resize the docked control that comes just before
		/// it in the docking order. Changing the docking order of nearby controls changes which
		/// control it resizes.
		/// </summary>
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.GroupBox groupBoxOnlineAuthorization;
		private System.Windows.Forms.Label labelOnlineAuthorizationTimeout;
		private System.Windows.Forms.NumericUpDown numericUpDownOnlineAuthorizationTimeout;
		private System.Windows.Forms.CheckBox checkBoxStandaloneAutorizationAfterOnlineTimeoutEnabled;
		private System.Windows.Forms.ToolStripMenuItem create2000CardsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem create748CardsToolStripMenuItem;

		/// <summary>
		/// Built on first read and cached in a static field for the rest of the process, so every
		/// window shares one folder. The result always ends with a directory separator, so callers
		/// can append a file name directly, e.g. "&lt;Personal folder&gt;\APS mini Plus.Reader\" +
		/// "file.xml". The folder sits under the user's Documents (SpecialFolder.Personal), so each
		/// Windows user gets separate data.
		/// </summary>
		public static string DataPath
		{
			// Has no setter: the folder is derived and never assigned from outside. Because it is
			// static, any code can read it without a MainWindow instance.
			get
			{
				// Compared with the field's initial value. Once a path has been stored, this
				// branch is skipped for the rest of the process.
				if (_dataPath == String.Empty)
				{
					// Environment.SpecialFolder.Personal maps to the user's Documents folder on
					// Windows, so the result differs per user account. The folder name is appended
					// to it with the platform's separator.
					string pf = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
					// Directory.CreateDirectory does nothing when the folder already exists, so
					// this check only saves a call. Removing it does not change the result.
					if (!System.IO.Directory.Exists(pf + System.IO.Path.DirectorySeparatorChar + "APS mini Plus.Reader"))
						System.IO.Directory.CreateDirectory(pf + System.IO.Path.DirectorySeparatorChar + "APS mini Plus.Reader");
					// Assigned only after the directory exists. If CreateDirectory throws (no
					// access, bad path), the exception reaches the caller, the cache stays unset
					// and the next read tries again.
					_dataPath = pf + System.IO.Path.DirectorySeparatorChar + "APS mini Plus.Reader" + System.IO.Path.DirectorySeparatorChar;
				}
				// Later reads return the stored string without touching the disk. If the folder is
				// deleted after the first read, this getter does not recreate it, and writes into
				// it fail until the process restarts and the cache is rebuilt.
				return _dataPath;
			}
		}
		
		/// <summary>
		/// Reads DataPath first, so the first access to LogPath also creates the data folder when
		/// it is missing. The log folder is cached the same way as the data folder, and an
		/// exception from CreateDirectory leaves it unset for a retry.
		/// </summary>
		public static string LogPath
		{
			// Static and read-only like DataPath, and usable before any window exists.
			get
			{
				// The same test as in DataPath, made against this property's own cache field.
				if (_logPath == String.Empty)
				{
					// If DataPath throws here, the exception passes straight through to the caller
					// and _logPath stays unset as well, so both caches are retried on the next
					// read.
					string pf = DataPath;
					// DataPath already ends with a separator, so "Logs" is created directly inside
					// the data folder.
					if (!System.IO.Directory.Exists(pf + "Logs"))
						System.IO.Directory.CreateDirectory(pf + "Logs");
					_logPath = pf + System.IO.Path.DirectorySeparatorChar + "Logs" + System.IO.Path.DirectorySeparatorChar;
				}
				// As with DataPath, a Logs folder removed after the first read is not recreated by
				// later reads. Code that writes logs cannot rely on this getter to restore it.
				return _logPath;
			}
		}
		
		/// <summary>
		/// Setting this always rewrites the status bar label, even when the value does not change.
		/// Because it touches a control, set it only on the UI thread. Code that runs on a worker
		/// thread must marshal the call through Invoke first.
		/// </summary>
		public bool Changed 
		{
			// The flag is stored before the label is touched. If the label field has not been
			// assigned yet, the setter throws a NullReferenceException, but _changed already holds
			// the new value.
			set 
			{ 
				_changed = value;
				// True shows the rsChanged text as read at this moment; false clears the label.
				// The label is the only visible sign of unsaved edits, so it must follow every
				// change of the flag.
				if (_changed)
					toolStripStatusLabel3.Text = rsChanged;
				else
					toolStripStatusLabel3.Text = String.Empty;
			}
			// Returns only the stored flag and never reads the label, so it reflects the last
			// assignment even if the label text was changed elsewhere.
			get { return _changed; }
		}
		
		/// <summary>
		/// Stores any value as given, with no range check, so zero or a negative number is kept
		/// unchanged. Code that uses it has to handle such values itself.
		/// </summary>
		public int Timeout 
		{
			// Example: setting Timeout to 0 stores 0, and a later get returns 0; the initial 60 is
			// not restored. The unit is not defined here, and the initial 60 from the field
			// declaration is the only value given.
			set { _timeout = value; }
			// Reads the backing field directly, with no caching or conversion, so Timeout and
			// _timeout always agree.
			get { return _timeout; }
		}
	}
}
