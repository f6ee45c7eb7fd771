// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
namespace MSAudio
{
    /// <summary>
    /// The format from a file's header.
    /// </summary>
    public class WaveFormat
    {
        internal WaveFormat(NAudio.Wave.WaveFormat format)
        {
            this.SamplesPerSecond = format.SampleRate;
            this.Channels = format.Channels;
            this.BitsPerSample = format.BitsPerSample;
            this.ByteRate = format.AverageBytesPerSecond;
        }

        public int SamplesPerSecond { get; private set; }
        public int Channels { get; private set; }
        public int BitsPerSample { get; private set; }
        public int ByteRate { get; private set; }
    }
}
