using System.Drawing;
using System.Windows.Forms;

namespace HiT.WinForms
{
    public static class Utils
    {
        /// <summary>
        /// Size of the text drawn in the font, as the combo boxes measure their drop-down width.
        /// </summary>
        public static SizeF MeasureString(string text, Font font)
        {
            return TextRenderer.MeasureText(text ?? string.Empty, font);
        }
    }
}
