/*
 * Contract for list items that supply a display string and a settable image.
 */
using System.Drawing;

namespace RALLARIO.Winform.Utils
{
    public interface IComboBoxItem
    {
        string ComboBoxString { get; }
        Image ComboBoxImage { get; set; }
    }
}
