/*
 * Lets the user pick a module's keypad function, Wiegand output and EM format from drop-down lists
 * that hold every member of the matching enum. The constructor fills the lists once. Open selects
 * the module's current values, and Apply copies the selections back, skipping any list that has no
 * selection.
 */
#region

using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using JalvoNix.Home.BaseClasses;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms.HardwareControls
{
    /// <summary>
    ///     Reader and keypad settings of a module: keypad function, Wiegand output and EM format
    /// </summary>
    public class ModuleProperties47Control : UserControl, ITranslatable
    {
        #region private fields

        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox comboBoxKeypad;
        private ComboBox comboBoxWiegand;
        private ComboBox comboBoxEMFormat;

        #endregion

        #region constructors and destructors

        public ModuleProperties47Control()
        {
            InitializeComponent();
            // Enum.GetValues returns an array of a value type, which cannot be passed as object[].
            // ToObjects boxes each member so that AddRange accepts them and the lists show their
            // names.
            comboBoxKeypad.Items.AddRange(ToObjects(Enum.GetValues(typeof(DeviceSetting.KeypadFunctionSettings))));
            comboBoxWiegand.Items.AddRange(ToObjects(Enum.GetValues(typeof(DeviceSetting.WiegandOutputSettings))));
            comboBoxEMFormat.Items.AddRange(ToObjects(Enum.GetValues(typeof(DeviceSetting.EMFormatSettings))));
        }

        #endregion

        #region interfaces

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
        }

        #endregion

        #region public members

        public void Open(Module module)
        {
            // The items are boxed enum values matched by equality, so a stored value that is not a
            // member of the enum finds no item.
            comboBoxKeypad.SelectedItem = module.KeypadFunctionSetting;
            comboBoxWiegand.SelectedItem = module.WiegandOutputSetting;
            comboBoxEMFormat.SelectedItem = module.EMFormatSetting;
        }

        /// <summary>
        /// A stored value with no member of its enum is kept as it is.
        /// </summary>
        public void Apply(Module module)
        {
            if (comboBoxKeypad.SelectedItem != null) module.KeypadFunctionSetting = (DeviceSetting.KeypadFunctionSettings)comboBoxKeypad.SelectedItem;
            if (comboBoxWiegand.SelectedItem != null) module.WiegandOutputSetting = (DeviceSetting.WiegandOutputSettings)comboBoxWiegand.SelectedItem;
            if (comboBoxEMFormat.SelectedItem != null) module.EMFormatSetting = (DeviceSetting.EMFormatSettings)comboBoxEMFormat.SelectedItem;
        }

        #endregion

        #region private members

        /// <summary>
        /// Array.CopyTo boxes each element into the object array. An enum with no members gives an
        /// empty array.
        /// </summary>
        private static object[] ToObjects(Array values)
        {
            object[] items = new object[values.Length];
            values.CopyTo(items, 0);
            return items;
        }

        /// <summary>
        /// DropDownList style keeps the user to the listed members, so any selection is a member of
        /// its enum.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            comboBoxKeypad = new ComboBox();
            comboBoxWiegand = new ComboBox();
            comboBoxEMFormat = new ComboBox();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Keypad function:";
            comboBoxKeypad.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxKeypad.Location = new Point(170, 8);
            comboBoxKeypad.Name = "comboBoxKeypad";
            comboBoxKeypad.Size = new Size(220, 23);
            comboBoxKeypad.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(8, 42);
            label2.Name = "label2";
            label2.Text = "Wiegand output:";
            comboBoxWiegand.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxWiegand.Location = new Point(170, 39);
            comboBoxWiegand.Name = "comboBoxWiegand";
            comboBoxWiegand.Size = new Size(220, 23);
            comboBoxWiegand.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(8, 73);
            label3.Name = "label3";
            label3.Text = "EM format:";
            comboBoxEMFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEMFormat.Location = new Point(170, 70);
            comboBoxEMFormat.Name = "comboBoxEMFormat";
            comboBoxEMFormat.Size = new Size(220, 23);
            comboBoxEMFormat.TabIndex = 2;
            Controls.Add(label1);
            Controls.Add(comboBoxKeypad);
            Controls.Add(label2);
            Controls.Add(comboBoxWiegand);
            Controls.Add(label3);
            Controls.Add(comboBoxEMFormat);
            Name = "ModuleProperties47Control";
            Size = new Size(400, 105);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
