/*
 * Edits an IP camera's settings in a column of label and editor rows. Open copies a Camera's
 * values into the editors, and Apply writes them back but refuses to write when the snapshot link
 * is not an absolute URI.
 */
#region

using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms.HardwareControls
{
    /// <summary>
    ///     Properties of an IP camera: name, description, snapshot and camera page links,
    ///     credentials, request timeout and continuous shooting
    /// </summary>
    public class CameraPropertiesControl : UserControl, ITranslatable
    {
        #region private fields

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox textBoxName;
        private TextBox textBoxDescription;
        private TextBox textBoxImageLink;
        private TextBox textBoxGeneralLink;
        private TextBox textBoxUserName;
        private TextBox textBoxPassword;
        private NumericUpDown numericUpDownTimeout;
        private CheckBox checkBoxContinuous;

        /// <summary>
        /// Shown by Apply when the snapshot link fails to parse.
        /// </summary>
        [Translatable] private static string rsInvalidImageLink = "Enter the address (http://...) the camera gives its snapshot at.";

        #endregion

        #region constructors and destructors

        public CameraPropertiesControl()
        {
            InitializeComponent();
        }

        #endregion

        #region interfaces

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
        }

        #endregion

        #region public members

        public void Open(Camera camera)
        {
            textBoxName.Text = camera.Name;
            textBoxDescription.Text = camera.Description;
            textBoxImageLink.Text = camera.ImageLink;
            textBoxGeneralLink.Text = camera.GeneralLink;
            textBoxUserName.Text = camera.UserName;
            textBoxPassword.Text = camera.Password;
            // NumericUpDown.Value throws when set outside Minimum..Maximum, so the stored timeout
            // is clamped first: 100 becomes 500 and 90000 becomes 60000.
            numericUpDownTimeout.Value = Math.Max(numericUpDownTimeout.Minimum, Math.Min(numericUpDownTimeout.Maximum, camera.RequestTimeout));
            checkBoxContinuous.Checked = camera.ContinuousShooting;
        }

        /// <summary>
        /// Writes the values back. The snapshot is fetched with a web request on the image link, so
        /// a link that is no absolute address is refused.
        /// </summary>
        public bool Apply(Camera camera)
        {
            Uri uri;
            // The check runs before any field is written, so on failure the camera keeps all its
            // old values and focus moves to the link box.
            if (!Uri.TryCreate(textBoxImageLink.Text.Trim(), UriKind.Absolute, out uri))
            {
                MessageBox.Show(rsInvalidImageLink, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxImageLink.Select();
                return false;
            }
            // Only the two links are trimmed; the name, description and credentials are kept as
            // typed, and the camera page link is not checked.
            camera.Name = textBoxName.Text;
            camera.Description = textBoxDescription.Text;
            camera.ImageLink = textBoxImageLink.Text.Trim();
            camera.GeneralLink = textBoxGeneralLink.Text.Trim();
            camera.UserName = textBoxUserName.Text;
            camera.Password = textBoxPassword.Text;
            // The control's range keeps this between 500 and 60000.
            camera.RequestTimeout = (int)numericUpDownTimeout.Value;
            camera.ContinuousShooting = checkBoxContinuous.Checked;
            return true;
        }

        #endregion

        #region private members

        /// <summary>
        /// Row i's label sits at y = 11 + 31i and its editor at y = 8 + 31i, so row 3 lands at 104
        /// and 101. Only the timeout editor (i = 6) is 80 wide.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            textBoxName = new TextBox();
            textBoxDescription = new TextBox();
            textBoxImageLink = new TextBox();
            textBoxGeneralLink = new TextBox();
            textBoxUserName = new TextBox();
            textBoxPassword = new TextBox();
            numericUpDownTimeout = new NumericUpDown();
            checkBoxContinuous = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)numericUpDownTimeout).BeginInit();
            SuspendLayout();
            Label[] labels = {label1, label2, label3, label4, label5, label6, label7};
            string[] texts = {"Name:", "Description:", "Snapshot link:", "Camera page link:", "User name:", "Password:", "Request timeout [ms]:"};
            Control[] editors = {textBoxName, textBoxDescription, textBoxImageLink, textBoxGeneralLink, textBoxUserName, textBoxPassword, numericUpDownTimeout};
            string[] names = {"textBoxName", "textBoxDescription", "textBoxImageLink", "textBoxGeneralLink", "textBoxUserName", "textBoxPassword", "numericUpDownTimeout"};
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(8, 11 + 31 * i);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                editors[i].Location = new Point(160, 8 + 31 * i);
                editors[i].Name = names[i];
                editors[i].Size = new Size(i == 6 ? 80 : 230, 23);
                editors[i].TabIndex = i;
                Controls.Add(labels[i]);
                Controls.Add(editors[i]);
            }
            textBoxPassword.UseSystemPasswordChar = true;
            numericUpDownTimeout.Minimum = 500;
            numericUpDownTimeout.Maximum = 60000;
            numericUpDownTimeout.Increment = 500;
            numericUpDownTimeout.Value = 5000;
            checkBoxContinuous.AutoSize = true;
            checkBoxContinuous.Location = new Point(160, 225);
            checkBoxContinuous.Name = "checkBoxContinuous";
            checkBoxContinuous.TabIndex = 7;
            checkBoxContinuous.Text = "Shoot continuously";
            Controls.Add(checkBoxContinuous);
            Name = "CameraPropertiesControl";
            Size = new Size(400, 252);
            ((System.ComponentModel.ISupportInitialize)numericUpDownTimeout).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
