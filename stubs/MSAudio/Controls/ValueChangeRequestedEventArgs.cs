// Stand-in for a control of the maker's MSAudio library, which can't be had: written from its callers in LanroTia.
using System;

namespace MSAudio.Controls
{
    public class ValueChangeRequestedEventArgs : EventArgs
    {
        internal ValueChangeRequestedEventArgs(uint requestedValue)
        {
            this.RequestedValue = requestedValue;
        }

        public uint RequestedValue { get; private set; }
    }
}
