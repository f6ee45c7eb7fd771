// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
using System;
using System.Diagnostics;
using System.Windows.Forms;
using NAudio.Wave;

namespace MSAudio
{
    /// <summary>
    /// Plays a PlayItem. The sound device is not rebuilt: playback is a clock that moves the
    /// position at the set speed, and nothing is heard. Events are raised on the owner's thread.
    /// </summary>
    public class Player : IDisposable
    {
        private readonly Control owner;
        /// <summary>
        /// Ticks on the owner's thread while playing, to find the out point.
        /// </summary>
        private readonly Timer clock = new Timer();
        private readonly Stopwatch stopwatch = new Stopwatch();
        private WaveFileReader reader;
        private ISampleProvider samples;
        private PlayItem item;
        /// <summary>
        /// The sample position when the stopwatch last started from zero.
        /// </summary>
        private double startPosition;
        private float speed = 1;
        private AudioUnitStatus status = AudioUnitStatus.Stopped;

        private Player(Channel channel, Control owner)
        {
            this.Channel = channel;
            this.owner = owner;
            this.Volume = 1;
            this.LeftMeter = new LevelSource(this, 0);
            this.RightMeter = new LevelSource(this, 1);
            clock.Interval = 10;
            clock.Tick += new EventHandler(clock_Tick);
        }

        public static Player CreatePlayer(int bufferSize, int bufferCount, Channel channel, Control owner)
        {
            return new Player(channel, owner);
        }

        public event EventHandler<StatusChangedEventArgs> StatusChanged;
        public event EventHandler<PlayerEventArgs> StreamLoaded;
        public event EventHandler<SeekedEventArgs> Seeked;

        public Channel Channel { get; private set; }
        public bool AutoLoadAfterReachedEnd { get; set; }
        public LevelSource LeftMeter { get; private set; }
        public LevelSource RightMeter { get; private set; }
        public WaveFormat MediaInfo { get; private set; }
        public TimeSpan MediaDuration { get; private set; }
        public uint MediaSampleCount { get; private set; }
        public float Volume { get; set; }

        public bool HasMediaLoaded
        {
            get { return reader != null; }
        }

        public float MinSpeed
        {
            get { return 0.5F; }
        }

        public float MaxSpeed
        {
            get { return 2F; }
        }

        public float Speed
        {
            get { return speed; }
            set
            {
                MoveTo(GetSamplePosition());
                speed = value;
            }
        }

        /// <summary>
        /// Returns false, changing nothing, when the item's file can't be read as WAV.
        /// </summary>
        public bool Load(PlayItem item)
        {
            WaveFileReader newReader;
            ISampleProvider newSamples;
            try
            {
                newReader = new WaveFileReader(item.Uri.Path);
                newSamples = newReader.ToSampleProvider();
            }
            catch (Exception)
            {
                return false;
            }
            Unload();
            this.reader = newReader;
            this.samples = newSamples;
            this.item = item;
            MediaInfo = item.SampleStreamFormat;
            MediaSampleCount = (uint)reader.SampleCount;
            MediaDuration = ToDuration(MediaSampleCount);
            MoveTo(item.InPoint);
            Raise(StreamLoaded, new PlayerEventArgs());
            return true;
        }

        public void Play()
        {
            stopwatch.Start();
            clock.Start();
            SetStatus(AudioUnitStatus.Playing);
        }

        public void Pause()
        {
            stopwatch.Stop();
            clock.Stop();
            SetStatus(AudioUnitStatus.Paused);
        }

        /// <summary>
        /// Puts the position back at the item's in point; reload false unloads the item.
        /// </summary>
        public void Stop(bool reload)
        {
            stopwatch.Stop();
            clock.Stop();
            if (reload && HasMediaLoaded)
                MoveTo(item.InPoint);
            else
                Unload();
            SetStatus(AudioUnitStatus.Stopped);
        }

        public void Seek(TimeSpan position)
        {
            Seek(item.ToSamplePosition(position));
        }

        public void Seek(uint samplePosition)
        {
            uint position = Math.Min(samplePosition, MediaSampleCount);
            MoveTo(position);
            Raise(Seeked, new SeekedEventArgs(position, ToDuration(position)));
        }

        public uint GetSamplePosition()
        {
            double position = startPosition;
            if (HasMediaLoaded)
                position += stopwatch.Elapsed.TotalSeconds * speed * MediaInfo.SamplesPerSecond;
            return (uint)Math.Min(position, MediaSampleCount);
        }

        public TimeSpan GetPositionDuration()
        {
            return HasMediaLoaded ? ToDuration(GetSamplePosition()) : TimeSpan.Zero;
        }

        public void Dispose()
        {
            Unload();
            clock.Dispose();
        }

        /// <summary>
        /// The peak of one channel's samples in the 50 ms from the play position, times Volume.
        /// A mono file gives both channels the same.
        /// </summary>
        internal float GetPeak(int channel)
        {
            if (status != AudioUnitStatus.Playing)
                return 0;
            int channels = MediaInfo.Channels;
            float[] buffer = new float[channels * Math.Max(1, MediaInfo.SamplesPerSecond / 20)];
            reader.Position = GetSamplePosition() * (long)reader.BlockAlign;
            int read = samples.Read(buffer, 0, buffer.Length);
            float peak = 0;
            for (int i = Math.Min(channel, channels - 1); i < read; i += channels)
                peak = Math.Max(peak, Math.Abs(buffer[i]));
            return peak * Volume;
        }

        private void clock_Tick(object sender, EventArgs e)
        {
            if (GetSamplePosition() >= item.OutPoint)
                Stop(AutoLoadAfterReachedEnd);
        }

        private void MoveTo(double position)
        {
            startPosition = position;
            if (stopwatch.IsRunning)
                stopwatch.Restart();
            else
                stopwatch.Reset();
        }

        private void Unload()
        {
            if (reader != null)
                reader.Dispose();
            reader = null;
            samples = null;
            item = null;
            startPosition = 0;
        }

        private TimeSpan ToDuration(uint samplePosition)
        {
            return TimeSpan.FromSeconds(samplePosition / (double)MediaInfo.SamplesPerSecond);
        }

        private void SetStatus(AudioUnitStatus status)
        {
            this.status = status;
            Raise(StatusChanged, new StatusChangedEventArgs(status));
        }

        /// <summary>
        /// Synchronous when called on the owner's thread, else posted to it.
        /// </summary>
        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler == null)
                return;
            if (owner.InvokeRequired)
                owner.BeginInvoke(handler, this, e);
            else
                handler(this, e);
        }
    }
}
