namespace RALLARIO.Winform;

public class FlagCheckedListBoxItem
{
    public int value;
    public string caption;

    public FlagCheckedListBoxItem(int v, string c)
    {
        value = v;
        caption = c;
    }

    public override string ToString()
    {
        return caption;
    }

    // Test if this enum item is a member of the given composite flag.
    public bool IsMemberFlag(FlagCheckedListBoxItem composite)
    {
        return IsFlag && ((value & composite.value) == value);
    }

    // Test if this enum item is a single flag (a power of 2).
    public bool IsFlag
    {
        get
        {
            // Zero also passes this test, so an item with value 0 counts as a single flag and as a
            // member of every composite.
            return ((value & (value - 1)) == 0);
        }
    }
}
