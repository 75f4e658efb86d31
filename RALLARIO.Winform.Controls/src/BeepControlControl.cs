/*
 * A small 24×24 indicator that shows an IO status as its background colour and asks its owner to
 * play a sound when that status changes. Colours come from an IOColorSetting and sounds from an
 * IOSoundSetting, and both can be replaced through properties. The owner sets Status and listens
 * on OnSoundRequest.
 */
using System.ComponentModel;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Controls
{
    public class BeepControlControl : UserControl,ISoundControl
    {
        private IContainer components;

        private IOColorSetting _colorSetting = new IOColorSetting();
        [Browsable(true)]
        public IOColorSetting ColorSetting
        {
            get { return _colorSetting; }
            set { if (_colorSetting != value) { _colorSetting = value; } }
        }
        private IOSoundSetting _soundSetting = new IOSoundSetting();
        [Browsable(false)]
        public IOSoundSetting SoundSetting
        {
            get { return _soundSetting; }
            set { _soundSetting = value; }
        }
        public event SoundRequestEventHandler OnSoundRequest;
        private IOStatuses _status;
        /// <summary>
        /// Each set repaints the background even when the value is unchanged, so reassigning the
        /// same status applies a newly swapped ColorSetting. The sound request fires only on a real
        /// change and only when a handler is attached, so a first assignment equal to the field's
        /// default value raises nothing.
        /// </summary>
        public IOStatuses Status
        {
            get { return _status; }
            set
            {
                bool isChanged = _status != value;
                _status = value;

                switch (_status)
                {
                    case IOStatuses.Off:
                        this.BackColor = ColorSetting.OffBackgroundColor;
                        break;
                    case IOStatuses.On:
                        this.BackColor = ColorSetting.OnBackgroundColor;
                        break;
                    // Any status other than Off or On, including Offline, gets the offline colour.
                    default:
                        this.BackColor = ColorSetting.OfflineBackgroundColor;
                        break;
                }
                if (isChanged && OnSoundRequest != null)
                {
                    OnSoundRequest(this, SoundSetting.GetCurrentSoud(value));
                }
            }
        }

        public BeepControlControl()
        {
            InitializeComponent();
            // The control shows the offline colour whatever the initial _status value is, until
            // Status is first set.
            this.BackColor = ColorSetting.OfflineBackgroundColor;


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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BeepControlControl));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Center;
            this.Name = "BeepControlControl";
            this.Size = new System.Drawing.Size(24, 24);
            this.ResumeLayout(false);
        }
    }
}
