/*
 * A 24×24 door-forced indicator. Off paints the inactive colour, On the alarm colour and any other
 * status the offline colour. A status change asks OnSoundRequest subscribers to play the sound
 * that AlarmSoundSetting maps to the new status. The colour and sound settings are replaceable
 * objects, and the owner drives the control only through Status and the event.
 */
using System.ComponentModel;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Controls
{
    public class DoorForcedControl : UserControl
    {
        private IContainer components;

        private AlarmColorSetting _colorSetting = new AlarmColorSetting();
        [Browsable(false)]
        public AlarmColorSetting ColorSetting
        {
            get { return _colorSetting; }
            set { if (_colorSetting != value) { _colorSetting = value; } }
        }
        private AlarmSoundSetting _soundSetting = new AlarmSoundSetting();
        [Browsable(false)]
        public AlarmSoundSetting SoundSetting
        {
            get { return _soundSetting; }
            set { _soundSetting = value; }
        }
        public event SoundRequestEventHandler OnSoundRequest;
        private IOStatuses _status;
        public IOStatuses Status
        {
            get { return _status; }
            set
            {
                // isChanged is taken before the field is overwritten; if it were computed
                // afterwards it would always be false and no sound would ever be requested.
                bool isChanged = _status != value;
                _status = value;

                switch (_status)
                {
                    case IOStatuses.Off:
                        this.BackColor = ColorSetting.InactiveBackgroundColor;
                        break;
                    case IOStatuses.On:
                        this.BackColor = ColorSetting.AlarmBackgroundColor;
                        break;
                    // Offline and any unlisted status share the offline colour.
                    default:
                        this.BackColor = ColorSetting.OfflineBackgroundColor;
                        break;
                }
                if (isChanged&&OnSoundRequest != null)
                {
                    OnSoundRequest(this,SoundSetting.GetCurrentSoud(value));
                }
            }
        }
        public DoorForcedControl()
        {
            InitializeComponent();
            // InitializeComponent sets only the image and layout, so without this line the control
            // would keep its default BackColor until Status is first set.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DoorForcedControl));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Center;
            this.DoubleBuffered = true;
            this.Name = "DoorForcedControl";
            this.Size = new System.Drawing.Size(24, 24);
            this.ResumeLayout(false);
        }
    }
}
