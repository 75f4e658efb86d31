/*
 * Asks for the output range with three radio buttons and OK and Cancel, preselecting the previous
 * answer, and returns it as a Results value. The static ShowDialog builds, shows and disposes the
 * dialog in one call, and the form sizes itself to its contents.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Asks which rows to write out: all, the current page or the selected rows.
    /// </summary>
    public class SelectOutputRangeDialog : Form, ITranslatable
    {
        /// <summary>
        /// Cancel is the answer for a dismissed dialog, and when passed back in as the last choice
        /// it makes the dialog start on All.
        /// </summary>
        public enum Results { All, CurrentPage, Selected, Cancel }

        [Translatable] private static string rsCaption = "Output range";
        [Translatable] private static string rsAll = "All events";
        [Translatable] private static string rsCurrentPage = "Current page";
        [Translatable] private static string rsSelected = "Selected rows";

        private readonly RadioButton radioButtonAll = new RadioButton();
        private readonly RadioButton radioButtonCurrentPage = new RadioButton();
        private readonly RadioButton radioButtonSelected = new RadioButton();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();

        public SelectOutputRangeDialog()
        {
            // Radio buttons in one container are mutually exclusive, so at most one is checked;
            // the button row follows them in the same top-down flow.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            foreach (RadioButton r in new[] { radioButtonAll, radioButtonCurrentPage, radioButtonSelected })
            {
                r.AutoSize = true;
                panel.Controls.Add(r);
            }
            buttonOK.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttons.Controls.Add(buttonOK);
            buttons.Controls.Add(buttonCancel);
            panel.Controls.Add(buttons);
            Controls.Add(panel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            LoadStrings();
        }

        /// <summary>
        /// Starts from the last choice; selectedAvailable offers the selected rows.
        /// </summary>
        public static Results ShowDialog(Results lastSelection, bool selectedAvailable, Icon icon)
        {
            using (SelectOutputRangeDialog dlg = new SelectOutputRangeDialog())
            {
                dlg.Icon = icon;
                // While disabled, the selected-rows option cannot be picked by the user.
                dlg.radioButtonSelected.Enabled = selectedAvailable;
                // A remembered Selected that is not available now falls back to All, so a disabled
                // button is never the checked one.
                if (lastSelection == Results.Selected && !selectedAvailable)
                    lastSelection = Results.All;
                // Exactly one button ends up checked: a last choice of Cancel checks All, and a
                // last choice of CurrentPage checks Current page.
                dlg.radioButtonAll.Checked = lastSelection == Results.All || lastSelection == Results.Cancel;
                dlg.radioButtonCurrentPage.Checked = lastSelection == Results.CurrentPage;
                dlg.radioButtonSelected.Checked = lastSelection == Results.Selected;

                // Anything but OK, including closing the window, returns Cancel.
                if (dlg.ShowDialog() != DialogResult.OK)
                    return Results.Cancel;

                // Checked in the order Selected, then CurrentPage, with All as the default.
                return dlg.radioButtonSelected.Checked ? Results.Selected : dlg.radioButtonCurrentPage.Checked ? Results.CurrentPage : Results.All;
            }
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            Text = rsCaption;
            radioButtonAll.Text = rsAll;
            radioButtonCurrentPage.Text = rsCurrentPage;
            radioButtonSelected.Text = rsSelected;
            // The OK and Cancel captions come from the shared dialog texts, not from this form's
            // own translatable strings.
            buttonOK.Text = DiaText.OK;
            buttonCancel.Text = DiaText.CANCEL;
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }
    }
}
