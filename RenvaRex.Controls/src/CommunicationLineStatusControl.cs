/*
 * Shows one communication line as a coloured status dot and an underlined name. Clicking either
 * one opens that line's status dialog. Setting Status recolours the dot, then rebuilds the label
 * and tooltip text through StatusChanged and RefreshText, moving to the UI thread first. Setting
 * Line resets the dot to gray and refreshes the text. The status words are static translatable
 * fields that TranslationManager loads at construction and again whenever the active language
 * changes. A click does anything only while CommunicationLineStatusDlg.Connected is true, and it
 * brings forward an open dialog for the same line rather than opening a second one.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using JalvoNix.ELDARA;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RenvaRex.Controls.Properties;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
  [CLSCompliant(false)]
  public partial class CommunicationLineStatusControl : UserControl, ITranslatable
  {
    #region Private data

    /// <summary>
    /// Last status assigned through Status; RefreshText picks the tooltip words and icon from it.
    /// </summary>
    private CommunicationLine.CommunicationLineStatus _status;
    private Line _line;

    #endregion

    #region Public Properties

    [TranslatableAttribute]
    static string rsConnected = "connected";

    [TranslatableAttribute]
    static string rsConnecting = "connecting";

    [TranslatableAttribute]
    static string rsErrors = "errors";

    [TranslatableAttribute]
    static string rsDisconnecing = "disconnecting";

    [TranslatableAttribute]
    static string rsDisconnected = "disconnected";

    [TranslatableAttribute]
    static string rsSystemIsOffline = "System is offline.";

    /// <summary>
    /// The setter raises StatusChanged on every assignment, even when the value is unchanged, so
    /// the dot and tooltip are always redrawn.
    /// </summary>
    public CommunicationLine.CommunicationLineStatus Status
    {
      get
      {
        return _status;
      }
      set
      {
        _status = value;

        StatusChanged(this, EventArgs.Empty);
      }
    }

    public Line Line
    {
      get
      {
        return _line;
      }
      // Whatever the current status, assigning a line puts the gray dot back, and the dot stays
      // gray until Status is set again.
      set
      {
        if (_line != value)
        {
          _line = value;
        }

        pictureBoxCommunicationLineStatus.Image = Resources.circle_gray_16;

        RefreshText();
      }
    }

    #endregion

    #region Constructors

    public CommunicationLineStatusControl()
    {
      InitializeComponent();

      labelLineName.ForeColor = System.Drawing.Color.RoyalBlue;

      // The handler reloads the translated strings, so the status words follow the active
      // language.
      TranslationManager.Manager.ActiveLanguageChanged += new EventHandler(Manager_ActiveLanguageChanged);

      pictureBoxCommunicationLineStatus.Image = Resources.circle_gray_16;

      // Applies the current language to the static rs strings before any text is built from them.
      LoadStrings();
    }

    public CommunicationLineStatusControl(Line line)
      : this()
    {
      // Goes through the property so the dot and the label text are set up for the given line.
      Line = line;
    }

    #endregion

    #region Public Methods

    private void Manager_ActiveLanguageChanged(object sender, EventArgs e)
    {
      LoadStrings();
    }

    public void LoadStrings()
    {
      TranslationManager.LoadStrings(this, this);
    }

    /// <summary>
    /// Removing the label's entry leaves its text out of the names returned for translation;
    /// RefreshText fills that text from the line at runtime.
    /// </summary>
    public NameValueCollection GetNames()
    {
      NameValueCollection __names = TranslationManager.GetNames(this);

      __names.Remove(labelLineName.Name);

      return __names;
    }

    public void Translate()
    {
      TranslationManager.Manager.Translate(this);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Can be called from any thread: off the UI thread it re-invokes itself synchronously through
    /// Invoke and returns. Disconnected is gray, Error is orange, Connected is green, and every
    /// other status, such as Connecting or Disconnecting, is yellow.
    /// </summary>
    private void StatusChanged(object sender, EventArgs e)
    {
      if (InvokeRequired)
      {
        Invoke(new EventHandler(StatusChanged), new object[] { this, EventArgs.Empty });

        return;
      }

      switch (_status)
      {
        case CommunicationLine.CommunicationLineStatus.Disconnected:
          pictureBoxCommunicationLineStatus.Image = Resources.circle_gray_16;
          break;
        case CommunicationLine.CommunicationLineStatus.Error:
          pictureBoxCommunicationLineStatus.Image = Resources.circle_orange_16;
          break;
        case CommunicationLine.CommunicationLineStatus.Connected:
          pictureBoxCommunicationLineStatus.Image = Resources.circle_green_16;
          break;
        default:
          pictureBoxCommunicationLineStatus.Image = Resources.circle_yellow_16;
          break;
      }

      RefreshText();
    }

    /// <summary>
    /// The label shows the line's TreeViewText, or "-" when there is no line. Both the dot and the
    /// label get the same tooltip, "name - status"; for example, a line "COM1" in Error gives "COM1
    /// - errors" with an error icon and title.
    /// </summary>
    public void RefreshText()
    {
      if (_line == null)
      {
        labelLineName.Text = "-";
      }
      else
      {
        StringBuilder __text = new StringBuilder();

        __text.Append(_line.TreeViewText);

        string __s = __text.ToString();

        TextRenderer.MeasureText(__s, labelLineName.Font, labelLineName.ClientSize, TextFormatFlags.EndEllipsis | TextFormatFlags.ModifyString);

        labelLineName.Text = __s;
      }

      // A status that matches no case below keeps this default word and leaves the tooltip icon
      // and title as they were.
      string __statusString = rsDisconnected;

      switch (_status)
      {
        case CommunicationLine.CommunicationLineStatus.Connecting:
          {
            toolTipCommunicationLineStatus.ToolTipIcon = ToolTipIcon.Info;
            toolTipCommunicationLineStatus.ToolTipTitle = DiaText.INFORMATION;
            __statusString = rsConnecting;
          }
          break;
        case CommunicationLine.CommunicationLineStatus.Connected:
          {
            toolTipCommunicationLineStatus.ToolTipIcon = ToolTipIcon.Info;
            toolTipCommunicationLineStatus.ToolTipTitle = DiaText.INFORMATION;
            __statusString = rsConnected;
          }
          break;
        case CommunicationLine.CommunicationLineStatus.Error:
          {
            toolTipCommunicationLineStatus.ToolTipIcon = ToolTipIcon.Error;
            toolTipCommunicationLineStatus.ToolTipTitle = DiaText.ERROR;
            __statusString = rsErrors;
          }
          break;
        case CommunicationLine.CommunicationLineStatus.Disconnecting:
          {
            toolTipCommunicationLineStatus.ToolTipIcon = ToolTipIcon.Info;
            toolTipCommunicationLineStatus.ToolTipTitle = DiaText.INFORMATION;
            __statusString = rsDisconnecing;
          }
          break;
        case CommunicationLine.CommunicationLineStatus.Disconnected:
          {
            toolTipCommunicationLineStatus.ToolTipIcon = ToolTipIcon.Info;
            toolTipCommunicationLineStatus.ToolTipTitle = DiaText.INFORMATION;
            __statusString = rsDisconnected;
          }
          break;
      }

      string __lineName = _line == null ? "-" : _line.TreeViewText;

      toolTipCommunicationLineStatus.SetToolTip(pictureBoxCommunicationLineStatus, __lineName + " - " + __statusString);
      toolTipCommunicationLineStatus.SetToolTip(labelLineName, __lineName + " - " + __statusString);
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Wired to both the dot and the label. An existing dialog for this line is found by comparing
    /// lines with ==, and if one is found it is selected instead of a new one being created. Any
    /// exception thrown while finding or showing the dialog is reported in an exception message
    /// box.
    /// </summary>
    private void _Click(object sender, EventArgs e)
    {
      if (CommunicationLineStatusDlg.Connected)
      {
        try
        {
          CommunicationLineStatusDlg __dialog = CommunicationLineStatusDlg.FindDialog(_line);

          if (__dialog == null)
          {
            __dialog = new CommunicationLineStatusDlg(_line);
            __dialog.Show();
          }
          else
          {
            __dialog.Select();
          }
        }
        catch (Exception ex)
        {
          HiTMessageBox.Exception(ex);
        }
      }
      else
      {
        HiTMessageBox.Information(rsSystemIsOffline);
      }
    }

    /// <summary>
    /// Highlights the whole control while the pointer is over either child; _MouseLeave restores
    /// the blue background.
    /// </summary>
    private void _MouseEnter(object sender, EventArgs e)
    {
      BackColor = RALLARIO.Winform.Utils.Colors.LightOrange;
    }

    private void _MouseLeave(object sender, EventArgs e)
    {
      BackColor = RALLARIO.Winform.Utils.Colors.MiddleBlue;
    }

    #endregion
  }

  public partial class CommunicationLineStatusControl
  {
    #region class USBREM02SerialConnector.ReaderStatus

    /// <summary>
    /// Translatable like the strings above; they are internal, so other types in this assembly can
    /// read the translated values.
    /// </summary>
    [TranslatableAttribute]
    internal static string rsReaderIsNotUsedAtTheMoment = "Reader is not used at the moment";

    [TranslatableAttribute]
    internal static string rsWaitingForResponse = "Waiting for response";

    [TranslatableAttribute]
    internal static string rsCommunicationIsOK = "Communication is OK";

    [TranslatableAttribute]
    internal static string rsCommunicationIsPoor = "Communication is poor";

    [TranslatableAttribute]
    internal static string rsReaderIsNotResponding = "Reader is not responding";

    #endregion
  }

  public partial class CommunicationLineStatusControl
  {
    private IContainer components = null;
    private PictureBox pictureBoxCommunicationLineStatus;
    private Label labelLineName;
    private ToolTip toolTipCommunicationLineStatus;

    /// <summary>
    /// Disposes the designer container, which owns the tooltip.
    /// </summary>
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
      this.components = new System.ComponentModel.Container();
      this.pictureBoxCommunicationLineStatus = new System.Windows.Forms.PictureBox();
      this.labelLineName = new System.Windows.Forms.Label();
      this.toolTipCommunicationLineStatus = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommunicationLineStatus)).BeginInit();
      this.SuspendLayout();
      //
      // pictureBoxCommunicationLineStatus
      //
      this.pictureBoxCommunicationLineStatus.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureBoxCommunicationLineStatus.Dock = System.Windows.Forms.DockStyle.Left;
      this.pictureBoxCommunicationLineStatus.Location = new System.Drawing.Point(0, 0);
      this.pictureBoxCommunicationLineStatus.Margin = new System.Windows.Forms.Padding(41, 17, 41, 17);
      this.pictureBoxCommunicationLineStatus.Name = "pictureBoxCommunicationLineStatus";
      this.pictureBoxCommunicationLineStatus.Size = new System.Drawing.Size(18, 39);
      this.pictureBoxCommunicationLineStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pictureBoxCommunicationLineStatus.TabIndex = 0;
      this.pictureBoxCommunicationLineStatus.TabStop = false;
      this.pictureBoxCommunicationLineStatus.Click += new System.EventHandler(this._Click);
      this.pictureBoxCommunicationLineStatus.MouseEnter += new System.EventHandler(this._MouseEnter);
      this.pictureBoxCommunicationLineStatus.MouseLeave += new System.EventHandler(this._MouseLeave);
      //
      // labelLineName
      //
      this.labelLineName.Cursor = System.Windows.Forms.Cursors.Hand;
      this.labelLineName.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelLineName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Underline);
      this.labelLineName.Location = new System.Drawing.Point(18, 0);
      this.labelLineName.Margin = new System.Windows.Forms.Padding(41, 0, 41, 0);
      this.labelLineName.MinimumSize = new System.Drawing.Size(0, 21);
      this.labelLineName.Name = "labelLineName";
      this.labelLineName.Size = new System.Drawing.Size(184, 39);
      this.labelLineName.TabIndex = 1;
      this.labelLineName.Text = "-";
      this.labelLineName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelLineName.Click += new System.EventHandler(this._Click);
      this.labelLineName.MouseEnter += new System.EventHandler(this._MouseEnter);
      this.labelLineName.MouseLeave += new System.EventHandler(this._MouseLeave);
      //
      // CommunicationLineStatusControl
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.labelLineName);
      this.Controls.Add(this.pictureBoxCommunicationLineStatus);
      this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.Margin = new System.Windows.Forms.Padding(41, 23, 41, 23);
      this.Name = "CommunicationLineStatusControl";
      this.Size = new System.Drawing.Size(202, 39);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommunicationLineStatus)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
