 /*
  * Holds shared colors as public static fields, some taken from named system colors and the rest
  * parsed from HTML hex strings by ColorTranslator.FromHtml when the class is first used. The
  * fields are not readonly, so assigning one changes the color seen by every later reader in the
  * process.
  */
 using System.Drawing;
 using System.Drawing.Drawing2D;

namespace RALLARIO.Winform.Utils
{
    public class Colors
    {
        #region Permissions

        /// <summary>
        /// Each permission state has a base color and a matching Disabled variant; code choosing a
        /// color by state needs to pick the right member of the pair.
        /// </summary>
        public static Color coPermissionAllowed = Color.LightGreen;
        public static Color coPermissionAllowedDisabled = ColorTranslator.FromHtml("#D8EAD8");

        public static Color coPermissionDenied = Color.Tomato;
        public static Color coPermissionDeniedDisabled = ColorTranslator.FromHtml("#EECFC9");

        public static Color coPermissionSchedule = Color.Gold;
        public static Color coPermissionScheduleDisabled = ColorTranslator.FromHtml("#FFEE99");

        public static Color coEmptyID = Color.PeachPuff;
        public static Color coEmptyIDDisabled = ColorTranslator.FromHtml("#F4E2D2");

        #endregion Permissions

        /// <summary>
        /// All of these are parsed from hex strings, so a string FromHtml cannot read would fail
        /// the type initializer on the first access to any member of Colors.
        /// </summary>
        public static Color MiddleBlue = ColorTranslator.FromHtml("#D7E4F2");
        public static Color LightBlue = ColorTranslator.FromHtml("#F4F7FC");
        public static Color LightOrange = ColorTranslator.FromHtml("#FFE8A6");
        public static Color MiddleOrange = ColorTranslator.FromHtml("#F2C037");
        public static Color LinkActive = ColorTranslator.FromHtml("#5177A9");
        public static Color Link = ColorTranslator.FromHtml("#354F70");
        public static Color DarkSlateGray = ColorTranslator.FromHtml("#444D56");
        public static Color LightGreen = ColorTranslator.FromHtml("#C7EDC7");
        public static Color BrasaDexRed = ColorTranslator.FromHtml("#D83830");
        public static Color Information = ColorTranslator.FromHtml("#CAE4FF");
        public static Color Warning = ColorTranslator.FromHtml("#FFFFD2");
        public static Color Alert = ColorTranslator.FromHtml("#FFDADA");
        public static Color HiTOrange = ColorTranslator.FromHtml("#FF6E00");

    }
}
