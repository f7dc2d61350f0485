/*
 * Immutable event data pairing a name with a checked state, both fixed when the instance is
 * constructed.
 */
using System;

namespace BI.Controller
{
    public class CheckedChangedEventArgs : EventArgs
    {
        public CheckedChangedEventArgs(string name,bool checkedValue)
        {
            Name = name;
            Checked = checkedValue;
        }

        public string Name { get; }
        public bool Checked { get; }
    }
}
