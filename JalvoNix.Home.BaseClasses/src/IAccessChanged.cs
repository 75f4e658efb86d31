using System;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// An object whose changes touch the access rights uploaded to the modules.
    /// </summary>
    public interface IAccessChanged
    {
        /// <summary>
        /// Gets or sets whether the object changed since the last upload
        /// </summary>
        bool AccessChanged { get; set; }

        /// <summary>
        /// Is raised when AccessChanged is set
        /// </summary>
        event EventHandler OnAccessChanged;
    }
}
