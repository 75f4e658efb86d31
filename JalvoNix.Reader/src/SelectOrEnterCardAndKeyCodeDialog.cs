/*
 * Shows a modal dialog where the user either picks a card from a list of users or types a
 * hexadecimal card ID, and chooses a key code from 0 to 255. The static ShowDialog fills the list
 * and preselects the previous card. After OK it parses the text box again and returns the values
 * as OpenDoorArgs. buttonOK_Click checks the text and sets DialogResult to None to keep the dialog
 * open when the input is bad. Load and FormClosing keep the position, size, window state, column
 * widths and sort settings through ConfigurationXml, under the form's Name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;
using JalvoNix.Reader.Data;

namespace JalvoNix.Reader {
  public partial class SelectOrEnterCardAndKeyCodeDialog : Form, ITranslatable {
    /// <summary>
    /// Callback for the Help button; only ShowDialog sets it, so it can be null.
    /// </summary>
    private EventHandler _helpRequested;

    /// <summary>
    /// Load reads Owner's bounds, so ownerForm must not be null.
    /// </summary>
    public SelectOrEnterCardAndKeyCodeDialog(Form ownerForm) {
      Owner = ownerForm;
      InitializeComponent();
      LoadStrings();
    }

    /// <summary>
    /// The three buttons are left out because LoadStrings takes their text from the shared DiaText
    /// strings.
    /// </summary>
    public NameValueCollection GetNames() {
      NameValueCollection names = TranslationManager.GetNames(this);
      names.Remove(buttonOK.Name);
      names.Remove(buttonCancel.Name);
      names.Remove(buttonHelp.Name);

      return names;
    }

    /// <summary>
    /// The button texts are set after the translated strings load, so the DiaText values replace
    /// any translation of them.
    /// </summary>
    public void LoadStrings() {
      TranslationManager.LoadStrings(this, this);

      buttonOK.Text = DiaText.OK;
      buttonCancel.Text = DiaText.CANCEL;
      buttonHelp.Text = DiaText.HELP;
    }

    [Translatable]
    private static string rsEnterCardId = "Enter or select card ID please.";

    /// <summary>
    /// The {0} placeholder gets the raw text-box contents.
    /// </summary>
    [Translatable]
    private static string rsValueIsNotValidCardId = "Value \"{0}\" is not valid for the card ID.";

    /// <summary>
    /// Returns a new OpenDoorArgs; on Cancel, empty text or text that does not parse, its fields
    /// keep their default values. Every item's Tag must be a User, or the casts below throw.
    /// </summary>
    public static OpenDoorArgs ShowDialog(List<ListViewItem> itemList, OpenDoorArgs _lastArgs, EventHandler helpRequested, Form owner) {
      OpenDoorArgs CloseArgs = new OpenDoorArgs();
      SelectOrEnterCardAndKeyCodeDialog selectCardDialog = new SelectOrEnterCardAndKeyCodeDialog(owner);
      selectCardDialog._helpRequested = helpRequested;
      selectCardDialog.listViewUsers.Items.AddRange(itemList.ToArray());
      foreach (ListViewItem item in selectCardDialog.listViewUsers.Items) {
        // Selecting the item raises SelectedIndexChanged, which copies that user's code into the
        // text box, so the previous ID is shown when the dialog opens.
        if (((User)item.Tag).Code.UID == _lastArgs.Id) {
          item.Selected = true;
          selectCardDialog.listViewUsers.EnsureVisible(item.Index);
          break;
        }
      }
      selectCardDialog.numericUpDownKeyCode.Value = _lastArgs.KeyCode;
      UInt64 openDoorID;
      // The text is parsed again here because buttonOK_Click does not keep the value. With
      // HexNumber, "1A2B" gives 6699. A "0x" prefix fails, and so does more than 16 hex digits.
      if ((DialogResult.OK == selectCardDialog.ShowDialog()) &&
          (0 < selectCardDialog.textBoxCardID.Text.Length) &&
          (UInt64.TryParse(selectCardDialog.textBoxCardID.Text,
            NumberStyles.HexNumber,
            CultureInfo.CurrentCulture.NumberFormat,
            out openDoorID))) {
        CloseArgs.Id = openDoorID;
        // The control's Maximum of 255 and default Minimum of 0 keep this cast to byte in range.
        CloseArgs.KeyCode = (byte)selectCardDialog.numericUpDownKeyCode.Value;
        // Description takes the name of the first user whose UID matches; a typed ID with no
        // matching user leaves it at its default.
        foreach (ListViewItem item in selectCardDialog.listViewUsers.Items) {
          if (((User)item.Tag).Code.UID == CloseArgs.Id) {
            CloseArgs.Description = ((User)item.Tag).Name;
            break;
          }
        }
      }

      return CloseArgs;
    }

    private void listViewUsers_SelectedIndexChanged(object sender, EventArgs e) {
      // Only a single selection updates the text; clearing the selection leaves the text as it is.
      if (1 == listViewUsers.SelectedItems.Count) {
        textBoxCardID.Text = ((User)listViewUsers.SelectedItems[0].Tag).Code.ToString();
      }
    }

    private void listViewUsers_DoubleClick(object sender, EventArgs e) {
      // Setting DialogResult on a modal form closes it, so a double-click with valid text closes
      // the dialog with OK.
      buttonOK_Click(this, EventArgs.Empty);
    }

    private void buttonOK_Click(object sender, EventArgs e) {
      if (0 == textBoxCardID.Text.Length) {
        MessageBox.Show(rsEnterCardId, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
        // Resetting to None stops the close that the button's own DialogResult of OK would cause,
        // and focus goes back to the text box.
        DialogResult = DialogResult.None;
        textBoxCardID.Select();
        return;
      }

      if (!UInt64.TryParse(textBoxCardID.Text,
            NumberStyles.HexNumber,
            CultureInfo.CurrentCulture.NumberFormat,
            out _)) {
        MessageBox.Show(string.Format(rsValueIsNotValidCardId, textBoxCardID.Text), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Error);
        DialogResult = DialogResult.None;
        textBoxCardID.Select();
        return;
      }

      DialogResult = DialogResult.OK;
    }

    private void textBoxCardID_TextChanged(object sender, EventArgs e) {
      // Empty text also fails TryParse, so an empty box turns pink too.
      if (UInt64.TryParse(textBoxCardID.Text, 
            NumberStyles.HexNumber,
            CultureInfo.CurrentCulture.NumberFormat,
            out _)) {
        textBoxCardID.BackColor = SystemColors.Window;
      }
      else {
        textBoxCardID.BackColor = Color.LightPink;
      }
    }

    private void SelectOrEnterCardAndKeyCodeDialog_Shown(object sender, EventArgs e) {
      // When the text starts out empty, no TextChanged has fired, so this call sets the starting
      // colour.
      textBoxCardID_TextChanged(this, EventArgs.Empty);
    }

    private void buttonHelp_Click(object sender, EventArgs e) {
      if (null != _helpRequested) {
        _helpRequested(this, EventArgs.Empty);
      }
    }

    private void buttonOK_KeyDown(object sender, KeyEventArgs e) {
      // Alt+T with the OK button focused opens the translation editor when translation is enabled.
      if ((Keys.T == e.KeyCode) && (Keys.Alt == e.Modifiers)) {  // alt-T
        if (TranslationManager.Manager.TranslationEnabled) {
          if ((Keys.T == e.KeyCode) && (Keys.Alt == e.Modifiers)) {  // alt-T
            TranslationManager.Manager.Translate(this);
          }
        }
      }
    }

    private void SelectOrEnterCardAndKeyCodeDialog_FormClosing(object sender, FormClosingEventArgs e) {
      NameValueCollection section = new NameValueCollection();
      // Example keys: "Top", "FormWindowState", and "listViewUsers_Column_03" = "120" for the
      // fourth column's width.
      section.Add("Top", Top.ToString());
      section.Add("Left", Left.ToString());
      section.Add("Width", Width.ToString());
      section.Add("Height", Height.ToString());
      section.Add("FormWindowState", WindowState.ToString());
      ListView view = listViewUsers;
      foreach (ColumnHeader col in view.Columns) {
        section.Add(view.Name + "_Column_" + col.Index.ToString("00"), col.Width.ToString());
      }
      // Sort settings are saved only when the sorter is a NaturalListComparer, because its Column
      // is the value stored.
      if (view.ListViewItemSorter is NaturalListComparer) {
        section.Add(view.Name + "_SortedColumn", ((NaturalListComparer)(listViewUsers.ListViewItemSorter)).Column.ToString());
        section.Add(view.Name + "_Sorting", view.Sorting.ToString());
      }

      ConfigurationXml.SetSection(this, Name, section);
    }

    private void SelectOrEnterCardAndKeyCodeDialog_Load(object sender, EventArgs e) {
      NameValueCollection section = ConfigurationXml.GetSection(this, Name);
      // r adds up the widths and heights of all screens and takes the smallest X and Y, but starts
      // at 0. For two 1920x1080 screens side by side, r is (0,0,3840,2160), and a saved Top of
      // 2500 is ignored.
      Screen[] screens = Screen.AllScreens;
      Rectangle r = new Rectangle();
      for (int i = 0; i < screens.Length; i++) {
        r.Width += screens[i].Bounds.Width;
        r.Height += screens[i].Bounds.Height;
        if (r.X > screens[i].Bounds.X) { r.X = screens[i].Bounds.X; }
        if (r.Y > screens[i].Bounds.Y) { r.Y = screens[i].Bounds.Y; }
      }

      // The default bounds are the owner's bounds inset by 60 pixels on each side. The chained
      // assignment sets Height at once, before any saved value is read.
      int top = Owner.Top + 60;
      int left = Owner.Left + 60;
      int width = Owner.Width - 120;
      int height = Height = Owner.Height - 120;
      int val;
      if ((null != section["Top"]) && (int.TryParse(section["Top"], out val))) { top = val; }
      if ((null != section["Left"]) && (int.TryParse(section["Left"], out val))) { left = val; }
      if ((null != section["Width"]) && (int.TryParse(section["Width"], out val))) { width = val; }
      if ((null != section["Height"]) && (int.TryParse(section["Height"], out val))) { height = val; }
      string windowState = FormWindowState.Normal.ToString();
      if ((null != section["FormWindowState"])) { windowState = section["FormWindowState"]; }
      // A saved Minimized state is not restored, so the dialog does not open minimized.
      if ((Enum.IsDefined(typeof(FormWindowState), windowState)) &&
          (((FormWindowState)Enum.Parse(typeof(FormWindowState), windowState)) != FormWindowState.Minimized)) {
        WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), windowState);
      }
      // The designer leaves FormBorderStyle at Sizable, so this branch applies: size and position
      // are restored only in the Normal state.
      if (FormBorderStyle == FormBorderStyle.Sizable) {
        if (WindowState == FormWindowState.Normal) {
          Width = width;
          Height = height;
          if ((top >= r.Y) && (top <= r.Y + r.Height)) { Top = top; }
          if ((left >= r.X) && (left <= r.X + r.Width)) { Left = left; }
        }
      } else if (FormBorderStyle == FormBorderStyle.SizableToolWindow) {
        Width = width;
        Height = height;
        if ((top >= r.Y) && (top <= r.Y + r.Height)) { Top = top; }
        if ((left >= r.X) && (left <= r.X + r.Width)) { Left = left; }
      } else {
        if ((top >= r.Y) && (top <= r.Y + r.Height)) { Top = top; }
        if ((left >= r.X) && (left <= r.X + r.Width)) { Left = left; }
      }

      ListView view = listViewUsers;
      foreach (ColumnHeader col in view.Columns) {
        if (null != section[view.Name + "_Column_" + col.Index.ToString("00")]) {
          // Saved widths that do not parse, or are zero or less, are ignored.
          if ((int.TryParse(section[view.Name + "_Column_" + col.Index.ToString("00")], out val)) &&
             (0 < val)) {
            col.Width = val;
          }
        }
      }
      if (null != section[view.Name + "_SortedColumn"]) {
        int value = 0;
        // A saved column index is used only if it is below the column count.
        if ((int.TryParse(section[view.Name + "_SortedColumn"], out value)) && (value < listViewUsers.Columns.Count)) {
          view.ListViewItemSorter = new NaturalListComparer(value);
        }
      }
      // Sorting falls back to Ascending when the value is missing or not a valid SortOrder name.
      SortOrder sortDirection = SortOrder.Ascending;
      if ((null != section[view.Name + "_Sorting"]) && (Enum.IsDefined(typeof(SortOrder), section[view.Name + "_Sorting"]))) {
        sortDirection = (SortOrder)Enum.Parse(typeof(SortOrder), section[view.Name + "_Sorting"]);
      }
      listViewUsers.Sorting = sortDirection;
      // A NaturalListComparer is installed when none was restored, so ColumnClick and FormClosing
      // find one.
      if (null == view.ListViewItemSorter) {
        view.ListViewItemSorter = new NaturalListComparer();
      }
    }

    private void listViewUsers_ColumnClick(object sender, ColumnClickEventArgs e) {
      if (listViewUsers.ListViewItemSorter is NaturalListComparer) {
        // Clicking the column already sorted flips the direction. Clicking any other column
        // installs a new comparer for it and keeps the current direction.
        if (((NaturalListComparer)(listViewUsers.ListViewItemSorter)).Column == e.Column) {
          if (listViewUsers.Sorting == SortOrder.Ascending) {
            listViewUsers.Sorting = SortOrder.Descending;
          } else {
            listViewUsers.Sorting = SortOrder.Ascending;
          }
          listViewUsers.Sort();
          return;
        }
      }
      listViewUsers.ListViewItemSorter = new NaturalListComparer(e.Column);
      listViewUsers.Sort();
    }

    private void SelectOrEnterCardAndKeyCodeDialog_StyleChanged(object sender, EventArgs e) {
      // The list is sorted again whenever the form's style changes.
      listViewUsers.Sort();
    }
  }
}
