/*
 * Tool window that lists one row for each reader of a communication line. Every open instance is
 * kept in a static list so callers can find, reuse or close it. The constructor builds the rows,
 * registers the dialog and sizes it to fit. Closing removes the dialog from the list and stops its
 * half-second refresh timer. Setting Connected to false closes all open dialogs. Each dialog saves
 * and restores its window configuration in a section keyed by its line's name.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

using RenvaRex.Classes;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace RenvaRex.Controls
{
  [CLSCompliant(false)]
  public partial class CommunicationLineStatusDlg : Form
  {
    #region Private data

    static bool _connected = false;

    /// <summary>
    /// Registry of open dialogs; it is locked while entries are added, removed or iterated by the
    /// timer.
    /// </summary>
    static List<CommunicationLineStatusDlg> _dialogs = new List<CommunicationLineStatusDlg>();

    /// <summary>
    /// Assigned as Owner of each dialog created afterwards.
    /// </summary>
    static Form _mainWindow = null;

    private IContainer components = null;
    private Timer timerRefresh;

    private Line _line;

    #endregion

    #region Public Properties

    public static bool Connected
    {
      get
      {
        return _connected;
      }
      // Each Close runs FormClosed, which removes that dialog from _dialogs, so the loop always
      // takes index 0 until the list is empty.
      set
      {
        _connected = value;

        if (!_connected)
        {
          while (_dialogs.Count > 0)
          {
            _dialogs[0].Close();
          }
        }
      }
    }

    public static List<CommunicationLineStatusDlg> Dialogs
    {
      get
      {
        return _dialogs;
      }
    }

    public static Form MainWindow
    {
      get
      {
        return _mainWindow;
      }
      set
      {
        _mainWindow = value;
      }
    }

    public Line Line
    {
      get
      {
        return _line;
      }
    }

    #endregion

    #region Public Methods

    public static CommunicationLineStatusDlg FindDialog(Line line)
    {
      foreach (CommunicationLineStatusDlg __dialog in _dialogs)
      {
        if (__dialog.Line == line)
        {
          return __dialog;
        }
      }

      return null;
    }

    #endregion

    #region Constructors

    public CommunicationLineStatusDlg(Line line)
    {
      if (timerRefresh == null)
      {
        timerRefresh = new Timer();

        // Refreshes every 500 ms on the UI thread. The timer is not in components, so FormClosed
        // disposes it.
        timerRefresh.Interval = 500;
        timerRefresh.Tick += new EventHandler(timerRefresh_Tick);
        timerRefresh.Enabled = true;
      }

      InitializeComponent();

      Owner = _mainWindow;

      _line = line;

      Text = line.TreeViewText;

      foreach (Reader __reader in line.Readers)
      {
        ReaderCommunicationStatusControl __status = new ReaderCommunicationStatusControl(__reader);

        __status.Height = 21;

        Controls.Add(__status);
        __status.Dock = DockStyle.Top;
        // Moving each new row to child index 0 docks it below the rows added before it, keeping
        // rows in the order of line.Readers.
        Controls.SetChildIndex(__status, 0);
        // The count includes the row just added, so rows alternate: the first (count 1) is light
        // blue, the second (count 2) keeps the form colour, and so on.
        if (Controls.Count % 2 == 1)
        {
          __status.BackColor = Colors.LightBlue;
        }
      }

      lock (_dialogs)
      {
        _dialogs.Add(this);
      }

      // Height fits every child at 21 pixels plus the vertical padding; with the designer padding
      // of 8 and three readers that is 16 + 63 = 79.
      SetClientSizeCore(220, Padding.Top + Padding.Bottom + (Controls.Count * 21));
    }

    #endregion

    #region Event Handlers

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      try
      {
        // Opens the user guide that sits next to the executing assembly as a file URL; any failure
        // shows an error box.
        System.Diagnostics.Process.Start("file://" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + DiaText.UsersGuideFileName);
      }
      catch
      {
        MessageBox.Show(DiaText.CannotOpenHelpFile, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void timerRefresh_Tick(object sender, EventArgs e)
    {
      lock (_dialogs)
      {
        foreach (CommunicationLineStatusDlg __dialog in _dialogs)
        {
          // Every child control is cast to ReaderCommunicationStatusControl, so only reader rows
          // may be added to Controls.
          foreach (ReaderCommunicationStatusControl __control in Controls)
          {
            __control.RefreshStatistics();
          }
        }
      }
    }

    private void CommunicationLineStatusDlg_FormClosed(object sender, FormClosedEventArgs e)
    {
      lock (_dialogs)
      {
        _dialogs.Remove(this);
      }

      timerRefresh.Stop();
      timerRefresh.Dispose();
    }

    private void CommunicationLineStatusDlg_FormClosing(object sender, FormClosingEventArgs e)
    {
      NameValueCollection __section = new NameValueCollection();

      __section = ConfigurationXml.AppendConfiguration(__section, this);
      // The section name is the hash string of the line's TreeViewText, so the saved window
      // settings follow the line's display name; _Load reads the same key.
      ConfigurationXml.SetSection(this, Line.TreeViewText.GetHashCode().ToString(), __section);
    }

    private void CommunicationLineStatusDlg_Load(object sender, EventArgs e)
    {
      ConfigurationXml.LoadConfiguration(ConfigurationXml.GetSection(this, Line.TreeViewText.GetHashCode().ToString()), this);
    }

    #endregion
  }

  public partial class CommunicationLineStatusDlg
  {
    #region ProfessionalForm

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
      this.SuspendLayout();

      ComponentResourceManager resources = new ComponentResourceManager(typeof(CommunicationLineStatusDlg));

      //
      // CommunicationLineStatusDlg
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
      this.ClientSize = new System.Drawing.Size(232, 88);
      this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(244, 39);
      this.Name = "CommunicationLineStatusDlg";
      this.Padding = new System.Windows.Forms.Padding(8);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "CommunicationLineStatusDlg";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommunicationLineStatusDlg_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CommunicationLineStatusDlg_FormClosed);
      this.Load += new System.EventHandler(this.CommunicationLineStatusDlg_Load);
      this.ResumeLayout(false);
    }

    #endregion

    #endregion
  }
}
