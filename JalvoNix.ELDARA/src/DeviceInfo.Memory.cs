/*
 * Numbers three memory configurations from 0 to 2, named by content and size.
 */
using System;

namespace JalvoNix.ELDARA
{
    public partial class DeviceInfo : ICloneable
    {
        public enum MemoryConfigurations : int
        {
            IDOnly32K = 0,
            IDAndFlags32K = 1,
            IDAndFlags64K = 2,
        }
    }
}
