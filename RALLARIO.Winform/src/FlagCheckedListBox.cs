using System;
using System.Windows.Forms;

namespace RALLARIO.Winform;

/// <summary>
/// A CheckedListBox that shows the members of a flag enum as check boxes; EnumValue is the
/// combination of the checked members.
/// </summary>
public class FlagCheckedListBox : CheckedListBox
{
    private Type _enumType;

    public FlagCheckedListBox()
    {
        CheckOnClick = true;
    }

    public Enum EnumValue
    {
        get
        {
            int value = 0;
            foreach (FlagCheckedListBoxItem item in CheckedItems)
                value |= item.value;
            return (Enum)Enum.ToObject(_enumType, value);
        }
        set
        {
            _enumType = value.GetType();
            int current = Convert.ToInt32(value);
            Items.Clear();
            foreach (object member in Enum.GetValues(_enumType))
            {
                FlagCheckedListBoxItem item = new FlagCheckedListBoxItem(Convert.ToInt32(member), member.ToString());
                Items.Add(item, item.value != 0 && (item.value & current) == item.value);
            }
        }
    }
}
