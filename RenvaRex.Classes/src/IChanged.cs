/*
 * Contract for objects that keep a Changed flag and raise OnChanged.
 */
using System;

namespace RenvaRex.Classes
{
    internal interface IChanged
    {
        event EventHandler OnChanged;
        bool Changed { get; set; }
    }
}
