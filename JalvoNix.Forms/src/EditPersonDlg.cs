/*
 * A modal dialog that edits one person's personal data, cards, per-module access and photos, and
 * hands the results back to the caller only when OK is pressed. The static Edit method builds the
 * dialog, copies the card lists, loads persons and photos from the database and calls Fill to move
 * everything into the controls. While the dialog is open, edits change only the working lists and
 * the tags of the access rows. Cards read on the microreader are added through the same AddCard
 * path as typed codes. After OK, Store writes the text fields back into the person, and GetAccess
 * turns the access rows into the access list returned to the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Communication;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Edits a person: personal data, cards (typed, picked from the free cards or read on the
    /// microreader), access per module and photos.
    /// </summary>
    public class EditPersonDlg : Form, ITranslatable
    {
        /// <summary>
        /// Strings with this attribute are picked up by TranslationManager, so their values are
        /// only the untranslated defaults.
        /// </summary>
        [Translatable]
        private static string rsFamilyNameRequired = "Enter the family name please.";
        [Translatable]
        private static string rsValueIsNotValidCardId = "Value \"{0}\" is not valid for the card ID.";
        [Translatable]
        private static string rsCardAssignedToAnotherPerson = "The card {0} is assigned to another person ({1}).";
        /// <summary>
        /// This text also marks the default choice in the access combo and in the row tags;
        /// GetAccess recognises it by its not being a Schedule.
        /// </summary>
        [Translatable]
        private static string rsDefaultAccess = "Default (area schedule)";
        [Translatable]
        private static string rsImageFilesFilter = "Image files (*.jpg;*.png;*.bmp;*.gif)";

        private Person _person;
        private IDatabaseServices _database;
        private MicroreaderClient _microreader;
        /// <summary>
        /// Working copy of every card; cards created in the dialog are added here, and it replaces
        /// the caller's list only after OK.
        /// </summary>
        private List<Card> _allCards;
        /// <summary>
        /// Working copy of the person's cards; the free-card combo is always rebuilt from this list
        /// and _allCards.
        /// </summary>
        private List<Card> _personCards;
        /// <summary>
        /// The caller's own list, only read by Fill to find each module's existing row.
        /// </summary>
        private List<Access> _oldAccess;
        /// <summary>
        /// Kept in the same order as listBoxPhotos, so a list box index is also an index into this
        /// list.
        /// </summary>
        private List<Photo> _photos = new List<Photo>();
        /// <summary>
        /// Collects only stored photos (Id above zero) removed in the dialog, so the caller can
        /// delete them.
        /// </summary>
        private List<Photo> _deletedPhotos = new List<Photo>();
        /// <summary>
        /// Used only to show the owner's name when a card belongs to someone else.
        /// </summary>
        private List<Person> _persons;

        private Button okBtn;
        private Button cancelBtn;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TextBox textBoxTitle1;
        private TextBox textBoxName1;
        private TextBox textBoxName2;
        private TextBox textBoxFamily;
        private TextBox textBoxTitle2;
        private TextBox textBoxBuilding;
        private TextBox textBoxEntrance;
        private TextBox textBoxFlat;
        private TextBox textBoxPhone;
        private TextBox textBoxEmail;
        private TextBox textBoxNote;
        private NumericUpDown numericUpDownPin;
        private CheckBox checkBoxExpiration;
        private DateTimePicker dateTimePickerExpiration;
        private CheckBox checkBoxAccessBlocked;
        private ListBox listBoxCards;
        private TextBox textBoxCardCode;
        private TextBox textBoxCardDescription;
        private Button buttonAddCard;
        private Button buttonRemoveCard;
        private ComboBox comboBoxFreeCards;
        private Button buttonAddFreeCard;
        private ListView listViewAccess;
        private ComboBox comboBoxAccess;
        private ListBox listBoxPhotos;
        private PictureBox pictureBoxPhoto;
        private Button buttonAddPhoto;
        private Button buttonDeletePhoto;
        private Label labelReader;

        public EditPersonDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        public NameValueCollection GetNames()
        {
            // The OK and Cancel texts are dropped from the translatable names because LoadStrings
            // always sets them from DiaText.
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
        /// Edits the person in place. allCardsResult is every card after the edit (the given ones
        /// and the new ones), personCardsResult the person's cards; accessResult holds the kept,
        /// changed and new access rows (the old rows not in it are to be deleted).
        /// </summary>
        public static bool Edit(Person person, List<Card> allCards, out List<Card> allCardsResult, List<Card> personCards, out List<Card> personCardsResult,
            List<Access> access, out List<Access> accessResult, IDatabaseServices database, MicroreaderClient microreader,
            out List<Photo> photos, out List<Photo> deletedPhotos)
        {
            // The dialog works on copies of the card lists, so a cancelled edit leaves the
            // caller's lists as they were.
            EditPersonDlg dlg = new EditPersonDlg();
            dlg._person = person;
            dlg._database = database;
            dlg._microreader = microreader;
            dlg._allCards = new List<Card>(allCards);
            dlg._personCards = new List<Card>(personCards);
            dlg._oldAccess = access;
            dlg._persons = database.GetPersons();
            // A person with no positive Id has no stored photos yet, so none are loaded.
            if (person.Id > 0)
                dlg._photos.AddRange(database.GetPhotos(person, false));
            dlg.Fill();

            // Until OK is pressed the out values are the caller's own lists and empty photo lists,
            // which is what a cancel returns.
            allCardsResult = allCards;
            personCardsResult = personCards;
            accessResult = access;
            photos = new List<Photo>();
            deletedPhotos = new List<Photo>();

            // The handler is removed in the finally block so the reader stops calling into the
            // dialog once it has closed, whether it closed by OK, Cancel or an exception.
            if (microreader != null)
                microreader.OnCard += dlg.microreader_OnCard;
            try
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;
            }
            finally
            {
                if (microreader != null)
                    microreader.OnCard -= dlg.microreader_OnCard;
            }

            // Store runs only here, after OK, so the person is never changed by a cancelled edit.
            dlg.Store();
            allCardsResult = dlg._allCards;
            personCardsResult = dlg._personCards;
            accessResult = dlg.GetAccess();
            photos = dlg._photos;
            deletedPhotos = dlg._deletedPhotos;
            return true;
        }

        private void Fill()
        {
            textBoxTitle1.Text = _person.Title1;
            textBoxName1.Text = _person.Name1;
            textBoxName2.Text = _person.Name2;
            textBoxFamily.Text = _person.Family;
            textBoxTitle2.Text = _person.Title2;
            textBoxBuilding.Text = _person.Building;
            textBoxEntrance.Text = _person.Entrance;
            textBoxFlat.Text = _person.Flat;
            textBoxPhone.Text = _person.Phone;
            textBoxEmail.Text = _person.Email;
            textBoxNote.Text = _person.Note;
            // The PIN is clamped to the control's range, 0 to 65535: a stored 70000 shows as 65535
            // and -5 as 0, and Store then saves the clamped value.
            numericUpDownPin.Value = Math.Max(0, Math.Min(_person.Pin, (int)numericUpDownPin.Maximum));
            // DateTime.MinValue means no expiration; Store writes it back when the box is
            // unchecked.
            checkBoxExpiration.Checked = _person.Expiration != DateTime.MinValue;
            if (checkBoxExpiration.Checked)
                dateTimePickerExpiration.Value = _person.Expiration;
            dateTimePickerExpiration.Enabled = checkBoxExpiration.Checked;
            checkBoxAccessBlocked.Checked = _person.AccessBlocked;
            Text = _person.ToString();
            labelReader.Visible = _microreader != null && _microreader.Enabled;

            RefreshCards();

            List<Area> areas = _database.GetAreas();
            List<Schedule> schedules = _database.GetSchedules();
            // The combo must be filled before the module rows, because AccessChoice looks for the
            // matching Schedule object among its items.
            comboBoxAccess.Items.Add(rsDefaultAccess);
            comboBoxAccess.Items.Add(Schedule.Granted);
            comboBoxAccess.Items.Add(Schedule.Denied);
            foreach (Schedule schedule in schedules)
                comboBoxAccess.Items.Add(schedule);
            foreach (Module module in _database.GetModules())
            {
                string areaName = string.Empty;
                // If several areas share the Id the last one wins; no match leaves the area column
                // empty.
                foreach (Area area in areas)
                    if (area.Id == module.IdAreaTo)
                        areaName = area.Name;
                ListViewItem item = new ListViewItem(new string[] { module.Name, areaName, string.Empty });
                Access access = null;
                foreach (Access a in _oldAccess)
                    if (a.IdModule == module.Id)
                        access = a;
                // The tag holds the module, its existing access row or null, and the current
                // choice; GetAccess reads all three.
                item.Tag = new object[] { module, access, AccessChoice(access) };
                UpdateAccessItem(item);
                listViewAccess.Items.Add(item);
            }

            foreach (Photo photo in _photos)
                listBoxPhotos.Items.Add(PhotoName(photo));
        }

        /// <summary>
        /// Maps an access row to the combo item that stands for it, so the row's choice is the same
        /// object the combo holds and selecting it works.
        /// </summary>
        private object AccessChoice(Access access)
        {
            if (access == null)
                return rsDefaultAccess;
            if (access.Granted)
                return Schedule.Granted;
            if (access.Denied)
                return Schedule.Denied;
            // Granted and Denied are skipped here so that a schedule Id equal to theirs cannot
            // match them; a schedule not in the combo falls back to the default text.
            foreach (object o in comboBoxAccess.Items)
                if (o is Schedule && (o as Schedule).Id == access.IdSchedule && o != Schedule.Granted && o != Schedule.Denied)
                    return o;
            return rsDefaultAccess;
        }

        private void UpdateAccessItem(ListViewItem item)
        {
            // The third tag entry is either the default string or a Schedule, and its ToString is
            // shown in the Access column.
            item.SubItems[2].Text = ((object[])item.Tag)[2].ToString();
        }

        /// <summary>
        /// The kept rows stay the same objects; a changed choice edits the row, a new one gets a
        /// new row, and "default" drops it.
        /// </summary>
        private List<Access> GetAccess()
        {
            List<Access> result = new List<Access>();
            foreach (ListViewItem item in listViewAccess.Items)
            {
                object[] tag = (object[])item.Tag;
                Module module = (Module)tag[0];
                Access access = (Access)tag[1];
                // A choice that is not a Schedule is the default text, so the row is left out of
                // the result and the old row is to be deleted by the caller.
                Schedule choice = tag[2] as Schedule;
                if (choice == null)
                    continue;
                if (access == null)
                {
                    access = new Access();
                    access.IdModule = module.Id;
                }
                access.IdPerson = _person.Id;
                access.Granted = choice == Schedule.Granted;
                access.Denied = choice == Schedule.Denied;
                // Only a real schedule keeps its Id; Granted and Denied store 0 with their own
                // flag set.
                access.IdSchedule = (choice == Schedule.Granted || choice == Schedule.Denied) ? 0 : choice.Id;
                result.Add(access);
            }
            return result;
        }

        private void Store()
        {
            _person.Title1 = textBoxTitle1.Text;
            _person.Name1 = textBoxName1.Text;
            _person.Name2 = textBoxName2.Text;
            _person.Family = textBoxFamily.Text;
            _person.Title2 = textBoxTitle2.Text;
            _person.Building = textBoxBuilding.Text;
            _person.Entrance = textBoxEntrance.Text;
            _person.Flat = textBoxFlat.Text;
            _person.Phone = textBoxPhone.Text;
            _person.Email = textBoxEmail.Text;
            _person.Note = textBoxNote.Text;
            _person.Pin = (int)numericUpDownPin.Value;
            // Only the date part is kept, so the time of day from the picker is dropped.
            _person.Expiration = checkBoxExpiration.Checked ? dateTimePickerExpiration.Value.Date : DateTime.MinValue;
            _person.AccessBlocked = checkBoxAccessBlocked.Checked;
        }

        private void RefreshCards()
        {
            listBoxCards.Items.Clear();
            foreach (Card card in _personCards)
                listBoxCards.Items.Add(card);
            comboBoxFreeCards.Items.Clear();
            foreach (Card card in _allCards)
                if (card.IdPerson == 0 && !_personCards.Contains(card))
                    comboBoxFreeCards.Items.Add(card);
        }

        /// <summary>
        /// Gives the card with this code to the person: a free card is taken over, an unknown code
        /// becomes a new card; a card of another person is refused.
        /// </summary>
        private bool AddCard(CardCode code, string description)
        {
            // A code the person already has is only selected, so no duplicate is added.
            foreach (Card card in _personCards)
                if (card.Code.UID == code.UID)
                {
                    listBoxCards.SelectedItem = card;
                    return true;
                }
            Card found = null;
            // If several cards share the UID, the last one in the list is used.
            foreach (Card card in _allCards)
                if (card.Code.UID == code.UID)
                    found = card;
            // A card already owned by this person is taken over like a free one; only another
            // person's card is refused.
            if (found != null && found.IdPerson != 0 && found.IdPerson != _person.Id)
            {
                // The owner's Id is shown when no loaded person matches it.
                string owner = found.IdPerson.ToString();
                foreach (Person p in _persons)
                    if (p.Id == found.IdPerson)
                        owner = p.ToString();
                MessageBox.Show(string.Format(rsCardAssignedToAnotherPerson, code, owner), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // An unknown code becomes a new card kept in _allCards, so the caller receives it in
            // allCardsResult.
            if (found == null)
            {
                found = new Card();
                found.Code = code;
                found.Description = description;
                _allCards.Add(found);
            }
            _personCards.Add(found);
            RefreshCards();
            listBoxCards.SelectedItem = found;
            return true;
        }

        private void microreader_OnCard(object sender, CardCode data)
        {
            // The reader event can arrive on another thread; BeginInvoke re-runs the handler on
            // the UI thread without blocking the reader.
            if (InvokeRequired)
            {
                BeginInvoke(new MicroreaderClient.OnCardEventHandler(microreader_OnCard), sender, data);
                return;
            }
            // The Cards tab is brought forward so the user sees the card that was read.
            tabControl1.SelectedTab = tabPage2;
            // Only the UID is taken into a new CardCode, which is what the new card stores.
            CardCode code = new CardCode();
            code.UID = data.UID;
            AddCard(code, textBoxCardDescription.Text);
        }

        private void buttonAddCard_Click(object sender, EventArgs e)
        {
            CardCode code;
            // Text that does not parse, and empty text, are both refused with a warning.
            if (!CardCode.TryParse(textBoxCardCode.Text, out code) || textBoxCardCode.Text.Length == 0)
            {
                MessageBox.Show(string.Format(rsValueIsNotValidCardId, textBoxCardCode.Text), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxCardCode.Select();
                return;
            }
            // The fields are cleared only when the card was added, so a refused code stays in
            // place to be corrected.
            if (AddCard(code, textBoxCardDescription.Text))
            {
                textBoxCardCode.Text = string.Empty;
                textBoxCardDescription.Text = string.Empty;
            }
        }

        private void buttonAddFreeCard_Click(object sender, EventArgs e)
        {
            Card card = comboBoxFreeCards.SelectedItem as Card;
            if (card != null)
            {
                _personCards.Add(card);
                RefreshCards();
            }
        }

        private void buttonRemoveCard_Click(object sender, EventArgs e)
        {
            Card card = listBoxCards.SelectedItem as Card;
            if (card != null)
            {
                _personCards.Remove(card);
                RefreshCards();
            }
        }

        private void listViewAccess_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxAccess.Enabled = listViewAccess.SelectedItems.Count > 0;
            // The combo shows the first selected row's choice, while a committed change is applied
            // to every selected row.
            if (listViewAccess.SelectedItems.Count > 0)
                comboBoxAccess.SelectedItem = ((object[])listViewAccess.SelectedItems[0].Tag)[2];
        }

        private void comboBoxAccess_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for a user's choice, not when the code above
            // sets SelectedItem, so rows change only on a user action.
            foreach (ListViewItem item in listViewAccess.SelectedItems)
            {
                ((object[])item.Tag)[2] = comboBoxAccess.SelectedItem;
                UpdateAccessItem(item);
            }
        }

        private static string PhotoName(Photo photo)
        {
            // A photo with an empty original file name is shown by its Id, for example "17".
            return photo.OriginalFileName.Length > 0 ? Path.GetFileName(photo.OriginalFileName) : photo.Id.ToString();
        }

        private void listBoxPhotos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The previous image is disposed before it is replaced.
            if (pictureBoxPhoto.Image != null)
                pictureBoxPhoto.Image.Dispose();
            pictureBoxPhoto.Image = null;
            if (listBoxPhotos.SelectedIndex >= 0 && _photos[listBoxPhotos.SelectedIndex].BitmapData != null)
            {
                try
                {
                    pictureBoxPhoto.Image = new Bitmap(new MemoryStream(_photos[listBoxPhotos.SelectedIndex].BitmapData));
                }
                catch (ArgumentException)
                {
                }
            }
        }

        private void buttonAddPhoto_Click(object sender, EventArgs e)
        {
            // The filter gives image files first and all files second.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = rsImageFilesFilter + "|*.jpg;*.jpeg;*.png;*.bmp;*.gif|" + DiaText.AllFiles + "|*.*";
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;
            try
            {
                AddPhoto(dlg.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AddPhoto(string fileName)
        {
            // The file is read once, so the photo keeps these bytes whatever later happens to the
            // file.
            byte[] data = File.ReadAllBytes(fileName);
            // Decoding the bytes and disposing the image at once makes a non-image file throw
            // here, before anything is added.
            using (Image.FromStream(new MemoryStream(data)))
            {
            }
            Photo photo = new Photo();
            photo.OriginalFileName = fileName;
            photo.BitmapData = data;
            _photos.Add(photo);
            listBoxPhotos.Items.Add(PhotoName(photo));
            // Selecting the new entry shows its preview through
            // listBoxPhotos_SelectedIndexChanged.
            listBoxPhotos.SelectedIndex = listBoxPhotos.Items.Count - 1;
        }

        private void buttonDeletePhoto_Click(object sender, EventArgs e)
        {
            int index = listBoxPhotos.SelectedIndex;
            if (index < 0)
                return;
            // A photo that was never stored (Id 0) is simply dropped; a stored one is passed on to
            // the caller for deletion.
            if (_photos[index].Id > 0)
                _deletedPhotos.Add(_photos[index]);
            // Both lists lose the same index, keeping them in step.
            _photos.RemoveAt(index);
            listBoxPhotos.Items.RemoveAt(index);
        }

        private void checkBoxExpiration_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePickerExpiration.Enabled = checkBoxExpiration.Checked;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // The family name is the only required field; a name of spaces counts as empty.
            if (textBoxFamily.Text.Trim().Length == 0)
            {
                MessageBox.Show(rsFamilyNameRequired, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabPage1;
                textBoxFamily.Select();
                return;
            }
            // OK has no DialogResult of its own, so setting it here is what closes the dialog, and
            // only after the check above.
            DialogResult = DialogResult.OK;
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T on the OK button opens the translation of this form.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }

        /// <summary>
        /// Places a label and its text box on a grid of 250-pixel columns and 52-pixel rows; row 2,
        /// column 1 puts the label at (262, 118) and the box at (262, 136).
        /// </summary>
        private TextBox AddField(TabPage page, string name, string caption, int row, int column)
        {
            Label label = new Label();
            label.Name = "label" + name;
            label.Text = caption;
            label.AutoSize = true;
            label.Location = new Point(12 + column * 250, 14 + row * 52);
            TextBox textBox = new TextBox();
            textBox.Name = "textBox" + name;
            textBox.Location = new Point(12 + column * 250, 32 + row * 52);
            textBox.Size = new Size(230, 25);
            page.Controls.Add(label);
            page.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// Builds all controls in code, and the PIN label at (262, 274) follows the same grid as
        /// AddField's row 5, column 1. Cancel carries DialogResult.Cancel and closes without any
        /// check, while OK goes through okBtn_Click, and the button texts set here are replaced by
        /// LoadStrings.
        /// </summary>
        private void InitializeComponent()
        {
            okBtn = new Button();
            cancelBtn = new Button();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            tabPage3 = new TabPage();
            tabPage4 = new TabPage();
            SuspendLayout();
            tabControl1.Location = new Point(8, 8);
            tabControl1.Size = new Size(520, 400);
            tabControl1.Name = "tabControl1";
            tabPage1.Name = "tabPage1";
            tabPage1.Text = "Person";
            tabPage2.Name = "tabPage2";
            tabPage2.Text = "Cards";
            tabPage3.Name = "tabPage3";
            tabPage3.Text = "Access";
            tabPage4.Name = "tabPage4";
            tabPage4.Text = "Photos";
            tabControl1.TabPages.AddRange(new TabPage[] { tabPage1, tabPage2, tabPage3, tabPage4 });

            // Person
            textBoxTitle1 = AddField(tabPage1, "Title1", "Title before:", 0, 0);
            textBoxTitle2 = AddField(tabPage1, "Title2", "Title after:", 0, 1);
            textBoxName1 = AddField(tabPage1, "Name1", "First name:", 1, 0);
            textBoxName2 = AddField(tabPage1, "Name2", "Second name:", 1, 1);
            textBoxFamily = AddField(tabPage1, "Family", "Family name:", 2, 0);
            textBoxBuilding = AddField(tabPage1, "Building", "Building:", 2, 1);
            textBoxEntrance = AddField(tabPage1, "Entrance", "Entrance:", 3, 0);
            textBoxFlat = AddField(tabPage1, "Flat", "Flat:", 3, 1);
            textBoxPhone = AddField(tabPage1, "Phone", "Phone:", 4, 0);
            textBoxEmail = AddField(tabPage1, "Email", "E-mail:", 4, 1);
            textBoxNote = AddField(tabPage1, "Note", "Note:", 5, 0);
            Label labelPin = new Label();
            labelPin.Name = "labelPin";
            labelPin.Text = "PIN:";
            labelPin.AutoSize = true;
            labelPin.Location = new Point(262, 274);
            numericUpDownPin = new NumericUpDown();
            numericUpDownPin.Name = "numericUpDownPin";
            numericUpDownPin.Maximum = 65535;
            numericUpDownPin.Location = new Point(262, 292);
            numericUpDownPin.Size = new Size(100, 25);
            checkBoxExpiration = new CheckBox();
            checkBoxExpiration.Name = "checkBoxExpiration";
            checkBoxExpiration.Text = "Expires:";
            checkBoxExpiration.AutoSize = true;
            checkBoxExpiration.Location = new Point(12, 325);
            checkBoxExpiration.CheckedChanged += checkBoxExpiration_CheckedChanged;
            dateTimePickerExpiration = new DateTimePicker();
            dateTimePickerExpiration.Name = "dateTimePickerExpiration";
            dateTimePickerExpiration.Format = DateTimePickerFormat.Short;
            dateTimePickerExpiration.Location = new Point(100, 322);
            dateTimePickerExpiration.Size = new Size(130, 25);
            checkBoxAccessBlocked = new CheckBox();
            checkBoxAccessBlocked.Name = "checkBoxAccessBlocked";
            checkBoxAccessBlocked.Text = "Access blocked";
            checkBoxAccessBlocked.AutoSize = true;
            checkBoxAccessBlocked.Location = new Point(262, 325);
            tabPage1.Controls.AddRange(new Control[] { labelPin, numericUpDownPin, checkBoxExpiration, dateTimePickerExpiration, checkBoxAccessBlocked });

            // Cards
            listBoxCards = new ListBox();
            listBoxCards.Name = "listBoxCards";
            listBoxCards.Location = new Point(12, 12);
            listBoxCards.Size = new Size(300, 200);
            buttonRemoveCard = new Button();
            buttonRemoveCard.Name = "buttonRemoveCard";
            buttonRemoveCard.Text = "Remove";
            buttonRemoveCard.Location = new Point(320, 12);
            buttonRemoveCard.Size = new Size(100, 28);
            buttonRemoveCard.Click += buttonRemoveCard_Click;
            labelReader = new Label();
            labelReader.Name = "labelReader";
            labelReader.Text = "A card read on the desk reader is added.";
            labelReader.Location = new Point(320, 50);
            labelReader.Size = new Size(180, 60);
            Label labelCode = new Label();
            labelCode.Name = "labelCode";
            labelCode.Text = "Card ID (hex):";
            labelCode.AutoSize = true;
            labelCode.Location = new Point(12, 222);
            textBoxCardCode = new TextBox();
            textBoxCardCode.Name = "textBoxCardCode";
            textBoxCardCode.Location = new Point(12, 240);
            textBoxCardCode.Size = new Size(150, 25);
            Label labelDescription = new Label();
            labelDescription.Name = "labelDescription";
            labelDescription.Text = "Description:";
            labelDescription.AutoSize = true;
            labelDescription.Location = new Point(170, 222);
            textBoxCardDescription = new TextBox();
            textBoxCardDescription.Name = "textBoxCardDescription";
            textBoxCardDescription.Location = new Point(170, 240);
            textBoxCardDescription.Size = new Size(142, 25);
            buttonAddCard = new Button();
            buttonAddCard.Name = "buttonAddCard";
            buttonAddCard.Text = "Add";
            buttonAddCard.Location = new Point(320, 238);
            buttonAddCard.Size = new Size(100, 28);
            buttonAddCard.Click += buttonAddCard_Click;
            comboBoxFreeCards = new ComboBox();
            comboBoxFreeCards.Name = "comboBoxFreeCards";
            comboBoxFreeCards.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFreeCards.Location = new Point(12, 282);
            comboBoxFreeCards.Size = new Size(300, 25);
            buttonAddFreeCard = new Button();
            buttonAddFreeCard.Name = "buttonAddFreeCard";
            buttonAddFreeCard.Text = "Add free card";
            buttonAddFreeCard.Location = new Point(320, 280);
            buttonAddFreeCard.Size = new Size(100, 28);
            buttonAddFreeCard.Click += buttonAddFreeCard_Click;
            tabPage2.Controls.AddRange(new Control[] { listBoxCards, buttonRemoveCard, labelReader, labelCode, textBoxCardCode, labelDescription, textBoxCardDescription, buttonAddCard, comboBoxFreeCards, buttonAddFreeCard });

            // Access
            listViewAccess = new ListView();
            listViewAccess.Name = "listViewAccess";
            listViewAccess.View = View.Details;
            listViewAccess.FullRowSelect = true;
            listViewAccess.HideSelection = false;
            listViewAccess.Location = new Point(12, 12);
            listViewAccess.Size = new Size(490, 260);
            listViewAccess.Columns.Add("Module", 160);
            listViewAccess.Columns.Add("Area", 140);
            listViewAccess.Columns.Add("Access", 170);
            listViewAccess.SelectedIndexChanged += listViewAccess_SelectedIndexChanged;
            comboBoxAccess = new ComboBox();
            comboBoxAccess.Name = "comboBoxAccess";
            comboBoxAccess.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxAccess.Location = new Point(12, 282);
            comboBoxAccess.Size = new Size(300, 25);
            comboBoxAccess.Enabled = false;
            comboBoxAccess.SelectionChangeCommitted += comboBoxAccess_SelectionChangeCommitted;
            tabPage3.Controls.AddRange(new Control[] { listViewAccess, comboBoxAccess });

            // Photos
            listBoxPhotos = new ListBox();
            listBoxPhotos.Name = "listBoxPhotos";
            listBoxPhotos.Location = new Point(12, 12);
            listBoxPhotos.Size = new Size(180, 250);
            listBoxPhotos.SelectedIndexChanged += listBoxPhotos_SelectedIndexChanged;
            pictureBoxPhoto = new PictureBox();
            pictureBoxPhoto.Name = "pictureBoxPhoto";
            pictureBoxPhoto.Location = new Point(202, 12);
            pictureBoxPhoto.Size = new Size(300, 300);
            pictureBoxPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxPhoto.BorderStyle = BorderStyle.FixedSingle;
            buttonAddPhoto = new Button();
            buttonAddPhoto.Name = "buttonAddPhoto";
            buttonAddPhoto.Text = "Add...";
            buttonAddPhoto.Location = new Point(12, 272);
            buttonAddPhoto.Size = new Size(88, 28);
            buttonAddPhoto.Click += buttonAddPhoto_Click;
            buttonDeletePhoto = new Button();
            buttonDeletePhoto.Name = "buttonDeletePhoto";
            buttonDeletePhoto.Text = "Delete";
            buttonDeletePhoto.Location = new Point(104, 272);
            buttonDeletePhoto.Size = new Size(88, 28);
            buttonDeletePhoto.Click += buttonDeletePhoto_Click;
            tabPage4.Controls.AddRange(new Control[] { listBoxPhotos, pictureBoxPhoto, buttonAddPhoto, buttonDeletePhoto });

            okBtn.Location = new Point(338, 418);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 30);
            okBtn.Click += okBtn_Click;
            okBtn.KeyDown += okBtn_KeyDown;
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(435, 418);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 30);
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
            BackColor = Color.FromArgb(215, 228, 242);
            ClientSize = new Size(536, 458);
            Controls.Add(tabControl1);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "EditPersonDlg";
            Text = "Person";
            ResumeLayout(false);
        }
    }
}
