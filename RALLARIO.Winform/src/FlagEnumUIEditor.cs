 /*
  * Supplies a drop-down property-grid editor for enum values. It creates one FlagCheckedListBox
  * when the editor is constructed and reuses that list for every edit.
  */
 using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RALLARIO.Winform;

public class FlagEnumUIEditor : System.Drawing.Design.UITypeEditor
{
    FlagCheckedListBox flagEnumCB;

    public FlagEnumUIEditor()
    {
        flagEnumCB = new FlagCheckedListBox();
        flagEnumCB.BorderStyle = BorderStyle.None;
    }

    /// <summary>
    /// Returns null when the context, its instance or the provider is missing, or when no
    /// IWindowsFormsEditorService is offered. Otherwise it converts the incoming value to the
    /// property's own enum type and loads it into the list. DropDownControl blocks until the
    /// drop-down closes, so the EnumValue read back afterwards is the user's choice.
    /// </summary>
    public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
        if (context != null && context.Instance != null && provider != null)
        {
            IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (svc != null)
            {
                Enum val = (Enum)Convert.ChangeType(value, context.PropertyDescriptor.PropertyType);
                flagEnumCB.EnumValue = val;
                svc.DropDownControl(flagEnumCB);
                return flagEnumCB.EnumValue;
            }
        }
        return null;
    }

    public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
    {
        return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
    }
}
