namespace RenvaRex.Controls.Properties
{
    /// <summary>
    /// Typed access to the page images (blank placeholders in Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("RenvaRex.Controls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Icon aps_hit
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("aps_hit", Culture); }
        }

        internal static global::System.Drawing.Bitmap asterisk_16_12
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("asterisk_16_12", Culture); }
        }

        internal static global::System.Drawing.Bitmap anchor_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("anchor_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap setting_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("setting_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap circle_gray_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("circle_gray_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap warning_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("warning_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap phone_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("phone_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap magnifier_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("magnifier_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap information_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("information_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap edit_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("edit_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap car_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("car_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap arrpw_left_24_grey
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrpw_left_24_grey", Culture); }
        }

        internal static global::System.Drawing.Bitmap arrow_right_24_grey
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_right_24_grey", Culture); }
        }

        internal static global::System.Drawing.Bitmap arrow_last_24_grey
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_last_24_grey", Culture); }
        }

        internal static global::System.Drawing.Bitmap arrow_first_24_grey
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_first_24_grey", Culture); }
        }

        internal static global::System.Drawing.Bitmap warning_24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("warning_24", Culture); }
        }

        internal static global::System.Drawing.Bitmap user_new_36
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("user_new_36", Culture); }
        }

        internal static global::System.Drawing.Bitmap user_new_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("user_new_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap schedule_deleted_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("schedule_deleted_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap schedule_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("schedule_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap reader_16_disabled
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("reader_16_disabled", Culture); }
        }

        internal static global::System.Drawing.Bitmap reader_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("reader_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap question_mark_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("question_mark_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap ok_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ok_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap ko_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ko_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap information_24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("information_24", Culture); }
        }

        internal static global::System.Drawing.Bitmap hourglass_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("hourglass_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap hardware_new_36
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("hardware_new_36", Culture); }
        }

        internal static global::System.Drawing.Bitmap granted_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("granted_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap folder_open_161
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_open_161", Culture); }
        }

        internal static global::System.Drawing.Bitmap folder_open_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_open_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap events_deleted_20
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("events_deleted_20", Culture); }
        }

        internal static global::System.Drawing.Bitmap event_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("event_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap down_9x5_black
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("down_9x5_black", Culture); }
        }

        internal static global::System.Drawing.Bitmap delete_gray_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("delete_gray_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap delete_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("delete_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap clipboard_copy_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("clipboard_copy_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap circle_yellow_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("circle_yellow_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap circle_orange_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("circle_orange_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap circle_green_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("circle_green_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap arrpw_right_24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrpw_right_24", Culture); }
        }

        internal static global::System.Drawing.Bitmap arrpw_left_24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrpw_left_24", Culture); }
        }

        internal static global::System.Drawing.Bitmap arrow_last_24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_last_24", Culture); }
        }

        internal static global::System.Drawing.Bitmap arrow_first_24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_first_24", Culture); }
        }

        internal static global::System.Drawing.Bitmap Hardware_new_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Hardware_new_16", Culture); }
        }

        internal static global::System.Drawing.Bitmap GT_Up_24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("GT_Up_24", Culture); }
        }

        internal static global::System.Drawing.Bitmap GT_Down_24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("GT_Down_24", Culture); }
        }

        internal static global::System.Drawing.Bitmap DisplayPassword_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DisplayPassword_16", Culture); }
        }
    }
}
