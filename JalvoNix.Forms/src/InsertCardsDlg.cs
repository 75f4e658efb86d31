/*
 * Stores the cards presented to readers while the dialog is open. The caller feeds each read to
 * OnCardEvent, which checks the UID against every stored card and saves a new card without an
 * owner, with the typed description, when none matches. Each read is then logged at the top of the
 * list with its time, card ID and outcome. Database must be set before the first event.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Communication;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Card collect mode: every card read on a module or the microreader while the dialog is open
    /// is stored as a new card (without owner), unless the database has it already.
    /// </summary>
    public class InsertCardsDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsCardAdded = "Added";
        [Translatable]
        private static string rsCardAlreadyExists = "Already exists";

        private IDatabaseServices _database;

        private Button closeBtn;
        private Label label1;
        private Label label2;
        private TextBox textBoxDescription;
        private ListView listView1;

        public InsertCardsDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        public IDatabaseServices Database
        {
            get { return _database; }
            set { _database = value; }
        }

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            // The close button takes its caption from DiaText, so it is not offered for
            // translation.
            names.Remove(closeBtn.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            closeBtn.Text = DiaText.OK;
        }

        /// <summary>
        /// CardEventHandler of the main window: moduleId 0 is the microreader.
        /// </summary>
        public void OnCardEvent(int moduleId, CardCode data)
        {
            // Card events may arrive on another thread; BeginInvoke replays the call on the UI
            // thread without waiting, which the controls below require.
            if (InvokeRequired)
            {
                BeginInvoke(new CardEventHandler(OnCardEvent), moduleId, data);
                return;
            }
            string result;
            try
            {
                bool exists = false;
                // Only the UID is compared, and the whole card list is read again for every event.
                foreach (Card c in _database.GetCards())
                    if (c.Code.UID == data.UID)
                        exists = true;
                if (exists)
                    result = rsCardAlreadyExists;
                else
                {
                    Card card = new Card();
                    card.Code = new CardCode();
                    card.Code.UID = data.UID;
                    // The description is read when the card arrives, so editing the text affects
                    // later cards only.
                    card.Description = textBoxDescription.Text;
                    _database.Save(card);
                    result = rsCardAdded;
                }
            }
            catch (Exception ex)
            {
                // A failure becomes the result text of the logged row instead of a message box, so
                // collecting continues.
                result = ex.Message;
            }
            // The shown ID is built from the UID alone, the same way the stored card's code is
            // built.
            CardCode code = new CardCode();
            code.UID = data.UID;
            ListViewItem item = new ListViewItem(new string[] { DateTime.Now.ToLongTimeString(), code.ToString(), result });
            // Index 0 puts the newest read first.
            listView1.Items.Insert(0, item);
        }

        private void InitializeComponent()
        {
            closeBtn = new Button();
            label1 = new Label();
            label2 = new Label();
            textBoxDescription = new TextBox();
            listView1 = new ListView();
            SuspendLayout();
            label1.Name = "label1";
            label1.Text = "Present the cards to a reader. Each new card is stored without an owner.";
            label1.Location = new Point(12, 12);
            label1.Size = new Size(420, 36);
            label2.Name = "label2";
            label2.Text = "Description of new cards:";
            label2.AutoSize = true;
            label2.Location = new Point(12, 54);
            textBoxDescription.Name = "textBoxDescription";
            textBoxDescription.Location = new Point(190, 51);
            textBoxDescription.Size = new Size(242, 25);
            listView1.Name = "listView1";
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.Location = new Point(12, 86);
            listView1.Size = new Size(420, 220);
            listView1.Columns.Add("Time", 90);
            listView1.Columns.Add("Card ID", 160);
            listView1.Columns.Add("Result", 150);
            closeBtn.DialogResult = DialogResult.OK;
            closeBtn.Location = new Point(339, 316);
            closeBtn.Name = "closeBtn";
            closeBtn.Size = new Size(93, 30);
            AcceptButton = closeBtn;
            CancelButton = closeBtn;
            BackColor = Color.FromArgb(215, 228, 242);
            ClientSize = new Size(444, 358);
            Controls.AddRange(new Control[] { label1, label2, textBoxDescription, listView1, closeBtn });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "InsertCardsDlg";
            Text = "Collect cards";
            ResumeLayout(false);
        }
    }
}
