// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
using System;
using NAudio.Wave;

namespace MSAudio
{
    /// <summary>
    /// A file with its in and out points. Its format is read from the file's header when the item
    /// is made; a file that is not WAV leaves it null, and Player.Load refuses the item.
    /// </summary>
    public class PlayItem
    {
        private TimeSpan markIn;
        private TimeSpan markOut;
        private long sampleCount;

        public PlayItem(MediaURI uri, TimeSpan markIn, TimeSpan markOut)
        {
            this.Uri = uri;
            this.markIn = markIn;
            this.markOut = markOut;
            try
            {
                using (WaveFileReader reader = new WaveFileReader(uri.Path))
                {
                    this.SampleStreamFormat = new WaveFormat(reader.WaveFormat);
                    this.sampleCount = reader.SampleCount;
                }
            }
            catch (Exception)
            {
            }
        }

        public event EventHandler<MarkInOutChangedEventArgs> MarkinChanged;
        public event EventHandler<MarkInOutChangedEventArgs> MarkoutChanged;

        public WaveFormat SampleStreamFormat { get; private set; }

        internal MediaURI Uri { get; private set; }

        public TimeSpan MarkIn
        {
            get { return markIn; }
            set
            {
                markIn = value;
                if (MarkinChanged != null)
                    MarkinChanged(this, new MarkInOutChangedEventArgs(InPoint));
            }
        }

        /// <summary>
        /// TimeSpan.MaxValue, or a point past the end, stands for the end.
        /// </summary>
        public TimeSpan MarkOut
        {
            get { return markOut; }
            set
            {
                markOut = value;
                if (MarkoutChanged != null)
                    MarkoutChanged(this, new MarkInOutChangedEventArgs(OutPoint));
            }
        }

        internal uint InPoint
        {
            get { return ToSamplePosition(markIn); }
        }

        internal uint OutPoint
        {
            get { return ToSamplePosition(markOut); }
        }

        public void ClearMarkinOut()
        {
            MarkIn = TimeSpan.Zero;
            MarkOut = TimeSpan.MaxValue;
        }

        /// <summary>
        /// The sample position of a time, no further than the end.
        /// </summary>
        internal uint ToSamplePosition(TimeSpan time)
        {
            if (SampleStreamFormat == null)
                return 0;
            return (uint)Math.Min(sampleCount, time.TotalSeconds * SampleStreamFormat.SamplesPerSecond);
        }
    }
}
