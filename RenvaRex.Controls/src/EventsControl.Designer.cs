using System.Windows.Forms;

namespace RenvaRex.Controls
{
    public partial class EventsControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Left: the commands (online, archive, tools), the month links, the filters and the
        /// licence warning; right: the status line, the events grid and the paging bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipEvents = new ToolTip(this.components);
            this.contextMenuStripTools = new ContextMenuStrip(this.components);
            this.contextMenuStripEvents = new ContextMenuStrip(this.components);
            this.saveEventsToTheCSVFileToolStripMenuItem = new ToolStripMenuItem();
            this.copyCardIDToolStripMenuItem = new ToolStripMenuItem();
            this.resetEventsCounterToolStripMenuItem = new ToolStripMenuItem();
            this.insert1000EventsToAllConnectedReadersToolStripMenuItem = new ToolStripMenuItem();
            this.onlineToolStripMenuItem = new ToolStripMenuItem();
            this.openArchiveToolStripMenuItem = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.saveEventsToTheCSVFileToolStripMenuItem1 = new ToolStripMenuItem();
            this.copyCardIDToClipboardToolStripMenuItem = new ToolStripMenuItem();
            this.followUserToolStripMenuItem = new ToolStripMenuItem();
            this.followReaderToolStripMenuItem = new ToolStripMenuItem();
            this.followEventToolStripMenuItem = new ToolStripMenuItem();
            this.followReaderEventToolStripMenuItem = new ToolStripMenuItem();
            this.backgroundWorkerEventsArchiveReader = new System.ComponentModel.BackgroundWorker();
            this.fileSystemWatcherEventsArchiveFiles = new System.IO.FileSystemWatcher();
            this.panelNavigatorContainer = new Panel();
            this.panelEventCommands = new Panel();
            this.panelOnline = new Panel();
            this.panelArchive = new Panel();
            this.panelTools = new Panel();
            this.linkLabelOnline = new LinkLabel();
            this.linkLabelArchive = new LinkLabel();
            this.linkLabelTools = new LinkLabel();
            this.linkLabelCurrentMonth = new LinkLabel();
            this.linkLabelPreviousMonth = new LinkLabel();
            this.linkLabelPrePreviousMonth = new LinkLabel();
            this.comboBoxFilterReader = new ComboBox();
            this.comboBoxFilterEvent = new ComboBox();
            this.comboBoxFilterUser = new ComboBox();
            this.comboBoxFilterCardID = new ComboBox();
            this.comboBoxFilterKeyCode = new ComboBox();
            this.pictureBoxFilterReaderDelete = new PictureBox();
            this.pictureBoxFilterEventDelete = new PictureBox();
            this.pictureBoxFilterUserDelete = new PictureBox();
            this.pictureBoxFilterCardIDDelete = new PictureBox();
            this.pictureBoxFilterKeyCodeDelete = new PictureBox();
            this.pictureBoxFilterEditUser = new PictureBox();
            this.pictureBoxFilterEditCardID = new PictureBox();
            this.panelReadersWithoutLicenseForEvents = new Panel();
            this.pictureBoxReadersWithoutLicenseForEvents = new PictureBox();
            this.labelReadersWithoutLicenseForEvents = new Label();
            this.panelStatus = new Panel();
            this.labelEvents = new Label();
            this.panelReadStatus = new Panel();
            this.pictureBoxReadStatus = new PictureBox();
            this.labelReadStatus = new Label();
            this.panelReadingStatus = new Panel();
            this.labelReadEvents = new Label();
            this.progressBarReadingStatus = new ProgressBar();
            this.pictureBoxCancelReading = new PictureBox();
            this.dataGridViewSystemEvents = new DataGridView();
            this.panelPaging = new Panel();
            this.pictureBoxEventFirst = new PictureBox();
            this.pictureBoxEventPrevious = new PictureBox();
            this.panelCurrentPageContainer = new Panel();
            this.textBoxCurrentPageIndex = new TextBox();
            this.labelEventsPagesCount = new Label();
            this.pictureBoxEventNext = new PictureBox();
            this.pictureBoxEventLast = new PictureBox();
            this.pictureBoxRefresh = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSystemEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherEventsArchiveFiles)).BeginInit();
            this.SuspendLayout();
            //
            // menus
            //
            this.saveEventsToTheCSVFileToolStripMenuItem.Text = "Save events to the CSV file...";
            this.saveEventsToTheCSVFileToolStripMenuItem.Click += new System.EventHandler(this.saveEventsToTheCSVFileToolStripMenuItem_Click);
            this.copyCardIDToolStripMenuItem.Text = "Copy card ID to the clipboard";
            this.copyCardIDToolStripMenuItem.Click += new System.EventHandler(this.copyCardIDToolStripMenuItem_Click);
            this.resetEventsCounterToolStripMenuItem.Text = "Reset events counter";
            this.resetEventsCounterToolStripMenuItem.Click += new System.EventHandler(this.resetEventsCounterToolStripMenuItem_Click);
            this.insert1000EventsToAllConnectedReadersToolStripMenuItem.Text = "Insert 1000 events to all connected readers";
            this.insert1000EventsToAllConnectedReadersToolStripMenuItem.Click += new System.EventHandler(this.insert1000EventsToAllConnectedReadersToolStripMenuItem_Click);
            this.contextMenuStripTools.Items.AddRange(new ToolStripItem[] { this.saveEventsToTheCSVFileToolStripMenuItem, this.copyCardIDToolStripMenuItem, this.resetEventsCounterToolStripMenuItem, this.insert1000EventsToAllConnectedReadersToolStripMenuItem });
            this.contextMenuStripTools.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTools_Opening);
            this.onlineToolStripMenuItem.Click += new System.EventHandler(this.EventsOnline_Click);
            this.openArchiveToolStripMenuItem.Click += new System.EventHandler(this.OpenArchive_Click);
            this.saveEventsToTheCSVFileToolStripMenuItem1.Click += new System.EventHandler(this.saveEventsToTheCSVFileToolStripMenuItem_Click);
            this.copyCardIDToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyCardIDToolStripMenuItem_Click);
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.saveEventsToTheCSVFileToolStripMenuItem1, this.copyCardIDToClipboardToolStripMenuItem });
            this.followUserToolStripMenuItem.Text = "Follow user";
            this.followUserToolStripMenuItem.Click += new System.EventHandler(this.followUserToolStripMenuItem_Click);
            this.followReaderToolStripMenuItem.Text = "Follow reader";
            this.followReaderToolStripMenuItem.Click += new System.EventHandler(this.followReaderToolStripMenuItem_Click);
            this.followEventToolStripMenuItem.Text = "Follow event";
            this.followEventToolStripMenuItem.Click += new System.EventHandler(this.followEventToolStripMenuItem_Click);
            this.followReaderEventToolStripMenuItem.Text = "Follow event on reader";
            this.followReaderEventToolStripMenuItem.Click += new System.EventHandler(this.followReaderEventToolStripMenuItem_Click);
            this.contextMenuStripEvents.Items.AddRange(new ToolStripItem[] { this.onlineToolStripMenuItem, this.openArchiveToolStripMenuItem, this.toolsToolStripMenuItem, new ToolStripSeparator(),
                this.followUserToolStripMenuItem, this.followReaderToolStripMenuItem, this.followEventToolStripMenuItem, this.followReaderEventToolStripMenuItem });
            this.contextMenuStripEvents.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripEvents_Opening);
            //
            // backgroundWorkerEventsArchiveReader, fileSystemWatcherEventsArchiveFiles
            //
            this.backgroundWorkerEventsArchiveReader.WorkerReportsProgress = true;
            this.backgroundWorkerEventsArchiveReader.WorkerSupportsCancellation = true;
            this.backgroundWorkerEventsArchiveReader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerEventsArchiveReader_DoWork);
            this.backgroundWorkerEventsArchiveReader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerEventsArchiveReader_ProgressChanged);
            this.backgroundWorkerEventsArchiveReader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerEventsArchiveReader_RunWorkerCompleted);
            this.fileSystemWatcherEventsArchiveFiles.EnableRaisingEvents = false;
            this.fileSystemWatcherEventsArchiveFiles.Filter = "*.hitevents";
            this.fileSystemWatcherEventsArchiveFiles.SynchronizingObject = this;
            this.fileSystemWatcherEventsArchiveFiles.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcherEventsArchiveFiles_Created);
            //
            // command panels
            //
            this.CommandPanel(this.panelOnline, this.linkLabelOnline, "Online events", this.EventsOnline_Click);
            this.CommandPanel(this.panelArchive, this.linkLabelArchive, "Open archive", this.OpenArchive_Click);
            this.CommandPanel(this.panelTools, this.linkLabelTools, "Tools", this.Tools_Click);
            this.panelEventCommands.Dock = DockStyle.Top;
            this.panelEventCommands.Height = 3 * 32;
            this.panelEventCommands.Controls.Add(this.panelTools);
            this.panelEventCommands.Controls.Add(this.panelArchive);
            this.panelEventCommands.Controls.Add(this.panelOnline);
            //
            // month links, filters and the licence warning
            //
            FlowLayoutPanel filters = new FlowLayoutPanel();
            filters.Dock = DockStyle.Fill;
            filters.FlowDirection = FlowDirection.TopDown;
            filters.WrapContents = false;
            filters.AutoScroll = true;
            foreach (LinkLabel month in new[] { this.linkLabelCurrentMonth, this.linkLabelPreviousMonth, this.linkLabelPrePreviousMonth })
            {
                month.AutoSize = true;
                month.Click += new System.EventHandler(this.linkLabelMonth_Click);
                filters.Controls.Add(month);
            }
            this.FilterRow(filters, this.comboBoxFilterReader, this.comboBoxFilterReader_DrawItem, this.comboBoxFilterReader_SelectedIndexChanged, this.pictureBoxFilterReaderDelete, this.pictureBoxFilterReaderDelete_Click);
            this.FilterRow(filters, this.comboBoxFilterEvent, this.comboBoxFilterEvent_DrawItem, this.comboBoxFilterEvent_SelectedIndexChanged, this.pictureBoxFilterEventDelete, this.pictureBoxFilterEventDelete_Click);
            this.FilterRow(filters, this.comboBoxFilterUser, this.comboBoxFilterUser_DrawItem, this.comboBoxFilterUser_SelectedIndexChanged, this.pictureBoxFilterUserDelete, this.pictureBoxFilterUserDelete_Click, this.pictureBoxFilterEditUser, this.pictureBoxFilterEditUser_Click);
            this.FilterRow(filters, this.comboBoxFilterCardID, this.comboBoxFilterCardID_DrawItem, this.comboBoxFilterCardID_SelectedIndexChanged, this.pictureBoxFilterCardIDDelete, this.pictureBoxFilterCardIDDelete_Click, this.pictureBoxFilterEditCardID, this.pictureBoxFilterEnterCardID_Click);
            this.FilterRow(filters, this.comboBoxFilterKeyCode, this.comboBoxFilterKeyCode_DrawItem, this.comboBoxFilterKeyCode_SelectedIndexChanged, this.pictureBoxFilterKeyCodeDelete, this.pictureBox4_Click);
            this.comboBoxFilterUser.KeyDown += new KeyEventHandler(this.comboBoxFilterUser_KeyDown);
            this.comboBoxFilterUser.TextChanged += new System.EventHandler(this.comboBoxFilterUser_TextChanged);
            this.comboBoxFilterCardID.KeyDown += new KeyEventHandler(this.comboBoxFilterCardID_KeyDown);
            this.pictureBoxReadersWithoutLicenseForEvents.Image = global::RenvaRex.Controls.Properties.Resources.warning_16;
            this.pictureBoxReadersWithoutLicenseForEvents.Dock = DockStyle.Left;
            this.pictureBoxReadersWithoutLicenseForEvents.Width = 20;
            this.labelReadersWithoutLicenseForEvents.Dock = DockStyle.Fill;
            this.panelReadersWithoutLicenseForEvents.Dock = DockStyle.Bottom;
            this.panelReadersWithoutLicenseForEvents.Height = 60;
            this.panelReadersWithoutLicenseForEvents.Visible = false;
            this.panelReadersWithoutLicenseForEvents.Controls.Add(this.labelReadersWithoutLicenseForEvents);
            this.panelReadersWithoutLicenseForEvents.Controls.Add(this.pictureBoxReadersWithoutLicenseForEvents);
            this.panelNavigatorContainer.Dock = DockStyle.Left;
            this.panelNavigatorContainer.Width = 240;
            this.panelNavigatorContainer.BackColor = RALLARIO.Winform.Utils.Colors.LightBlue;
            this.panelNavigatorContainer.Controls.Add(filters);
            this.panelNavigatorContainer.Controls.Add(this.panelReadersWithoutLicenseForEvents);
            this.panelNavigatorContainer.Controls.Add(this.panelEventCommands);
            //
            // status line
            //
            this.labelEvents.Dock = DockStyle.Left;
            this.labelEvents.AutoSize = true;
            this.labelEvents.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.pictureBoxReadStatus.Dock = DockStyle.Left;
            this.pictureBoxReadStatus.Width = 28;
            this.labelReadStatus.Dock = DockStyle.Fill;
            this.panelReadStatus.Dock = DockStyle.Fill;
            this.panelReadStatus.Visible = false;
            this.panelReadStatus.Controls.Add(this.labelReadStatus);
            this.panelReadStatus.Controls.Add(this.pictureBoxReadStatus);
            this.labelReadEvents.Dock = DockStyle.Left;
            this.labelReadEvents.AutoSize = true;
            this.progressBarReadingStatus.Dock = DockStyle.Fill;
            this.pictureBoxCancelReading.Dock = DockStyle.Right;
            this.pictureBoxCancelReading.Width = 28;
            this.pictureBoxCancelReading.Image = global::RenvaRex.Controls.Properties.Resources.delete_16;
            this.pictureBoxCancelReading.Click += new System.EventHandler(this.pictureBoxCancelReading_Click);
            this.pictureBoxCancelReading.MouseEnter += new System.EventHandler(this.pictureBoxCancelReading_MouseEnter);
            this.pictureBoxCancelReading.MouseLeave += new System.EventHandler(this.pictureBoxCancelReading_MouseLeave);
            this.panelReadingStatus.Dock = DockStyle.Fill;
            this.panelReadingStatus.Visible = false;
            this.panelReadingStatus.Controls.Add(this.progressBarReadingStatus);
            this.panelReadingStatus.Controls.Add(this.labelReadEvents);
            this.panelReadingStatus.Controls.Add(this.pictureBoxCancelReading);
            this.panelStatus.Dock = DockStyle.Top;
            this.panelStatus.Height = 30;
            this.panelStatus.Controls.Add(this.panelPaging);
            this.panelStatus.Controls.Add(this.panelReadingStatus);
            this.panelStatus.Controls.Add(this.panelReadStatus);
            this.panelStatus.Controls.Add(this.labelEvents);
            //
            // dataGridViewSystemEvents
            //
            this.dataGridViewSystemEvents.AllowUserToAddRows = false;
            this.dataGridViewSystemEvents.AllowUserToDeleteRows = false;
            this.dataGridViewSystemEvents.ReadOnly = true;
            this.dataGridViewSystemEvents.RowHeadersVisible = false;
            this.dataGridViewSystemEvents.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSystemEvents.Dock = DockStyle.Fill;
            this.dataGridViewSystemEvents.ContextMenuStrip = this.contextMenuStripEvents;
            foreach (string column in new[] { "Date", "Time", "Reader", "Event", "User", "CardID", "KeyCode" })
                this.dataGridViewSystemEvents.Columns.Add(new DataGridViewTextBoxColumn { Name = "Column" + column, HeaderText = column, SortMode = DataGridViewColumnSortMode.NotSortable });
            this.dataGridViewSystemEvents.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dataGridViewSystemEvents_RowPrePaint);
            this.dataGridViewSystemEvents.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridViewSystemEvents_CellPainting);
            this.dataGridViewSystemEvents.KeyDown += new KeyEventHandler(this.dataGridViewSystemEvents_KeyDown);
            //
            // paging
            //
            this.PagingButton(this.pictureBoxEventFirst, global::RenvaRex.Controls.Properties.Resources.arrow_first_24_grey, this.pictureBoxEventFirst_Click, this.pictureBoxEventFirst_MouseEnter, this.pictureBoxEventFirst_MouseLeave);
            this.PagingButton(this.pictureBoxEventPrevious, global::RenvaRex.Controls.Properties.Resources.arrpw_left_24_grey, this.pictureBoxEventPrevious_Click, this.pictureBoxEventPrevious_MouseEnter, this.pictureBoxEventPrevious_MouseLeave);
            this.textBoxCurrentPageIndex.Dock = DockStyle.Left;
            this.textBoxCurrentPageIndex.TextAlign = HorizontalAlignment.Right;
            this.textBoxCurrentPageIndex.TextChanged += new System.EventHandler(this.textBoxCurrentPageIndex_TextChanged);
            this.textBoxCurrentPageIndex.Leave += new System.EventHandler(this.textBoxCurrentPageIndex_Leave);
            this.textBoxCurrentPageIndex.KeyDown += new KeyEventHandler(this.textBoxCurrentPageIndex_KeyDown);
            this.textBoxCurrentPageIndex.KeyPress += new KeyPressEventHandler(this.textBoxCurrentPageIndex_KeyPress);
            this.labelEventsPagesCount.Dock = DockStyle.Fill;
            this.labelEventsPagesCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelCurrentPageContainer.Dock = DockStyle.Left;
            this.panelCurrentPageContainer.Width = 120;
            this.panelCurrentPageContainer.Controls.Add(this.labelEventsPagesCount);
            this.panelCurrentPageContainer.Controls.Add(this.textBoxCurrentPageIndex);
            this.panelCurrentPageContainer.SizeChanged += new System.EventHandler(this.panelCurrentPageContainer_SizeChanged);
            this.PagingButton(this.pictureBoxEventNext, global::RenvaRex.Controls.Properties.Resources.arrow_right_24_grey, this.pictureBoxEventNext_Click, this.pictureBoxEventNext_MouseEnter, this.pictureBoxEventNext_MouseLeave);
            this.PagingButton(this.pictureBoxEventLast, global::RenvaRex.Controls.Properties.Resources.arrow_last_24_grey, this.pictureBoxEventLast_Click, this.pictureBoxEventLast_MouseEnter, this.pictureBoxEventLast_MouseLeave);
            this.PagingButton(this.pictureBoxRefresh, global::RenvaRex.Controls.Properties.Resources.hourglass_16, this.pictureBoxRefresh_Click, this.pictureBoxRefresh_MouseEnter, this.pictureBoxRefresh_MouseLeave);
            this.panelPaging.Dock = DockStyle.Bottom;
            this.panelPaging.Height = 30;
            this.panelPaging.Visible = false;
            this.panelPaging.Controls.Add(this.pictureBoxRefresh);
            this.panelPaging.Controls.Add(this.pictureBoxEventLast);
            this.panelPaging.Controls.Add(this.pictureBoxEventNext);
            this.panelPaging.Controls.Add(this.panelCurrentPageContainer);
            this.panelPaging.Controls.Add(this.pictureBoxEventPrevious);
            this.panelPaging.Controls.Add(this.pictureBoxEventFirst);
            //
            // EventsControl
            //
            this.Controls.Add(this.dataGridViewSystemEvents);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.panelNavigatorContainer);
            this.Name = "EventsControl";
            this.Size = new System.Drawing.Size(900, 500);
            this.VisibleChanged += new System.EventHandler(this.EventsControl_VisibleChanged);
            this.SizeChanged += new System.EventHandler(this.EventsControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSystemEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherEventsArchiveFiles)).EndInit();
            this.ResumeLayout(false);
        }

        private void CommandPanel(Panel panel, LinkLabel link, string text, System.EventHandler click)
        {
            link.Text = text;
            link.Dock = DockStyle.Fill;
            link.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            link.Click += click;
            link.MouseEnter += new System.EventHandler(this.panelCommandPictureControlEnter);
            link.MouseLeave += new System.EventHandler(this.panelCommandPictureControlLeave);
            panel.Dock = DockStyle.Top;
            panel.Height = 32;
            panel.TabStop = true;
            panel.BackColor = RALLARIO.Winform.Utils.Colors.LightBlue;
            panel.Controls.Add(link);
            panel.MouseEnter += new System.EventHandler(this.panelCommandMouseEnter);
            panel.MouseLeave += new System.EventHandler(this.panelCommandMouseLeave);
        }

        private void FilterRow(FlowLayoutPanel filters, ComboBox comboBox, DrawItemEventHandler drawItem, System.EventHandler selectedIndexChanged, PictureBox delete, System.EventHandler deleteClick, PictureBox edit = null, System.EventHandler editClick = null)
        {
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            comboBox.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox.DropDownStyle = comboBox == this.comboBoxFilterUser || comboBox == this.comboBoxFilterCardID ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            comboBox.Width = 170;
            comboBox.DrawItem += drawItem;
            comboBox.SelectedIndexChanged += selectedIndexChanged;
            row.Controls.Add(comboBox);
            foreach (PictureBox box in new[] { delete, edit })
            {
                if (box == null)
                    continue;
                box.Size = new System.Drawing.Size(20, 20);
                box.SizeMode = PictureBoxSizeMode.CenterImage;
                box.MouseEnter += new System.EventHandler(this.pictureBoxFilter_MouseEnter);
                box.MouseLeave += new System.EventHandler(this.pictureBoxFilter_MouseLeave);
                row.Controls.Add(box);
            }
            delete.Image = global::RenvaRex.Controls.Properties.Resources.delete_gray_16;
            delete.Click += deleteClick;
            delete.MouseEnter += new System.EventHandler(this.pictureBoxFilterItemDelete_Enter);
            delete.MouseLeave += new System.EventHandler(this.pictureBoxFilterItemDelete_Leave);
            if (edit != null)
            {
                edit.Image = global::RenvaRex.Controls.Properties.Resources.magnifier_16;
                edit.Click += editClick;
                edit.MouseEnter += new System.EventHandler(this.picureBoxFilterItemEdit_Enter);
                edit.MouseLeave += new System.EventHandler(this.picureBoxFilterItemEdit_Leave);
            }
            filters.Controls.Add(row);
        }

        private void PagingButton(PictureBox box, System.Drawing.Image image, System.EventHandler click, System.EventHandler mouseEnter, System.EventHandler mouseLeave)
        {
            box.Dock = DockStyle.Left;
            box.Width = 30;
            box.SizeMode = PictureBoxSizeMode.CenterImage;
            box.Image = image;
            box.Click += click;
            box.MouseEnter += mouseEnter;
            box.MouseLeave += mouseLeave;
        }

        private ToolTip toolTipEvents;
        private ContextMenuStrip contextMenuStripTools;
        private ContextMenuStrip contextMenuStripEvents;
        private ToolStripMenuItem saveEventsToTheCSVFileToolStripMenuItem;
        private ToolStripMenuItem copyCardIDToolStripMenuItem;
        private ToolStripMenuItem resetEventsCounterToolStripMenuItem;
        private ToolStripMenuItem insert1000EventsToAllConnectedReadersToolStripMenuItem;
        private ToolStripMenuItem onlineToolStripMenuItem;
        private ToolStripMenuItem openArchiveToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem saveEventsToTheCSVFileToolStripMenuItem1;
        private ToolStripMenuItem copyCardIDToClipboardToolStripMenuItem;
        private ToolStripMenuItem followUserToolStripMenuItem;
        private ToolStripMenuItem followReaderToolStripMenuItem;
        private ToolStripMenuItem followEventToolStripMenuItem;
        private ToolStripMenuItem followReaderEventToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundWorkerEventsArchiveReader;
        private System.IO.FileSystemWatcher fileSystemWatcherEventsArchiveFiles;
        private Panel panelNavigatorContainer;
        private Panel panelEventCommands;
        private Panel panelOnline;
        private Panel panelArchive;
        private Panel panelTools;
        private LinkLabel linkLabelOnline;
        private LinkLabel linkLabelArchive;
        private LinkLabel linkLabelTools;
        private LinkLabel linkLabelCurrentMonth;
        private LinkLabel linkLabelPreviousMonth;
        private LinkLabel linkLabelPrePreviousMonth;
        private ComboBox comboBoxFilterReader;
        private ComboBox comboBoxFilterEvent;
        private ComboBox comboBoxFilterUser;
        private ComboBox comboBoxFilterCardID;
        private ComboBox comboBoxFilterKeyCode;
        private PictureBox pictureBoxFilterReaderDelete;
        private PictureBox pictureBoxFilterEventDelete;
        private PictureBox pictureBoxFilterUserDelete;
        private PictureBox pictureBoxFilterCardIDDelete;
        private PictureBox pictureBoxFilterKeyCodeDelete;
        private PictureBox pictureBoxFilterEditUser;
        private PictureBox pictureBoxFilterEditCardID;
        private Panel panelReadersWithoutLicenseForEvents;
        private PictureBox pictureBoxReadersWithoutLicenseForEvents;
        private Label labelReadersWithoutLicenseForEvents;
        private Panel panelStatus;
        private Label labelEvents;
        private Panel panelReadStatus;
        private PictureBox pictureBoxReadStatus;
        private Label labelReadStatus;
        private Panel panelReadingStatus;
        private Label labelReadEvents;
        private ProgressBar progressBarReadingStatus;
        private PictureBox pictureBoxCancelReading;
        private DataGridView dataGridViewSystemEvents;
        private Panel panelPaging;
        private PictureBox pictureBoxEventFirst;
        private PictureBox pictureBoxEventPrevious;
        private Panel panelCurrentPageContainer;
        private TextBox textBoxCurrentPageIndex;
        private Label labelEventsPagesCount;
        private PictureBox pictureBoxEventNext;
        private PictureBox pictureBoxEventLast;
        private PictureBox pictureBoxRefresh;
    }
}
