/*
 * A WinForms settings panel that binds a serial connector's COM port and its per-card-type prox
 * filters to the UI. Assigning Connector copies the port text and main filter into the controls,
 * makes sure both t5577 card types have an advanced filter, then selects the first type; when that
 * changes the selection, the handler swaps the filter editor to that type's filter. Port text
 * edits are written back only once a connector is assigned.
 */
using System;
using System.Windows.Forms;
using USBREM02.Properties;
using RALLARIO.LocalReader.Base;

namespace USBREM02SerialConnector
{
    public partial class USBREM02SettingControl : UserControl 
    {
        public USBREM02SettingControl()
        {
            InitializeComponent();
            this.pictureBox1.Image = Resources.usbrem02_128x128_wo_logo;
            comboBoxCardTypes.Items.Add(CardTypes.t5577_ParallelOOK_128);
            comboBoxCardTypes.Items.Add(CardTypes.t5577_Paradox_128);
        }


        public USBREM02SettingControl(USBREM02SerialConnector connector)
            : this()
        {
            Connector = connector;
        }

        public USBREM02SerialConnector Connector
        {
            get { return this._connector; }
            set
            {
                this._connector = value;

   
                // Setting Text raises TextChanged, and since _connector is already assigned, the
                // port is written straight back to it.
                this.comboBoxCOMPort.Text = _connector.COMPort;
                this.proxFilterControl1.Filter = _connector.Filter;


                //Check for the advanced filters
                bool hasT5577 = false;
                bool hasAWID = false;
                foreach (var item in _connector.AdvancedFilters)
                {
                    if (item.Key == CardTypes.t5577_ParallelOOK_128)
                        hasT5577 = true;
                    if (item.Key == CardTypes.t5577_Paradox_128)
                        hasAWID = true;
                }

                // Card types without an entry get an empty filter, so selecting either type below
                // finds one.
                if(!hasT5577)
                    this._connector.AdvancedFilters.Add(CardTypes.t5577_ParallelOOK_128,new ProxFilter());
                if(!hasAWID)
                    this._connector.AdvancedFilters.Add(CardTypes.t5577_Paradox_128,new ProxFilter());

                //Set t5577
                this.comboBoxCardTypes.SelectedItem = CardTypes.t5577_ParallelOOK_128;
            }
        }

        private USBREM02SerialConnector _connector;

        private void comboBoxCOMPort_DropDown(object sender, EventArgs e)
        {
            var currentPort = comboBoxCOMPort.Text;
            // Replacing the DataSource resets the text, so the port shown before the refresh is
            // saved and put back.
            comboBoxCOMPort.DataSource = PortNames.GetPortNames();
            comboBoxCOMPort.Text = currentPort;
        }

        private void comboBoxCOMPort_TextChanged(object sender, EventArgs e)
        {
            if (_connector != null)
                _connector.COMPort = comboBoxCOMPort.Text;
        }

        private void comboBoxCardTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cardType =(CardTypes) this.comboBoxCardTypes.SelectedItem;

            // A card type picked without an entry gets an empty filter first, so the indexer below
            // finds one.
            if (!this._connector.AdvancedFilters.ContainsKey(cardType))
                this._connector.AdvancedFilters.Add(cardType, new ProxFilter());

            this.proxFilterControl1.Filter = this._connector.AdvancedFilters[cardType];
        }

    }
}
