/*
 * Declares delegate signatures for ID reads, online-state changes, password checks against a list
 * of predicates, and reader requests.
 */
using System;
using System.Collections.Generic;

namespace RenvaRex.Classes
{
    public delegate void IDReadEventHandler(object sender, ulong id);

    public delegate void OnlineChangedEventHandler(object semder, bool online);

    public delegate bool PasswordEventHandler(List<Predicate<string>> verifyPassword, string caption);

    public delegate void ReaderRequestEventHandler(Reader reader, object parameter);
}
