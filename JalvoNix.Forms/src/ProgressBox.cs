/*
 * Shows a small borderless-control window with a label and a progress bar for loops that run on
 * the UI thread. The static Show creates it, sets the caption, text and range, shows it modelessly
 * and returns it. The caller then sets Value as work advances, and closes the box when done. Every
 * step pumps the message queue so the window repaints while the loop keeps the thread busy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Modeless progress window for long loops run on the calling thread (downloads, reports).
    /// </summary>
    public class ProgressBox : Form
    {
        private ProgressBar progressBar1;
        private Label label1;

        public ProgressBox()
        {
            progressBar1 = new ProgressBar();
            label1 = new Label();
            SuspendLayout();
            label1.Location = new Point(12, 12);
            label1.Size = new Size(360, 20);
            label1.Name = "label1";
            progressBar1.Location = new Point(12, 38);
            progressBar1.Size = new Size(360, 22);
            progressBar1.Name = "progressBar1";
            ClientSize = new Size(384, 74);
            Controls.Add(label1);
            Controls.Add(progressBar1);
            BackColor = Color.FromArgb(215, 228, 242);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "ProgressBox";
            ResumeLayout(false);
        }

        public int Value
        {
            get { return progressBar1.Value; }
            set
            {
                // The value is clamped into the bar's range, so callers may overshoot. With range
                // 0..100, setting 150 stores 100 and setting -5 stores 0.
                progressBar1.Value = Math.Max(progressBar1.Minimum, Math.Min(progressBar1.Maximum, value));
                // Without this the window would not repaint until the caller's loop ends.
                Application.DoEvents();
            }
        }

        public static ProgressBox Show(int minimum, int maximum, string caption)
        {
            return Show(minimum, maximum, caption, String.Empty);
        }

        public static ProgressBox Show(int minimum, int maximum, string caption, string text)
        {
            ProgressBox box = new ProgressBox();
            box.Text = caption;
            box.label1.Text = text;
            box.progressBar1.Minimum = minimum;
            // A reversed range collapses to a single point. For example, Show(10, 5, …) gives
            // Minimum 10 and Maximum 10.
            box.progressBar1.Maximum = Math.Max(minimum, maximum);
            box.Show();
            // The form is painted before Show returns, so it is visible before the first long step
            // starts.
            Application.DoEvents();
            return box;
        }
    }
}
