/*
 * Binds a ProxFilter to the checkboxes and numeric fields of this control in both directions.
 * Assigning Filter copies the filter's values into the controls while no filter is bound, then
 * binds it. From then on, each change handler writes its control's value back into the bound
 * filter. The "filter enabled" checkbox also enables or disables every other input together.
 */
using System;
using System.Windows.Forms;

namespace RALLARIO.LocalReader.Base
{
    public partial class ProxFilterControl : UserControl
    {
        /// <summary>
        /// The bound filter. While it is null, the change handlers leave every filter untouched.
        /// </summary>
        private ProxFilter _filter;

        public ProxFilter Filter
        {
            get { return _filter; }
            set
            {
                if (value != null)
                {
                    // Unbinding first means the change events raised by the assignments below do
                    // not write half-copied values into either the old or the new filter.
                    _filter = null;
                    // Set first, so its handler enables or disables the remaining inputs to match.
                    // A handler runs only when the value actually changes.
                    checkBoxFilterEnabled.Checked = value.Enabled;
                    // NumericUpDown throws if the value lies outside 0 to 63, so FirstBit and
                    // LastBit must be within that range.
                    numericUpDownFirstDataBit.Value = value.FirstBit;
                    numericUpDownLastDataBit.Value = value.LastBit;
                    checkBoxDisableCrosspoint.Checked = value.DisableCrosspoint;
                    checkBoxReverseDataBytes.Checked = value.ReverseDataBytes;
                    checkBoxSingleNibbleBitsMirroring.Checked = value.MirrorSingleNibbleBytes;
                    checkBoxSingleByteNibblesMirroring.Checked = value.MirrorSingleByteNibbles;
                }
                else
                {
                    _filter = null;
                    // A null filter resets the inputs to defaults: disabled, bits 1 to 24, all
                    // options off. Filter then stays null, so later edits are not stored anywhere.
                    checkBoxFilterEnabled.Checked = false;
                    numericUpDownFirstDataBit.Value = 1;
                    numericUpDownLastDataBit.Value = 24;
                    checkBoxDisableCrosspoint.Checked = false;
                    checkBoxReverseDataBytes.Checked = false;
                    checkBoxSingleNibbleBitsMirroring.Checked = false;
                    checkBoxSingleByteNibblesMirroring.Checked = false;
                }

                _filter = value;
            }
        }

        public ProxFilterControl()
        {
            InitializeComponent();
        }

        public ProxFilterControl( ProxFilter filter ) : this()
        {
            // Goes through the Filter setter, so null is handled the same way as in a later
            // assignment.
            Filter = filter;
        }

        /// <summary>
        /// Toggles all dependent labels and inputs together. It then records the flag only when a
        /// filter is bound.
        /// </summary>
        private void checkBoxFilterEnabled_CheckedChanged(object sender, EventArgs e)
        {
            labelFirstDataBit.Enabled = checkBoxFilterEnabled.Checked;
            numericUpDownFirstDataBit.Enabled = checkBoxFilterEnabled.Checked;
            labellastDataBit.Enabled = checkBoxFilterEnabled.Checked;
            numericUpDownLastDataBit.Enabled = checkBoxFilterEnabled.Checked;
            checkBoxDisableCrosspoint.Enabled = checkBoxFilterEnabled.Checked;
            checkBoxReverseDataBytes.Enabled = checkBoxFilterEnabled.Checked;
            checkBoxSingleNibbleBitsMirroring.Enabled = checkBoxFilterEnabled.Checked;
            checkBoxSingleByteNibblesMirroring.Enabled = checkBoxFilterEnabled.Checked;

            if ( _filter != null )
            {
                _filter.Enabled = checkBoxFilterEnabled.Checked;
            }
        }

        private void numericUpDownFirstDataBit_ValueChanged(object sender, EventArgs e)
        {
            if (_filter != null)
            {
                // The cast is exact because the control shows whole numbers only.
                _filter.FirstBit = (int)numericUpDownFirstDataBit.Value;
            }
        }

        private void numericUpDownLastDataBit_ValueChanged(object sender, EventArgs e)
        {
            if (_filter != null)
            {
                _filter.LastBit = (int)numericUpDownLastDataBit.Value;
            }
        }

        private void checkBoxDisableCrosspoint_CheckedChanged(object sender, EventArgs e)
        {
            if (_filter != null)
            {
                _filter.DisableCrosspoint = checkBoxDisableCrosspoint.Checked;
            }
        }

        private void checkBoxReverseDataBytes_CheckedChanged(object sender, EventArgs e)
        {
            if (_filter != null)
            {
                _filter.ReverseDataBytes = checkBoxReverseDataBytes.Checked;
            }
        }

        private void checkBoxSingleNibbleBitsMirroring_CheckedChanged(object sender, EventArgs e)
        {
            if (_filter != null)
            {
                _filter.MirrorSingleNibbleBytes = checkBoxSingleNibbleBitsMirroring.Checked;
            }
        }

        private void checkBoxSingleByteNibblesMirroring_CheckedChanged(object sender, EventArgs e)
        {
            if (_filter != null)
            {
                _filter.MirrorSingleByteNibbles = checkBoxSingleByteNibblesMirroring.Checked;
            }
        }
    }
}
