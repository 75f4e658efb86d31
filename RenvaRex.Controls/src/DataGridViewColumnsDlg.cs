/*
 * Runs a modal dialog that lets the user show, hide and reorder a DataGridView's columns.
 * ShowDialog lists the grid's column objects in their current display order, with each column's
 * visibility as its check state. Move shifts the selected entry up or down and keeps its check
 * state. Only on OK are Visible and DisplayIndex written back to the columns, following the list
 * order.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Chooses which columns of a grid are shown and in what order.
    /// </summary>
    public class DataGridViewColumnsDlg : Form, ITranslatable
    {
        [Translatable] private static string rsUp = "Up";
        [Translatable] private static string rsDown = "Down";

        /// <summary>
        /// The items are the DataGridViewColumn objects themselves. DisplayMember shows their
        /// HeaderText, and CheckOnClick toggles the check with a single click.
        /// </summary>
        private readonly CheckedListBox checkedListBoxColumns = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "HeaderText" };
        private readonly Button buttonUp = new Button();
        private readonly Button buttonDown = new Button();
        private readonly Button buttonOK = new Button { DialogResult = DialogResult.OK };
        private readonly Button buttonCancel = new Button { DialogResult = DialogResult.Cancel };

        public DataGridViewColumnsDlg()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { buttonUp, buttonDown, buttonOK, buttonCancel });
            buttonUp.Click += (s, e) => Move(-1);
            buttonDown.Click += (s, e) => Move(1);
            // The Fill list is added before the Right-docked panel so it takes only the space the
            // panel leaves.
            Controls.Add(checkedListBoxColumns);
            Controls.Add(buttons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            LoadStrings();
        }

        private void Move(int step)
        {
            int i = checkedListBoxColumns.SelectedIndex;
            int j = i + step;
            // Nothing happens when no item is selected or when the step would leave the list. For
            // example, with four items, moving index 3 down gives j = 4 and returns.
            if (i < 0 || j < 0 || j >= checkedListBoxColumns.Items.Count)
                return;

            object item = checkedListBoxColumns.Items[i];
            // RemoveAt drops the check state, so it is read first and set again on the reinserted
            // item.
            bool isChecked = checkedListBoxColumns.GetItemChecked(i);
            checkedListBoxColumns.Items.RemoveAt(i);
            checkedListBoxColumns.Items.Insert(j, item);
            checkedListBoxColumns.SetItemChecked(j, isChecked);
            // Keeping the moved item selected lets repeated clicks keep moving it.
            checkedListBoxColumns.SelectedIndex = j;
        }

        /// <summary>
        /// Lists the columns in display order; OK applies visibility and order to the grid.
        /// </summary>
        public static DialogResult ShowDialog(string caption, DataGridView dataGridView)
        {
            using (DataGridViewColumnsDlg dlg = new DataGridViewColumnsDlg())
            {
                dlg.Text = caption;
                // Ordering by DisplayIndex lists the columns as they appear on screen rather than
                // in the order of the Columns collection.
                foreach (DataGridViewColumn col in dataGridView.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
                    dlg.checkedListBoxColumns.Items.Add(col, col.Visible);

                DialogResult result = dlg.ShowDialog(dataGridView.FindForm());
                if (result == DialogResult.OK)
                {
                    // Each entry's list position becomes its column's DisplayIndex, so an entry
                    // moved to the top gets 0. Cancel skips this loop, so the grid stays as it
                    // was.
                    for (int i = 0; i < dlg.checkedListBoxColumns.Items.Count; i++)
                    {
                        DataGridViewColumn col = (DataGridViewColumn)dlg.checkedListBoxColumns.Items[i];
                        col.Visible = dlg.checkedListBoxColumns.GetItemChecked(i);
                        col.DisplayIndex = i;
                    }
                }
                return result;
            }
        }

        public void LoadStrings()
        {
            // TranslationManager.LoadStrings runs first, so the rsUp and rsDown values read next
            // are whatever it leaves in those fields.
            TranslationManager.LoadStrings(this);
            buttonUp.Text = rsUp;
            buttonDown.Text = rsDown;
            buttonOK.Text = DiaText.OK;
            buttonCancel.Text = DiaText.CANCEL;
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }
    }
}
