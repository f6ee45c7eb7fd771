// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
using System;

namespace MSAudio
{
    public class MarkInOutChangedEventArgs : EventArgs
    {
        internal MarkInOutChangedEventArgs(uint markValue)
        {
            this.MarkValue = markValue;
        }

        /// <summary>
        /// The mark as a sample position.
        /// </summary>
        public uint MarkValue { get; private set; }
    }
}
