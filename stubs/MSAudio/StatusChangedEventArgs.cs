// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
using System;

namespace MSAudio
{
    public class StatusChangedEventArgs : EventArgs
    {
        internal StatusChangedEventArgs(AudioUnitStatus currentStatus)
        {
            this.CurrentStatus = currentStatus;
        }

        public AudioUnitStatus CurrentStatus { get; private set; }
    }
}
