/*
 * Settings panel for a REM181USBSerialConnector that shows and edits the connector's COM port,
 * beep mode and one ProxFilter per card type. Handlers write changes back only once a connector is
 * attached, so events raised while the constructor fills the lists are ignored. Assigning
 * Connector loads the current values and makes sure filters exist for card types 0x1005 and
 * 0x1002.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using RALLARIO.LocalReader.Base;

using REM181USBConnector.Properties;
using System.IO.Ports;

namespace REM181USBConnector
{
    public partial class REM181USBSettingControl : UserControl
    {
        private REM181USBSerialConnector _connector;

        public REM181USBSerialConnector Connector
        {
            get
            {
                return _connector;
            }
            set
            {
                // The field is set before the controls, so the change events raised below already
                // write back to this connector. The value must not be null, because it is
                // dereferenced at once.
                _connector = value;
                comboBoxCOMPort.Text = _connector.COMPort;
                proxFilterControl1.Filter = _connector.Filter;

                bool H4101 = false;
                bool H4098 = false;

                foreach (KeyValuePair<CardTypes, RALLARIO.LocalReader.Base.ProxFilter> filter in _connector.AdvancedFilters)
                {
                    if( filter.Key == (CardTypes)0x1005 )
                        H4101 = true;

                    if( filter.Key == (CardTypes)0x1002 )
                        H4098 = true;
                }

                if( H4101 == false )
                    _connector.AdvancedFilters.Add( (CardTypes)0x1005, new RALLARIO.LocalReader.Base.ProxFilter() );

                if( H4098 == false )
                    _connector.AdvancedFilters.Add( (CardTypes)0x1002, new RALLARIO.LocalReader.Base.ProxFilter() );

                // When this changes the selection, comboBoxCardTypes_SelectedIndexChanged replaces
                // the filter shown above with the 0x1005 advanced filter.
                comboBoxCardTypes.SelectedItem = (CardTypes)0x1005;
                comboBoxBeepSetting.SelectedItem = _connector.Beeper;
            }
        }

        public REM181USBSettingControl()
        {
            InitializeComponent();

            pictureBox1.Image = Resources.rem181usb_128x128;

            // Card types are listed by numeric code. The first two get their filters from the
            // Connector setter; the others get one the first time they are selected.
            comboBoxCardTypes.Items.Add((CardTypes)0x1005);
            comboBoxCardTypes.Items.Add((CardTypes)0x1002);
            comboBoxCardTypes.Items.Add((CardTypes)0x0001);
            comboBoxCardTypes.Items.Add((CardTypes)0x0003);
            comboBoxCardTypes.Items.Add((CardTypes)0x1001);
            comboBoxCardTypes.Items.Add((CardTypes)0xFFFF);

            comboBoxBeepSetting.Items.Add(REM181USBSerialConnector.BeepTypes.Standard);
            comboBoxBeepSetting.Items.Add(REM181USBSerialConnector.BeepTypes.Minimal);
            comboBoxBeepSetting.Items.Add(REM181USBSerialConnector.BeepTypes.Silent);
        }

        public REM181USBSettingControl(REM181USBSerialConnector connector)
            : this()
        {
            Connector = connector;
        }

        /// <summary>
        /// Rebinding DataSource can replace the typed text, so the text is saved first and restored
        /// after the refresh.
        /// </summary>
        private void comboBoxCOMPort_DropDown(object sender, EventArgs e)
        {
            var currentPort = comboBoxCOMPort.Text;
            comboBoxCOMPort.DataSource = PortNames.GetPortNames();
            comboBoxCOMPort.Text = currentPort;
        }

        private void comboBoxCOMPort_TextChanged(object sender, EventArgs e)
        {
            if (_connector != null)
            {
                _connector.COMPort = comboBoxCOMPort.Text;
            }
        }

        private void comboBoxCardTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_connector == null)
                return;

            CardTypes t = (CardTypes)comboBoxCardTypes.SelectedItem;

            // Creates an empty filter the first time a type is chosen, so the indexer below always
            // finds an entry.
            if (_connector.AdvancedFilters.ContainsKey(t) == false)
                _connector.AdvancedFilters.Add(t, new ProxFilter());

            proxFilterControl1.Filter = _connector.AdvancedFilters[t];
        }

        private void comboBoxBeepSetting_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_connector != null)
            {
                // The list is a DropDownList holding only BeepTypes items, so the cast always
                // matches an added item.
                _connector.Beeper = (REM181USBSerialConnector.BeepTypes)comboBoxBeepSetting.SelectedItem;
            }
        }
    }
}
