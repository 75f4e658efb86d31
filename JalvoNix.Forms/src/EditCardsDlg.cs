/*
 * Shows a card list dialog where cards can be added by typing a hex code or reading one on the
 * microreader, deleted, described and given an owner. The static Edit fills the dialog from copies
 * of the caller's data, hooks the reader event for as long as the dialog is shown, and on OK hands
 * back the edited list and the stored cards that were removed. The list view items keep their Card
 * in Tag, so the selection handlers and the edit controls work on those same objects. The _filling
 * flag stops the edit handlers from writing back while a selection loads the controls.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Communication;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Edits the list of cards: add (typed or read on the microreader), delete, description and
    /// owner. A typed owner name that is no person yet becomes a new person in the card's Tag.
    /// </summary>
    public class EditCardsDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsValueIsNotValidCardId = "Value \"{0}\" is not valid for the card ID.";
        [Translatable]
        private static string rsCardAlreadyExists = "The card {0} already exists.";
        [Translatable]
        private static string rsNoOwner = "(none)";

        /// <summary>
        /// Persons keyed by Id; used to look up owners through Card.IdPerson.
        /// </summary>
        private SortedList<int, Person> _persons;
        private List<Card> _cards;
        /// <summary>
        /// Only cards that already have a positive Id are collected here; cards added and removed
        /// in the same session are left out.
        /// </summary>
        private List<Card> _deletedCards = new List<Card>();
        private bool _readOnly;
        /// <summary>
        /// True while listView1_SelectedIndexChanged copies a card into the controls, so the
        /// TextChanged and Validated handlers ignore those programmatic changes.
        /// </summary>
        private bool _filling;

        private Button okBtn;
        private Button cancelBtn;
        private ListView listView1;
        private TextBox textBoxCardCode;
        private TextBox textBoxDescription;
        private ComboBox comboBoxPerson;
        private Button buttonAdd;
        private Button buttonDelete;
        private Label labelCode;
        private Label labelDescription;
        private Label labelPerson;

        public EditCardsDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        public NameValueCollection GetNames()
        {
            // OK and Cancel are taken out of the translatable names because LoadStrings always
            // sets their text from the shared DiaText strings.
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            names.Remove(cancelBtn.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            okBtn.Text = DiaText.OK;
            cancelBtn.Text = DiaText.CANCEL;
        }

        /// <summary>
        /// cards is the list after editing (the cards not in it are to be deleted), deletedCards
        /// the given cards removed in the dialog. readOnly shows the cards without editing.
        /// </summary>
        public static bool Edit(List<Card> oldCards, out List<Card> cards, out List<Card> deletedCards, SortedList<int, Person> persons, bool readOnly, MicroreaderClient microreader, IWin32Window owner)
        {
            EditCardsDlg dlg = new EditCardsDlg();
            dlg._persons = persons;
            // The list is copied, so adding and removing here does not touch oldCards, but the
            // Card objects in it are the caller's own.
            dlg._cards = new List<Card>(oldCards);
            dlg._readOnly = readOnly;
            dlg.Fill();
            // Cancel, or any close in read-only mode, returns false with the original list and an
            // empty deleted list.
            cards = oldCards;
            deletedCards = new List<Card>();
            if (microreader != null)
                microreader.OnCard += dlg.microreader_OnCard;
            try
            {
                if (dlg.ShowDialog(owner) != DialogResult.OK || readOnly)
                    return false;
            }
            finally
            {
                // The handler is taken off in finally so reads after the dialog closes no longer
                // reach it, even if ShowDialog throws.
                if (microreader != null)
                    microreader.OnCard -= dlg.microreader_OnCard;
            }
            cards = dlg._cards;
            deletedCards = dlg._deletedCards;
            return true;
        }

        private void Fill()
        {
            // Index 0 is always the "no owner" entry; comboBoxPerson_Validated and
            // listView1_SelectedIndexChanged rely on that position.
            comboBoxPerson.Items.Add(rsNoOwner);
            foreach (Person person in _persons.Values)
                comboBoxPerson.Items.Add(person);
            foreach (Card card in _cards)
                listView1.Items.Add(NewItem(card));
            buttonAdd.Enabled = buttonDelete.Enabled = textBoxDescription.Enabled = comboBoxPerson.Enabled = !_readOnly;
        }

        private ListViewItem NewItem(Card card)
        {
            ListViewItem item = new ListViewItem(new string[] { card.Code.ToString(), card.Description, OwnerName(card) });
            item.Tag = card;
            return item;
        }

        private string OwnerName(Card card)
        {
            // An unsaved person kept in Tag takes precedence over IdPerson; an unknown or zero
            // IdPerson shows an empty owner.
            if (card.Tag is Person)
                return card.Tag.ToString();
            Person person;
            if (card.IdPerson != 0 && _persons.TryGetValue(card.IdPerson, out person))
                return person.ToString();
            return string.Empty;
        }

        private Card SelectedCard
        {
            // Returns null when nothing or more than one item is selected, so the edit handlers
            // only act on a single selection.
            get { return listView1.SelectedItems.Count == 1 ? listView1.SelectedItems[0].Tag as Card : null; }
        }

        /// <summary>
        /// Adds a card with this code; a code already in the list is refused (quietly selected
        /// when it comes from the reader).
        /// </summary>
        private bool AddCard(CardCode code, bool fromReader)
        {
            // Duplicates are matched by UID alone; the existing item is selected instead of adding
            // a second one.
            foreach (ListViewItem item in listView1.Items)
                if ((item.Tag as Card).Code.UID == code.UID)
                {
                    if (!fromReader)
                        MessageBox.Show(string.Format(rsCardAlreadyExists, code), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    listView1.SelectedItems.Clear();
                    item.Selected = true;
                    item.EnsureVisible();
                    return false;
                }
            Card card = new Card();
            card.Code = code;
            // A new card takes whatever is in the description box, while its owner stays unset
            // until chosen in the combo box.
            card.Description = textBoxDescription.Text;
            _cards.Add(card);
            ListViewItem newItem = NewItem(card);
            listView1.Items.Add(newItem);
            listView1.SelectedItems.Clear();
            newItem.Selected = true;
            newItem.EnsureVisible();
            return true;
        }

        private void microreader_OnCard(object sender, CardCode data)
        {
            // The reader event can arrive on another thread, so it is posted back to the UI thread
            // with BeginInvoke before any control is touched.
            if (InvokeRequired)
            {
                BeginInvoke(new MicroreaderClient.OnCardEventHandler(microreader_OnCard), sender, data);
                return;
            }
            CardCode code = new CardCode();
            code.UID = data.UID;
            // The code is shown even in read-only mode, which lets a user find out which card was
            // read.
            textBoxCardCode.Text = code.ToString();
            if (!_readOnly)
                AddCard(code, true);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            CardCode code;
            if (textBoxCardCode.Text.Length == 0 || !CardCode.TryParse(textBoxCardCode.Text, out code))
            {
                MessageBox.Show(string.Format(rsValueIsNotValidCardId, textBoxCardCode.Text), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxCardCode.Select();
                return;
            }
            AddCard(code, false);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                Card card = item.Tag as Card;
                _cards.Remove(card);
                // Cards with Id 0 were never stored, so dropping them from _cards is enough.
                if (card.Id > 0)
                    _deletedCards.Add(card);
                listView1.Items.Remove(item);
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Card card = SelectedCard;
            if (card == null)
                return;
            _filling = true;
            textBoxCardCode.Text = card.Code.ToString();
            textBoxDescription.Text = card.Description;
            if (card.Tag is Person)
                comboBoxPerson.SelectedItem = card.Tag;
            else if (card.IdPerson != 0 && _persons.ContainsKey(card.IdPerson))
                comboBoxPerson.SelectedItem = _persons[card.IdPerson];
            else
                comboBoxPerson.SelectedIndex = 0;
            _filling = false;
        }

        private void textBoxDescription_TextChanged(object sender, EventArgs e)
        {
            Card card = SelectedCard;
            if (_filling || card == null)
                return;
            card.Description = textBoxDescription.Text;
            // Index 1 is the Description column set up in NewItem.
            listView1.SelectedItems[0].SubItems[1].Text = card.Description;
        }

        /// <summary>
        /// Picking a person sets the owner; a typed name that matches no person makes a new one.
        /// </summary>
        private void comboBoxPerson_Validated(object sender, EventArgs e)
        {
            Card card = SelectedCard;
            if (_filling || card == null)
                return;
            Person person = comboBoxPerson.SelectedItem as Person;
            if (person == null && comboBoxPerson.SelectedIndex != 0 && comboBoxPerson.Text.Trim().Length > 0 && comboBoxPerson.Text != rsNoOwner)
            {
                foreach (object o in comboBoxPerson.Items)
                    if (o is Person && o.ToString() == comboBoxPerson.Text)
                        person = o as Person;
                if (person == null)
                {
                    person = new Person();
                    person.Family = comboBoxPerson.Text.Trim();
                    comboBoxPerson.Items.Add(person);
                }
            }
            // Tag is cleared first so a new person chosen earlier cannot outrank the owner picked
            // now in OwnerName. Only a person with a positive Id is stored through IdPerson; a new
            // person lives in Tag.
            card.Tag = null;
            if (person == null)
                card.IdPerson = 0;
            else if (person.Id > 0)
                card.IdPerson = person.Id;
            else
                card.Tag = person;
            listView1.SelectedItems[0].SubItems[2].Text = OwnerName(card);
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T on the OK button opens translation of this form.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }

        private void InitializeComponent()
        {
            okBtn = new Button();
            cancelBtn = new Button();
            listView1 = new ListView();
            textBoxCardCode = new TextBox();
            textBoxDescription = new TextBox();
            comboBoxPerson = new ComboBox();
            buttonAdd = new Button();
            buttonDelete = new Button();
            labelCode = new Label();
            labelDescription = new Label();
            labelPerson = new Label();
            SuspendLayout();
            listView1.Name = "listView1";
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.HideSelection = false;
            listView1.Location = new Point(12, 12);
            listView1.Size = new Size(520, 280);
            listView1.Columns.Add("Card ID", 150);
            listView1.Columns.Add("Description", 170);
            listView1.Columns.Add("Person", 180);
            listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
            labelCode.Name = "labelCode";
            labelCode.Text = "Card ID (hex):";
            labelCode.AutoSize = true;
            labelCode.Location = new Point(12, 300);
            textBoxCardCode.Name = "textBoxCardCode";
            textBoxCardCode.Location = new Point(12, 318);
            textBoxCardCode.Size = new Size(150, 25);
            labelDescription.Name = "labelDescription";
            labelDescription.Text = "Description:";
            labelDescription.AutoSize = true;
            labelDescription.Location = new Point(170, 300);
            textBoxDescription.Name = "textBoxDescription";
            textBoxDescription.Location = new Point(170, 318);
            textBoxDescription.Size = new Size(170, 25);
            textBoxDescription.TextChanged += textBoxDescription_TextChanged;
            labelPerson.Name = "labelPerson";
            labelPerson.Text = "Person:";
            labelPerson.AutoSize = true;
            labelPerson.Location = new Point(348, 300);
            comboBoxPerson.Name = "comboBoxPerson";
            comboBoxPerson.Location = new Point(348, 318);
            comboBoxPerson.Size = new Size(184, 25);
            comboBoxPerson.Validated += comboBoxPerson_Validated;
            comboBoxPerson.SelectionChangeCommitted += comboBoxPerson_Validated;
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Text = "Add";
            buttonAdd.Location = new Point(12, 352);
            buttonAdd.Size = new Size(93, 30);
            buttonAdd.Click += buttonAdd_Click;
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Text = "Delete";
            buttonDelete.Location = new Point(108, 352);
            buttonDelete.Size = new Size(93, 30);
            buttonDelete.Click += buttonDelete_Click;
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(342, 352);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 30);
            okBtn.KeyDown += okBtn_KeyDown;
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(439, 352);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 30);
            CancelButton = cancelBtn;
            BackColor = Color.FromArgb(215, 228, 242);
            ClientSize = new Size(544, 394);
            Controls.AddRange(new Control[] { listView1, labelCode, textBoxCardCode, labelDescription, textBoxDescription, labelPerson, comboBoxPerson, buttonAdd, buttonDelete, okBtn, cancelBtn });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "EditCardsDlg";
            Text = "Cards";
            ResumeLayout(false);
        }
    }
}
