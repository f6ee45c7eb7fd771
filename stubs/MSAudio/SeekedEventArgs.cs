// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
using System;

namespace MSAudio
{
    public class SeekedEventArgs : EventArgs
    {
        internal SeekedEventArgs(uint nextSamplePosition, TimeSpan nextPositionDuration)
        {
            this.NextSamplePosition = nextSamplePosition;
            this.NextPositionDuration = nextPositionDuration;
        }

        public uint NextSamplePosition { get; private set; }
        public TimeSpan NextPositionDuration { get; private set; }
    }
}
