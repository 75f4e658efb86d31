using System.Collections.Generic;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// Orders modules by their toolbar button position.
    /// </summary>
    public class ModuleButtonComparer : IComparer<Module>
    {
        public int Compare(Module x, Module y)
        {
            return x.Button.CompareTo(y.Button);
        }
    }
}
