/*
 * Edits one serial line as a two-column table of labels and inputs. Each input's change handler
 * copies its value into the Line held in _line, and every handler first checks that _line is not
 * null. The Line setter clears _line, fills the inputs from the new line and only then stores it,
 * so filling the inputs never writes back. The port list is the known serial port numbers plus the
 * line's own port.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using RenvaRex.Classes;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Setting of a serial line (COM port), shown by the hardware page.
    /// </summary>
    public class SerialLineControl : UserControl, ITranslatable
    {
        [Translatable] private static string rsName = "Name:";
        [Translatable] private static string rsPort = "Serial port:";
        [Translatable] private static string rsResponseTimeout = "Response timeout (ms):";
        [Translatable] private static string rsDoNotUseNow = "Do not use now";
        [Translatable] private static string rsNote = "Note:";

        /// <summary>
        /// Two columns, and AddRow adds a label and then its input, so each pair fills one row.
        /// </summary>
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
        private readonly TextBox textBoxName = new TextBox();
        private readonly ComboBox comboBoxPort = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Timeouts outside 100 to 10000 ms cannot be shown, so the Line setter clamps stored
        /// values into this range.
        /// </summary>
        private readonly NumericUpDown numericUpDownResponseTimeout = new NumericUpDown { Minimum = 100, Maximum = 10000, Increment = 50 };
        private readonly CheckBox checkBoxDoNotUseNow = new CheckBox { AutoSize = true };
        private readonly TextBox textBoxNote = new TextBox { Multiline = true, Height = 60 };
        private Line _line;

        public SerialLineControl()
        {
            AddRow(rsName, textBoxName);
            AddRow(rsPort, comboBoxPort);
            // SelectionChangeCommitted is raised only by the user's choice, not when the Line
            // setter assigns SelectedItem; the type test skips anything that is not an int.
            comboBoxPort.SelectionChangeCommitted += (s, e) => { if (_line != null && comboBoxPort.SelectedItem is int port) _line.Port = port; };
            AddRow(rsResponseTimeout, numericUpDownResponseTimeout);
            // The checkbox carries its own caption, set in LoadStrings, so its label cell stays
            // empty.
            AddRow(string.Empty, checkBoxDoNotUseNow);
            AddRow(rsNote, textBoxNote);
            textBoxName.TextChanged += (s, e) => { if (_line != null) _line.Name = textBoxName.Text; };
            numericUpDownResponseTimeout.ValueChanged += (s, e) => { if (_line != null) _line.ResponseTimeout = (int)numericUpDownResponseTimeout.Value; };
            // The box shows the opposite of Enabled: checked means the line is disabled.
            checkBoxDoNotUseNow.CheckedChanged += (s, e) => { if (_line != null) _line.Enabled = !checkBoxDoNotUseNow.Checked; };
            textBoxNote.TextChanged += (s, e) => { if (_line != null) _line.Note = textBoxNote.Text; };
            Controls.Add(table);
            LoadStrings();
        }

        private void AddRow(string text, Control control)
        {
            control.Width = 220;
            table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
        }

        /// <summary>
        /// The edited line; the controls write back only while it is set.
        /// </summary>
        public Line Line
        {
            get { return _line; }
            set
            {
                // Clearing _line first makes every change handler do nothing while the inputs are
                // filled; otherwise each filled field would write a half-updated set of values
                // into a line.
                _line = null;
                if (value != null)
                {
                    textBoxName.Text = value.Name;
                    comboBoxPort.Items.Clear();
                    // Ports at or below zero are dropped, Union removes duplicates and the rest is
                    // sorted: known ports 3 and 1 with a line on port 5 give 1, 3, 5. A line on
                    // port 0 is left with no selection.
                    foreach (int port in Line.SerialPortNumbers.Union(new[] { value.Port }).Where(p => p > 0).OrderBy(p => p))
                        comboBoxPort.Items.Add(port);
                    comboBoxPort.SelectedItem = value.Port;
                    // NumericUpDown.Value throws outside its range, so the timeout is clamped: 50
                    // shows as 100 and 20000 as 10000. The clamped value is not written back,
                    // because _line is still null here.
                    numericUpDownResponseTimeout.Value = Math.Max(numericUpDownResponseTimeout.Minimum, Math.Min(numericUpDownResponseTimeout.Maximum, value.ResponseTimeout));
                    checkBoxDoNotUseNow.Checked = !value.Enabled;
                    textBoxNote.Text = value.Note;
                }
                _line = value;
            }
        }

        public void LoadStrings()
        {
            // The translation call runs first, so the checkbox caption assigned next takes the
            // value rsDoNotUseNow holds after it.
            TranslationManager.LoadStrings(this);
            checkBoxDoNotUseNow.Text = rsDoNotUseNow;
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }
    }
}
