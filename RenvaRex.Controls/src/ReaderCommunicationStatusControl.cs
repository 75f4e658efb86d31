/*
 * Shows one reader's communication state as an icon, a quality percentage or a symbol, and the
 * reader's name, and gives all three the same tooltip. The constructor sets the name, subscribes
 * to the reader's text-change event and runs RefreshStatistics once; after that the display
 * changes only when other code calls RefreshStatistics. The name handler can be raised off the UI
 * thread, so it calls itself again on the control's thread before it changes the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenvaRex.Classes;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    public partial class ReaderCommunicationStatusControl : UserControl
    {
        /// <summary>
        /// Reader passed in at construction; every value on display is read from it.
        /// </summary>
        private Reader _reader;

        public ReaderCommunicationStatusControl(Reader reader)
        {
            InitializeComponent();
            this._reader = reader;
            labelReaderName.Text = _reader.TreeViewText;
            _reader.OnTreeViewTextChanged += new EventHandler(_reader_OnTreeViewTextChanged);
            this.RefreshStatistics();
        }

        private void _reader_OnTreeViewTextChanged(object sender, EventArgs e)
        {
            // When raised from another thread, the handler runs itself again through Invoke on the
            // UI thread and returns, because the label may only be changed there.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(_reader_OnTreeViewTextChanged), new object[] { sender, e });
                return;    
            }

            this.labelReaderName.Text = _reader.Name;
        }

        public void RefreshStatistics()
        {
            string toolTipText = string.Empty;

            if (_reader.Enabled)
            {
                // Ok and Poor show the quality as a percentage, so 87 becomes "87%"; waiting shows
                // "?" and not responding shows "-". Any other status leaves the icon and label
                // unchanged and the tooltip text empty.
                switch (_reader.CommunicationStatus)
                {
                    case Reader.CommunicationStatuses.Ok:
                        pictureBoxCommunicationStatus.Image = Properties.Resources.ok_16;
                        toolTipText = CommunicationLineStatusControl.rsCommunicationIsOK;
                        labelCommunicationStatus.Text = _reader.QualityOfCommunication.ToString() + "%";
                        break;
                    case Reader.CommunicationStatuses.Poor:
                        pictureBoxCommunicationStatus.Image = Properties.Resources.warning_16;
                        toolTipText = CommunicationLineStatusControl.rsCommunicationIsPoor;
                        labelCommunicationStatus.Text = _reader.QualityOfCommunication.ToString() + "%";
                        break;
                    case Reader.CommunicationStatuses.WaitingForResponse:
                        pictureBoxCommunicationStatus.Image = Properties.Resources.hourglass_16;
                        toolTipText = CommunicationLineStatusControl.rsWaitingForResponse;
                        labelCommunicationStatus.Text = "?";
                        break;
                    case Reader.CommunicationStatuses.NotResponding:
                        pictureBoxCommunicationStatus.Image = Properties.Resources.warning_16;
                        toolTipText = CommunicationLineStatusControl.rsReaderIsNotResponding;
                        labelCommunicationStatus.Text = "-";
                        break;
                }
            }
            else //!_reader.Enabled
            {
                // A disabled reader is greyed out whatever its communication status is.
                pictureBoxCommunicationStatus.Image = Properties.Resources.circle_gray_16;
                labelCommunicationStatus.Text = "-";
                labelCommunicationStatus.ForeColor = Color.DarkGray;
                labelReaderName.ForeColor = Color.DarkGray;
                toolTipText = CommunicationLineStatusControl.rsReaderIsNotUsedAtTheMoment;
            }


            if (toolTipReaderCommunicationStatus.ToolTipTitle != DiaText.INFORMATION)
            { toolTipReaderCommunicationStatus.ToolTipTitle = DiaText.INFORMATION; };

            // The tooltips are set again only when the text differs from the one on the icon, and
            // the same text goes to all three controls.
            if (toolTipReaderCommunicationStatus.GetToolTip(pictureBoxCommunicationStatus) != toolTipText)
            {
                toolTipReaderCommunicationStatus.SetToolTip(pictureBoxCommunicationStatus, toolTipText);
                toolTipReaderCommunicationStatus.SetToolTip(labelCommunicationStatus, toolTipText);
                toolTipReaderCommunicationStatus.SetToolTip(labelReaderName, toolTipText);
            }
        }
    }
}
