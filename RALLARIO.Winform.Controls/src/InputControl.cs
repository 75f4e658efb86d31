/*
 * Shows one input's state as a small square whose background colour follows Status: the On and Off
 * colours from ColorSetting, and the offline colour for any other value. When Status changes to a
 * different value, the control raises OnSoundRequest with the sound that SoundSetting picks for
 * the new state. Colours are read from ColorSetting only in the constructor and when Status is
 * assigned, so a replaced ColorSetting shows at the next assignment.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace RALLARIO.Winform.Controls
{
    public class InputControl : UserControl, ISoundControl
    {
        /// <summary>
        ///     颜色设置
        /// </summary>
        private IOColorSetting _colorSetting = new IOColorSetting();

        /// <summary>
        ///     声音设置
        /// </summary>
        private IOSoundSetting _soundSetting = new IOSoundSetting();

        /// <summary>
        /// Until Status is first assigned, the constructor's offline colour stays, whatever this
        /// field's default value is.
        /// </summary>
        private IOStatuses _status;

        private System.ComponentModel.IContainer components;

        /// <summary>
        ///     初始化新控件
        /// </summary>
        public InputControl()
        {
            InitializeComponent();
            BackColor = ColorSetting.OfflineBackgroundColor;
        }

        /// <summary>
        ///     颜色设置
        /// </summary>
        [Browsable(false)]
        public IOColorSetting ColorSetting
        {
            get { return _colorSetting; }
            set
            {
                if (_colorSetting != value)
                {
                    _colorSetting = value;
                }
            }
        }

        /// <summary>
        ///     声音设置
        /// </summary>
        [Browsable(false)]
        public IOSoundSetting SoundSetting
        {
            get { return _soundSetting; }
            set { _soundSetting = value; }
        }

        #region ISoundControl 成员

        /// <summary>
        ///     声音请求事件
        /// </summary>
        public event SoundRequestEventHandler OnSoundRequest;

        #endregion

        /// <summary>
        ///     当前状态
        /// </summary>
        public IOStatuses Status
        {
            get { return _status; }
            set
            {
                // This is captured before the field is overwritten, so the sound fires only on a
                // real change, while the colour below is reapplied on every assignment, even an
                // equal one.
                bool hasChange = _status != value;
                _status = value;
                switch (_status)
                {
                    case IOStatuses.Off:
                        BackColor = ColorSetting.OffBackgroundColor;
                        break;
                    case IOStatuses.On:
                        BackColor = ColorSetting.OnBackgroundColor;
                        break;
                    default:
                        BackColor = ColorSetting.OfflineBackgroundColor;
                        break;
                }

                // Listeners receive this control and whatever GetCurrentSoud returns for the new
                // value; with no subscribers, no sound is requested.
                if (hasChange && OnSoundRequest != null)
                {
                    OnSoundRequest(this, SoundSetting.GetCurrentSoud(value));
                }
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a 24 by 24 size with a centred image from the resources, so the state shows only as
        /// the BackColor around that image.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (InputControl));
            SuspendLayout();
            // 
            // InputControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = ((System.Drawing.Image) (resources.GetObject("$this.BackgroundImage")));
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            DoubleBuffered = true;
            Name = "InputControl";
            Size = new System.Drawing.Size(24, 24);
            ResumeLayout(false);
        }

        #endregion
    }
}
