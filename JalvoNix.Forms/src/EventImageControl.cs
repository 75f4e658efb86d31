/*
 * Displays the camera pictures of one event one at a time, with previous and next buttons and a
 * button that writes the shown picture's stored bytes to a chosen file. ShowImages loads the
 * picture list from the database and resets the position. Every change of position goes through
 * ShowImage, which updates the picture, the caption and which buttons are enabled. The folder of
 * the last successful save is kept in a static field shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Shows the camera pictures saved with an event, one at a time, and saves the shown one to a
    /// file.
    /// </summary>
    public class EventImageControl : UserControl, ITranslatable
    {
        [Translatable]
        private static string rsNoImage = "No image";

        [Translatable]
        private static string rsJpegFilesFilter = "JPEG files (*.jpg)";

        /// <summary>
        /// Folder the last picture was saved to; the main window keeps it in its settings.
        /// </summary>
        public static string LastImageDir = string.Empty;

        /// <summary>
        /// Starts empty, so the constructor's ShowImage call shows the no-image state. _index stays
        /// inside the list because ShowImage disables any button that would move it out.
        /// </summary>
        private List<CameraEventArgs> _images = new List<CameraEventArgs>();
        private int _index = 0;

        private IContainer components;
        private PictureBox pictureBox1;
        private Label label1;
        private Button button1;
        private Button button2;
        private Button button3;

        public EventImageControl()
        {
            InitializeComponent();
            LoadStrings();
            ShowImage();
        }

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            // label1 and the two arrow buttons get their text at run time or show symbols, so they
            // are not offered for translation.
            names.Remove(label1.Name);
            names.Remove(button1.Name);
            names.Remove(button2.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
        }

        /// <summary>
        /// Shows the pictures of the event (none for null or an event without pictures).
        /// </summary>
        public void ShowImages(IDatabaseServices database, Event ev)
        {
            // The database is queried only when the event has picture ids; otherwise the list is
            // empty. _index is reset before ShowImage so that it is valid for the new list.
            _images = ev != null && ev.ImagesId.Count > 0 ? database.GetImages(ev) : new List<CameraEventArgs>();
            _index = 0;
            ShowImage();
        }

        private void ShowImage()
        {
            if (_images.Count == 0)
            {
                pictureBox1.Image = null;
                label1.Text = rsNoImage;
            }
            else
            {
                CameraEventArgs image = _images[_index];
                pictureBox1.Image = image.Bitmap;
                // For the second of three pictures the caption starts with "2/3", followed by the
                // camera name and the day and time.
                label1.Text = string.Format("{0}/{1} {2} {3}", _index + 1, _images.Count, image.CameraName, image.DateTime.ToString("dd.MM.yyyy HH:mm:ss"));
            }
            // With three pictures, index 0 enables only next and index 2 only previous. With no
            // pictures all three buttons are disabled, which keeps button3_Click from indexing an
            // empty list.
            button1.Enabled = _index > 0;
            button2.Enabled = _index < _images.Count - 1;
            button3.Enabled = _images.Count > 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            _index--;
            ShowImage();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            _index++;
            ShowImage();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            CameraEventArgs image = _images[_index];
            SaveFileDialog dlg = new SaveFileDialog();
            // The filter pairs a description with a pattern: JPEG files first, then all files.
            dlg.Filter = rsJpegFilesFilter + "|*.jpg|" + DiaText.AllFiles + "|*.*";
            dlg.DefaultExt = ".jpg";
            // The suggested file name writes the time with hyphens, because colons are not allowed
            // in Windows file names.
            dlg.FileName = string.Format("{0} {1}.jpg", image.CameraName, image.DateTime.ToString("yyyy-MM-dd HH-mm-ss"));
            // When the folder is empty or no longer exists, the save dialog uses its own default
            // start folder.
            if (Directory.Exists(LastImageDir))
                dlg.InitialDirectory = LastImageDir;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // The stored BitmapData is written as it is, without re-encoding. LastImageDir
                    // changes only after the write succeeds.
                    File.WriteAllBytes(dlg.FileName, image.BitmapData);
                    LastImageDir = Path.GetDirectoryName(dlg.FileName);
                }
                catch (Exception ex)
                {
                    // Write errors are shown to the user instead of being passed to the caller.
                    MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            pictureBox1 = new PictureBox();
            label1 = new Label();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            //
            // pictureBox1
            //
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.Location = new Point(3, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(314, 234);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            //
            // label1
            //
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label1.AutoEllipsis = true;
            label1.Location = new Point(3, 242);
            label1.Name = "label1";
            label1.Size = new Size(314, 20);
            label1.TabIndex = 1;
            label1.TextAlign = ContentAlignment.MiddleLeft;
            //
            // button1
            //
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button1.Location = new Point(139, 266);
            button1.Name = "button1";
            button1.Size = new Size(30, 25);
            button1.TabIndex = 2;
            button1.Text = "<";
            button1.Click += new EventHandler(button1_Click);
            //
            // button2
            //
            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button2.Location = new Point(172, 266);
            button2.Name = "button2";
            button2.Size = new Size(30, 25);
            button2.TabIndex = 3;
            button2.Text = ">";
            button2.Click += new EventHandler(button2_Click);
            //
            // button3
            //
            button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button3.Location = new Point(207, 266);
            button3.Name = "button3";
            button3.Size = new Size(110, 25);
            button3.TabIndex = 4;
            button3.Text = "Save image...";
            button3.Click += new EventHandler(button3_Click);
            //
            // EventImageControl
            //
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Controls.Add(button1);
            Controls.Add(button2);
            Controls.Add(button3);
            Name = "EventImageControl";
            Size = new Size(320, 294);
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
