using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Accepts text that matches no listed item; errorText says why it is refused.
    /// </summary>
    public delegate bool FindItemValidator(object sender, object item, out string errorText);

    /// <summary>
    /// Finds an item of a list by a fragment of its text; with a validator, free text (such as
    /// a card ID typed or read from a reader) can be returned instead.
    /// </summary>
    public class FindItemDlg : Form, ITranslatable
    {
        private readonly TextBox textBoxFind = new TextBox { Dock = DockStyle.Top };
        private readonly ListBox listBoxItems = new ListBox { Dock = DockStyle.Fill, DisplayMember = "ComboBoxString" };
        private readonly Label labelError = new Label { Dock = DockStyle.Bottom, AutoSize = true, ForeColor = System.Drawing.Color.Red };
        private readonly Button buttonOK = new Button { DialogResult = DialogResult.OK };
        private readonly Button buttonCancel = new Button { DialogResult = DialogResult.Cancel };
        private List<IComboBoxItem> _items = new List<IComboBoxItem>();
        private FindItemValidator _validator;

        public FindItemDlg()
        {
            Name = "FindItemDlg";
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(buttonCancel);
            buttons.Controls.Add(buttonOK);
            Controls.Add(listBoxItems);
            Controls.Add(textBoxFind);
            Controls.Add(labelError);
            Controls.Add(buttons);
            textBoxFind.TextChanged += (s, e) => Filter();
            listBoxItems.DoubleClick += (s, e) => buttonOK.PerformClick();
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            Size = new System.Drawing.Size(360, 420);
            FormClosing += FindItemDlg_FormClosing;
            LoadStrings();
        }

        private void Filter()
        {
            string text = textBoxFind.Text.Trim();
            listBoxItems.DataSource = _items.Where(i => text.Length == 0 || (i.ComboBoxString ?? string.Empty).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
            listBoxItems.DisplayMember = "ComboBoxString";
            labelError.Text = string.Empty;
        }

        /// <summary>
        /// The single remaining item is taken; otherwise the typed text must pass the validator.
        /// </summary>
        private void FindItemDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;

            if (listBoxItems.SelectedItem != null && (listBoxItems.Items.Count == 1 || listBoxItems.Focused || textBoxFind.Text.Trim().Length == 0))
            {
                Result = listBoxItems.SelectedItem;
                return;
            }

            string error = string.Empty;
            if (_validator != null && _validator(this, textBoxFind.Text.Trim(), out error))
            {
                Result = textBoxFind.Text.Trim();
                return;
            }

            if (listBoxItems.SelectedItem != null)
            {
                Result = listBoxItems.SelectedItem;
                return;
            }

            labelError.Text = error;
            e.Cancel = true;
        }

        public object Result { get; private set; }

        /// <summary>
        /// An ID read by a reader while the dialog is open is written into the find box (hex).
        /// </summary>
        public void IdRead(object sender, ulong id)
        {
            if (InvokeRequired)
                BeginInvoke((Action<object, ulong>)IdRead, sender, id);
            else
                textBoxFind.Text = id.ToString("X");
        }

        /// <summary>
        /// The chosen item, the accepted text, or null when cancelled.
        /// </summary>
        public static object Find(Form owner, string caption, List<IComboBoxItem> items, object selectedItem, FindItemValidator validator)
        {
            using (FindItemDlg dlg = new FindItemDlg())
            {
                dlg.Text = caption;
                dlg._items = items ?? new List<IComboBoxItem>();
                dlg._validator = validator;
                dlg.Filter();
                if (selectedItem != null && dlg._items.Contains(selectedItem))
                    dlg.listBoxItems.SelectedItem = selectedItem;
                return dlg.ShowDialog(owner) == DialogResult.OK ? dlg.Result : null;
            }
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            buttonOK.Text = DiaText.OK;
            buttonCancel.Text = DiaText.CANCEL;
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }
    }
}
