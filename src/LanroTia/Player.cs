/*
 * A WinForms user control that wraps an MSAudio player. It loads one sound file at a time and
 * drives play, pause, stop, speed and volume. It also shows the format details, elapsed and
 * remaining time, level meters, and a progress bar carrying in and out marks. Initialize, called
 * from Load when AutoInitialize is set, creates the internal player and subscribes to its
 * StatusChanged, StreamLoaded and Seeked events. SetSoundItem then builds a PlayItem, loads it and
 * plays it, and StreamLoaded fills the display. Depending on MarkInOutMode, marks are ignored,
 * forwarded to the PlayItem, or edited locally and pushed to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MSAudio;
using MSAudio.Controls;

namespace LanroTia
{
    /// <summary>
    /// Holds the current item's path and marks and the internal player. The internal player is null
    /// until Initialize runs and again after Uninitialize, and most playback members dereference it
    /// without a check.
    /// </summary>
    public class Player : UserControl, IMarkinMarkoutSupport
    {
        /// <summary>
        /// Set by SetSoundItem before loading, so StreamLoaded can derive the displayed file name
        /// from it.
        /// </summary>
        private string path;
        private TimeSpan soundDuration;
        /// <summary>
        /// Zero for markIn and MaxValue for markOut together mean "no marks"; StreamLoaded treats a
        /// MaxValue out mark as unset and does not draw it.
        /// </summary>
        private TimeSpan markIn = TimeSpan.Zero;
        private TimeSpan markOut = TimeSpan.MaxValue;
        private MSAudio.Player internalPlayer;
        private PlayItem playItem;
        private PlayerMarkInOutMode markInOutMode = PlayerMarkInOutMode.Disabled;
        /// <summary>
        /// Serializes mark writes and their drawing on the progress bar with StreamLoaded, which
        /// reads the marks and sets up the bar under the same lock.
        /// </summary>
        object myLock = new object();
        /// <summary>
        /// False from SetSoundItem until StreamLoaded finishes. While false, the EditMode mark
        /// setters only store the value, and StreamLoaded draws the stored marks itself.
        /// </summary>
        private volatile bool isItemLoaded;

        #region events declaration

        /// <summary>
        /// Backing delegates for the four events; the Synchronized accessors lock on the instance,
        /// so subscribing from several threads cannot lose a handler.
        /// </summary>
        private EventHandler errorHandler, markInChangedHandler, markOutChangedHandler, isMarkInOutReadOnlyChangedHandler;

        /// <summary>
        /// Raised by OnError when the internal player fails to load an item.
        /// </summary>
        public event EventHandler Error
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { errorHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { errorHandler -= value; }
        }
        public event EventHandler MarkInChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { markInChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { markInChangedHandler -= value; }
        }
        public event EventHandler MarkOutChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { markOutChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { markOutChangedHandler -= value; }
        }
        public event EventHandler IsMarkInOutReadOnlyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { isMarkInOutReadOnlyChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { isMarkInOutReadOnlyChangedHandler -= value; }
        }
        #endregion

        /// <summary>
        /// AutoInitialize is turned on here so that Player_Load initializes the player unless the
        /// host sets it false. Disposed is hooked so the internal player is stopped and disposed
        /// with the control.
        /// </summary>
        public Player()
        {
            InitializeComponent();
            AutoInitialize = true;
            Disposed += new EventHandler(Player_Disposed);
        }


        #region public properties

        [Browsable(false)]
        public MSAudio.Player InternalPlayer
        {
            get { return internalPlayer; }
        }
        /// <summary>
        /// Setting this fires shapedContainer1's BackColorChanged, whose handler copies the colour
        /// to the track bars and meters.
        /// </summary>
        public Color PlayerBackColor
        {
            get { return shapedContainer1.BackColor; }
            set { shapedContainer1.BackColor = value; }
        }
        [Browsable(false), DefaultValue(null)]
        public Channel Channel
        {
            // Returns null in the designer and before Initialize, so callers must handle a missing
            // channel.
            get
            {
                if (DesignMode)
                    return null;

                if (internalPlayer == null)
                    return null;
                else
                {
                    return internalPlayer.Channel;
                }
            }
        }
        /// <summary>
        /// When true and not in design mode, Player_Load calls the parameterless Initialize, which
        /// picks the first output channel.
        /// </summary>
        [Browsable(true), DefaultValue(true)]
        public bool AutoInitialize
        {
            get;
            set;
        }
        [Browsable(false)]
        public bool IsInitialized { get; private set; }

        [Browsable(false)]
        public TimeSpan DurationPassed
        {
            // Reads the live position from the internal player, so it needs Initialize to have
            // run.
            get { return this.internalPlayer.GetPositionDuration(); }
        }

        [DefaultValue(typeof(TimeFormats), "ThreeMinuteDigit")]
        public TimeFormats TimeFormat
        {
            get { return tmvElapsed.TimeFormat; }
            // The setter assigns both viewers at once so elapsed and remaining time always share a
            // format, and the getter reads only the elapsed one.
            set { tmvElapsed.TimeFormat = tmvRemaining.TimeFormat = value; }
        }

        [DefaultValue(typeof(PlayerMarkInOutMode), "Disabled")]
        public PlayerMarkInOutMode MarkInOutMode
        {
            get { return markInOutMode; }
            set
            {
                // The read-only state is captured before anything changes so the event below fires
                // only when the mode crosses to or from Disabled.
                bool prevReadOnlyMarkinoutState = IsMarkInOutReadOnly;
                lblMarkIn.Visible = lblMarkOut.Visible = value == PlayerMarkInOutMode.EditMode;
                // The buttons shift 22 px left only when entering EditMode and back only when
                // leaving it, so the offsets stay balanced. For example, Disabled to EditMode
                // moves lblPlay from 251 to 229, and EditMode to ApplyMode moves it back to 251;
                // Disabled to ApplyMode moves nothing.
                if (markInOutMode != PlayerMarkInOutMode.EditMode && value == PlayerMarkInOutMode.EditMode)
                {
                    lblPlay.Left -= 22;
                    lblStop.Left -= 22;
                    lblPause.Left -= 22;
                    lblMarkIn.Left -= 22;
                    lblMarkOut.Left -= 22;
                }
                if (markInOutMode == PlayerMarkInOutMode.EditMode && value != PlayerMarkInOutMode.EditMode)
                {
                    lblPlay.Left += 22;
                    lblStop.Left += 22;
                    lblPause.Left += 22;
                    lblMarkIn.Left += 22;
                    lblMarkOut.Left += 22;
                }
                // Lets queued window messages, such as repaints of the moved labels, run before
                // the new mode is stored.
                Application.DoEvents();
                // Disabled falls through with no case, leaving the out-of-mark colour as it was.
                switch (value)
                {
                    case PlayerMarkInOutMode.ApplyMode:
                        cpbPlaying.OutOfMarkPlayedColor = Color.Gray;
                        break;
                    case PlayerMarkInOutMode.EditMode:
                        cpbPlaying.OutOfMarkPlayedColor = Color.DimGray;
                        break;
                }
                // Stored after the UI changes; IsMarkInOutReadOnly reads this field, so the
                // comparison below sees the new mode.
                this.markInOutMode = value;
                if (IsMarkInOutReadOnly != prevReadOnlyMarkinoutState)
                    this.OnIsMarkInOutReadOnlyChanged(EventArgs.Empty);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TimeSpan MarkIn
        {
            get { return this.markIn; }
            set
            {
                // Disabled ignores the value. ApplyMode forwards it to the PlayItem and leaves the
                // field alone; the field follows later through playItem_MarkinChanged. EditMode
                // stores it here.
                switch (MarkInOutMode)
                {
                    case PlayerMarkInOutMode.Disabled:
                        break;
                    case PlayerMarkInOutMode.ApplyMode:
                        if (playItem != null)
                            playItem.MarkIn = value;
                        break;
                    case PlayerMarkInOutMode.EditMode:
                        // An unchanged value returns early, so MarkInChanged is raised only on a
                        // real change.
                        if (this.markIn == value)
                            return;
                        lock (myLock)
                        {
                            this.markIn = value;
                            if (isItemLoaded)
                                cpbPlaying.SetMarkPos(this.TimeSpanToSamplePos(value), MarkType.In);
                        }
                        // Raised outside the lock so handlers may set marks again without holding
                        // myLock.
                        this.OnMarkInChanged(EventArgs.Empty);
                        break;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TimeSpan MarkOut
        {
            get { return this.markOut; }
            set
            {
                // Same modes as MarkIn, except that EditMode also pushes the out mark to the
                // PlayItem after storing it.
                switch (MarkInOutMode)
                {
                    case PlayerMarkInOutMode.Disabled:
                        break;
                    case PlayerMarkInOutMode.ApplyMode:
                        if (playItem != null)
                            playItem.MarkOut = value;
                        break;
                    case PlayerMarkInOutMode.EditMode:
                        if (this.markOut == value)
                            return;
                        lock (myLock)
                        {
                            markOut = value;
                            if (isItemLoaded)
                                cpbPlaying.SetMarkPos(TimeSpanToSamplePos(value), MarkType.Out);
                        }
                        ApplyMarkinAndMarkoutToInternalPlayer();
                        this.OnMarkOutChanged(EventArgs.Empty);
                        break;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsMarkInOutReadOnly
        {
            get
            {
                // Both ApplyMode and EditMode count as writable.
                return MarkInOutMode == PlayerMarkInOutMode.Disabled;
            }
        }

        #endregion

        #region public methods
        /// <summary>
        /// Zero and MaxValue are the "no marks" pair.
        /// </summary>
        public void SetSoundItem(string path)
        {
            this.SetSoundItem(path, TimeSpan.Zero, TimeSpan.MaxValue);
        }

        public void SetSoundItem(string path, TimeSpan markIn, TimeSpan markOut)
        {
            // A disabled control ignores the request, and the previous item stays current.
            if (!Enabled)
                return;

            this.path = path;

            // The outgoing item is detached first so its mark events can no longer overwrite this
            // control's fields.
            if (playItem != null)
            {
                playItem.MarkinChanged -= new EventHandler<MarkInOutChangedEventArgs>(playItem_MarkinChanged);
                playItem.MarkoutChanged -= new EventHandler<MarkInOutChangedEventArgs>(playItem_MarkoutChanged);
            }
            // In EditMode this resets through the setters and raises the change events. In
            // ApplyMode the reset is forwarded to the outgoing PlayItem, whose handlers are
            // already detached.
            this.ResetMarkInMarkOut();
            cpbPlaying.ResetMarks();
            playItem = new PlayItem(new MediaURI(path), markIn, markOut);
            playItem.MarkinChanged += new EventHandler<MarkInOutChangedEventArgs>(playItem_MarkinChanged);
            playItem.MarkoutChanged += new EventHandler<MarkInOutChangedEventArgs>(playItem_MarkoutChanged);
            // The fields are written directly, bypassing the setters, so no change events fire and
            // nothing is drawn yet; StreamLoaded draws these marks once the stream format is
            // known.
            this.markIn = markIn;
            this.markOut = markOut;
            isItemLoaded = false;
            // Playback starts only when Load reports success. Otherwise the new item stays
            // assigned, nothing plays and Error is raised.
            if (internalPlayer.Load(playItem))
                this.Play();
            else
                this.OnError();
        }

        /// <summary>
        /// Uses the first channel returned by DirectSoundPlayer.GetOutputChannels(true).
        /// </summary>
        public virtual void Initialize()
        {
            Initialize(DirectSoundPlayer.GetOutputChannels(true)[0]);
        }
        /// <summary>
        /// Throws if already initialized. In the designer it returns with IsInitialized still
        /// false. For an ASIO channel with no driver initialized yet, the driver is started by the
        /// channel's DriverName; if that name is empty, an ArgumentException is thrown instead.
        /// </summary>
        public virtual void Initialize(Channel channel)
        {
            if (IsInitialized)
                throw new InvalidOperationException("Player already initialized. to reinitialize please call Uninitialize first.");

            if (DesignMode)
                return;

            AsioChannel asioChannel = channel as AsioChannel;
            if (asioChannel != null && !AsioAudioManager.IsAudioDriverInitialized)
            {
                if (string.IsNullOrEmpty(asioChannel.DriverName))
                    throw new ArgumentException("An invariant asio driver name channel was passed to player, while no asio driver is already initialized. either initialize Asio or pass apporpriate Asio Channel.", "channel");
                AsioAudioManager.InitializeAudioDriver(asioChannel.DriverName);
            }
            this.internalPlayer = MSAudio.Player.CreatePlayer(0xf000, 10, channel, this);

            // Binds the two meter controls to the player's LeftMeter and RightMeter.
            AttachMeters();
            internalPlayer.AutoLoadAfterReachedEnd = true;
            internalPlayer.StatusChanged += new EventHandler<StatusChangedEventArgs>(internalPlayer_StatusChanged);
            internalPlayer.StreamLoaded += new EventHandler<PlayerEventArgs>(internalPlayer_StreamLoaded);
            internalPlayer.Seeked += new EventHandler<SeekedEventArgs>(internalPlayer_Seeked);
            // Speeds are scaled by 100 to whole percentages. With MinSpeed 0.5 and MaxSpeed 2.0
            // the bar spans 50..200 and starts at 100. If MaxSpeed were 0.8, the maximum would be
            // 80, and Math.Min keeps Value at 80 so it stays in range.
            this.trkBar.Minimum = (int)(internalPlayer.MinSpeed * 100);
            this.trkBar.Maximum = (int)(internalPlayer.MaxSpeed * 100);
            this.trkBar.Value = Math.Min(100, this.trkBar.Maximum);
            this.IsInitialized = true;
        }
        /// <summary>
        /// Throws if not initialized. Otherwise it stops playback, removes the three subscriptions,
        /// restores the speed bar to 0..100, and disposes and clears the player so Initialize can
        /// run again.
        /// </summary>
        public virtual void Uninitialize()
        {
            if (!IsInitialized)
                throw new InvalidOperationException("Player not yet initialized");

            internalPlayer.Stop(false);
            this.internalPlayer.StatusChanged -= new EventHandler<StatusChangedEventArgs>(internalPlayer_StatusChanged);
            this.internalPlayer.StreamLoaded -= new EventHandler<PlayerEventArgs>(internalPlayer_StreamLoaded);
            this.internalPlayer.Seeked -= new EventHandler<SeekedEventArgs>(internalPlayer_Seeked);
            this.trkBar.Minimum = 0;
            this.trkBar.Maximum = 100;
            this.internalPlayer.Dispose();
            this.internalPlayer = null;
            this.IsInitialized = false;
        }

        /// <summary>
        /// Stops playback if media is loaded, disables Play, blanks the info labels, and detaches
        /// and drops the PlayItem. The marks and progress bar are not touched.
        /// </summary>
        public void CloseMedia()
        {
            if (internalPlayer.HasMediaLoaded)
                internalPlayer.Stop(false);

            lblPlay.Enabled = false;
            lblAverage.Text = lblBitsPerSample.Text = lblDuration.Text = lblName.Text = lblChannelCount.Text = lblFrequency.Text = "";

            if (playItem != null)
            {
                playItem.MarkinChanged -= new EventHandler<MarkInOutChangedEventArgs>(playItem_MarkinChanged);
                playItem.MarkoutChanged -= new EventHandler<MarkInOutChangedEventArgs>(playItem_MarkoutChanged);
            }
            this.playItem = null;
        }

        /// <summary>
        /// In Disabled mode the setters discard values, so the fields must be written directly. In
        /// the other modes the setters are used so the PlayItem, progress bar and change events
        /// follow.
        /// </summary>
        public void ResetMarkInMarkOut()
        {
            if (MarkInOutMode == PlayerMarkInOutMode.Disabled)
            {
                this.markIn = TimeSpan.Zero;
                this.markOut = TimeSpan.MaxValue;
            }
            else
            {
                this.MarkIn = TimeSpan.Zero;
                this.MarkOut = TimeSpan.MaxValue;
            }
        }

        private void SetPositionToTimers()
        {
            // Remaining time is media duration minus position; for a 3:00 file at 1:15 the viewers
            // show 1:15 elapsed and 1:45 remaining.
            TimeSpan passedDuration = internalPlayer.GetPositionDuration();
            this.tmvRemaining.Duration = internalPlayer.MediaDuration.Subtract(passedDuration);
            this.tmvElapsed.Duration = passedDuration;
        }

        private string FormatDuration(TimeSpan timeSpan)
        {
            // Whole minutes are padded to three digits and seconds to two. For example, 125.5 s
            // gives TotalMinutes 2.09, so "002", and Seconds 5, so "002:05". PadLeft never
            // truncates, so 1000 minutes or more prints four digits.
            return Math.Floor(timeSpan.TotalMinutes).ToString().PadLeft(3, '0') + ":" + timeSpan.Seconds.ToString().PadLeft(2, '0');
        }
        private void Play()
        {
            internalPlayer.Play();
        }
        private void ResetFrequency()
        {
            // Resets to 100 % or to the maximum if that is lower. Assigning numericUpDown1 raises
            // its ValueChanged when the value differs, which applies the speed to the player.
            trkBar.Value = Math.Min(100, this.trkBar.Maximum);
            this.numericUpDown1.Value = trkBar.Value;
        }
        private void OnError()
        {
            // Invoke runs the handlers on the control's UI thread and blocks the caller until they
            // return.
            if (this.errorHandler != null)
                this.Invoke(this.errorHandler, this, EventArgs.Empty);
        }

        /// <summary>
        /// Called once per Initialize, right after the player is created.
        /// </summary>
        private void AttachMeters()
        {
            meterLeft.Initialize(internalPlayer.LeftMeter);
            meterRight.Initialize(internalPlayer.RightMeter);
        }
        private uint TimeSpanToSamplePos(TimeSpan value)
        {
            // Converts time to a sample index: 2.5 s at 44100 Hz gives 110250. Returns 0 when no
            // item is set, and the cast truncates fractions.
            if (playItem == null)
                return 0;
            return (uint)(value.TotalSeconds * playItem.SampleStreamFormat.SamplesPerSecond);
        }
        private TimeSpan SamplePosToTimeSpan(uint p)
        {
            // Inverse of TimeSpanToSamplePos: 110250 samples at 44100 Hz gives 2.5 s.
            if (playItem == null)
                return TimeSpan.Zero;
            return TimeSpan.FromSeconds(p / (double)playItem.SampleStreamFormat.SamplesPerSecond);
        }
        private void ApplyMarkinAndMarkoutToInternalPlayer()
        {
            // With no item or no player yet, the mark is only stored in the field.
            if (playItem == null || internalPlayer == null)
                return;
            // Pushes the out mark only while it is still ahead of the playback position. For
            // example, at 1:00 with markOut at 1:30 it is set; at 2:00 the PlayItem's marks are
            // cleared instead.
            if (markOut > this.internalPlayer.GetPositionDuration())
                playItem.MarkOut = MarkOut;
            else
                playItem.ClearMarkinOut();
        }
        #endregion

        #region event handlers

        private void playItem_MarkoutChanged(object sender, MarkInOutChangedEventArgs e)
        {
            // In ApplyMode the PlayItem owns the marks. Its sample-position value is converted
            // back to a TimeSpan for the field, drawn, and announced; in other modes the event is
            // ignored.
            if (this.MarkInOutMode == PlayerMarkInOutMode.ApplyMode)
            {
                this.markOut = this.SamplePosToTimeSpan(e.MarkValue);
                cpbPlaying.SetMarkPos(e.MarkValue, MarkType.Out);
                OnMarkOutChanged(EventArgs.Empty);
            }
        }

        private void playItem_MarkinChanged(object sender, MarkInOutChangedEventArgs e)
        {
            // Mirror of playItem_MarkoutChanged for the in mark.
            if (this.MarkInOutMode == PlayerMarkInOutMode.ApplyMode)
            {
                this.markIn = this.SamplePosToTimeSpan(e.MarkValue);
                cpbPlaying.SetMarkPos(e.MarkValue, MarkType.In);
                OnMarkInChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// This handler detaches, stops and disposes internalPlayer.
        /// </summary>
        private void Player_Disposed(object sender, EventArgs e)
        {
            // Skipped when Initialize never ran. The designer components, including timer1, are
            // disposed separately in Dispose(bool).
            if (internalPlayer != null)
            {
                internalPlayer.StatusChanged -= new EventHandler<StatusChangedEventArgs>(internalPlayer_StatusChanged);
                internalPlayer.StreamLoaded -= new EventHandler<PlayerEventArgs>(internalPlayer_StreamLoaded);
                internalPlayer.Seeked -= new EventHandler<SeekedEventArgs>(internalPlayer_Seeked);
                internalPlayer.Stop(false);
                internalPlayer.Dispose();
            }
        }

        void internalPlayer_StreamLoaded(object sender, PlayerEventArgs e)
        {
            // Runs under myLock so a concurrent EditMode mark change cannot draw on the progress
            // bar while its range and marks are being set up.
            lock (myLock)
            {
                WaveFormat waveFormat = this.internalPlayer.MediaInfo;

                // Integer kilobits per second: 176400 bytes/s × 8 / 1000 gives 1411 kbps, with the
                // remainder dropped.
                lblAverage.Text = ((waveFormat.ByteRate * 8) / 1000).ToString() + "kbps";
                lblBitsPerSample.Text = waveFormat.BitsPerSample.ToString() + " bit";
                lblChannelCount.Text = (waveFormat.Channels == 1) ? "X" : "WX";
                this.soundDuration = internalPlayer.MediaDuration;
                lblDuration.Text = FormatDuration(soundDuration);
                tmvRemaining.Duration = internalPlayer.MediaDuration;
                tmvElapsed.Duration = TimeSpan.Zero;
                lblFrequency.Text = waveFormat.SamplesPerSecond.ToString() + "Hz";

                // The name is the text after the last backslash, or after the last slash if there
                // is no backslash. With neither, the index is -1 and the whole path is shown.
                int index = path.LastIndexOf("\\");
                if (-1 == index)
                    index = path.LastIndexOf("/");

                lblName.Text = path.Substring(index + 1);

                // The progress bar works in samples, the same unit used by SetMarkPos, the Seeked
                // positions and timer1_Tick.
                cpbPlaying.MaxValue = internalPlayer.MediaSampleCount;
                
                // Draws marks stored before the stream loaded. The out mark is drawn only if one
                // was set, since MaxValue means none.
                if (MarkInOutMode != PlayerMarkInOutMode.Disabled)
                {
                    cpbPlaying.SetMarkPos(TimeSpanToSamplePos(markIn), MarkType.In);
                    if (markOut < TimeSpan.MaxValue)
                        cpbPlaying.SetMarkPos(TimeSpanToSamplePos(markOut), MarkType.Out);
                }
                
                lblPlay.Enabled = lblPause.Enabled = lblStop.Enabled = true;
                // The speed range is reapplied for each item. Setting the up-down's value raises
                // its ValueChanged when it changes, which pushes the speed to the player.
                this.numericUpDown1.Minimum = trkBar.Minimum = (int)(internalPlayer.MinSpeed * 100);
                this.numericUpDown1.Maximum = trkBar.Maximum = (int)(internalPlayer.MaxSpeed * 100);
                this.numericUpDown1.Value = trkBar.Value = Math.Min(100, this.trkBar.Maximum);
                // Set last so the mark setters draw directly only after the bar's MaxValue matches
                // the new item.
                isItemLoaded = true;
            }
        }

        /// <summary>
        /// Keeps the progress bar, mark buttons and time viewers on the new position. In EditMode
        /// it rechecks whether the out mark still lies ahead, re-pushing or clearing it.
        /// </summary>
        private void internalPlayer_Seeked(object sender, SeekedEventArgs e)
        {
            cpbPlaying.Value = e.NextSamplePosition;
            SetMarkInOutButtonsEnable(e.NextPositionDuration);
            SetPositionToTimers();
            if (MarkInOutMode == PlayerMarkInOutMode.EditMode)
                ApplyMarkinAndMarkoutToInternalPlayer();
        }

        private void internalPlayer_StatusChanged(object sender, StatusChangedEventArgs e)
        {
            // Paused and Playing differ mainly in timer1, the meters, and whether Play or Pause is
            // shown. Stopped disables seeking and the sliders, zeroes the progress, and resets
            // speed to 100 %.
            switch (e.CurrentStatus)
            {
                case AudioUnitStatus.Paused:
                    cpbPlaying.AllowUserClick = true;
                    timer1.Enabled = false;
                    lblPlay.Visible = true;
                    lblPause.Visible = false;
                    meterLeft.Enabled = meterRight.Enabled = false;
                    lblMarkIn.Enabled = lblMarkOut.Enabled = true;
                    lblStop.Enabled = true;
                    break;
                case AudioUnitStatus.Playing:
                    cpbPlaying.AllowUserClick = true;
                    lblPlay.Visible = false;
                    lblPause.Visible = true;
                    lblStop.Enabled = true;
                    lblMarkIn.Enabled = lblMarkOut.Enabled = true;
                    trkBar.Enabled = true;
                    trkBarVolume.Enabled = true;
                    meterLeft.Enabled = meterRight.Enabled = true;
                    timer1.Enabled = true;
                    break;
                case AudioUnitStatus.Stopped:
                    // In EditMode the player seeks back to the in mark on stop, so the next Play
                    // starts from it.
                    if (MarkInOutMode == PlayerMarkInOutMode.EditMode && this.internalPlayer.HasMediaLoaded)
                        this.internalPlayer.Seek(this.MarkIn);
                    lblPlay.Visible = true;
                    timer1.Enabled = false;
                    lblStop.Enabled = false;
                    lblPause.Visible = false;
                    lblMarkIn.Enabled = lblMarkOut.Enabled = false;
                    cpbPlaying.AllowUserClick = false;
                    cpbPlaying.Value = 0;
                    ResetFrequency();
                    trkBarVolume.Enabled = false;
                    meterLeft.Enabled = meterRight.Enabled = false;
                    trkBar.Enabled = false;
                    // With no media left, Play is disabled and the remaining time shows zero.
                    if (this.internalPlayer.HasMediaLoaded)
                        tmvRemaining.Duration = internalPlayer.MediaDuration;
                    else
                    {
                        tmvRemaining.Duration = TimeSpan.Zero;
                        lblPlay.Enabled = false;
                    }
                    tmvElapsed.Duration = TimeSpan.Zero;
                    break;
            }
        }

        private void cpbPlaying_ValueChangeRequested(object sender, ValueChangeRequestedEventArgs e)
        {
            // The clicked sample position becomes a time. In ApplyMode clicks at or outside the
            // marks are refused: with marks 10 s..60 s at 44100 Hz, a click at sample 441000
            // equals MarkIn and is ignored.
            TimeSpan seekTime = this.SamplePosToTimeSpan(e.RequestedValue);
            if (MarkInOutMode == PlayerMarkInOutMode.ApplyMode && (seekTime <= MarkIn ||
                seekTime >= MarkOut))
                return;

            // In the other modes, seeking at or outside the marks clears the PlayItem's marks
            // first. In Disabled mode the marks are Zero..MaxValue, so only a click at sample 0
            // clears them.
            if (seekTime >= MarkOut || seekTime <= MarkIn)
                playItem.ClearMarkinOut();
            
            this.internalPlayer.Seek(e.RequestedValue);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 50 ms while timer1 is enabled, which is only in the Playing state.
            cpbPlaying.Value = internalPlayer.GetSamplePosition();
            SetMarkInOutButtonsEnable(internalPlayer.GetPositionDuration());
            SetPositionToTimers();
        }

        private void SetMarkInOutButtonsEnable(TimeSpan position)
        {
            // In can be set only before the out mark, and Out only after the in mark. With marks
            // 0..MaxValue at position 0, In is enabled and Out disabled, since 0 > 0 is false.
            lblMarkIn.Enabled = position < MarkOut;
            lblMarkOut.Enabled = position > MarkIn;
        }
        
        /// <summary>
        /// Shared MouseEnter handler for the transport and mark buttons; lblPause_MouseLeave
        /// restores their colour.
        /// </summary>
        private void label2_MouseEnter(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.ForeColor = Color.LightGoldenrodYellow;
        }

        private void lblPause_MouseLeave(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.ForeColor = Color.Lavender;
        }

        private void lblStop_Click(object sender, EventArgs e)
        {
            this.internalPlayer.Stop(true);
        }

        private void lblPause_Click(object sender, EventArgs e)
        {
            this.internalPlayer.Pause();
        }

        private void lblPlay_Click(object sender, EventArgs e)
        {
            this.Play();
        }

        private void trkBar_Scroll(object sender, EventArgs e)
        {
            numericUpDown1.Value = this.trkBar.Value;
        }

        private void lblFreq_Click(object sender, EventArgs e)
        {
            ResetFrequency();
        }

        /// <summary>
        /// Ctrl alone clears the in mark to Zero. Otherwise the mark is taken from the progress
        /// bar's current sample.
        /// </summary>
        private void lblMarkIn_Click(object sender, EventArgs e)
        {
            if (ModifierKeys == Keys.Control)
                this.MarkIn = TimeSpan.Zero;
            else
                this.MarkIn = this.SamplePosToTimeSpan(cpbPlaying.Value);
        }

        /// <summary>
        /// Ctrl alone clears the out mark to MaxValue. Otherwise it is taken from the progress
        /// bar's current sample.
        /// </summary>
        private void lblMarkOut_Click(object sender, EventArgs e)
        {
            if (ModifierKeys == Keys.Control)
                this.MarkOut = TimeSpan.MaxValue;
            else
                this.MarkOut = this.SamplePosToTimeSpan(cpbPlaying.Value);
        }

        private void Player_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, and when the host turned AutoInitialize off and calls
            // Initialize(Channel) itself.
            if (AutoInitialize && !DesignMode)
                this.Initialize();
        }
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // The up-down is where the speed is applied: a value of 150 sets Speed to 1.5.
            // trkBar_Scroll feeds it, so dragging and typing take the same path.
            trkBar.Value = (int)numericUpDown1.Value;
            internalPlayer.Speed = trkBar.Value / 100F;
        }

        private void trkBar_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the up-down enabled in step with the speed bar, which the status handler
            // toggles.
            numericUpDown1.Enabled = trkBar.Enabled;
        }

        private void Player_SizeChanged(object sender, EventArgs e)
        {
            // Repaints the whole control on resize.
            Invalidate();
        }

        private void trkBarVolume_Scroll(object sender, EventArgs e)
        {
            this.numVolum.Value = trkBarVolume.Value;
        }

        private void numVolum_ValueChanged_1(object sender, EventArgs e)
        {
            // Volume percentage to gain: 75 becomes 0.75 and 100 becomes 1.0. trkBarVolume_Scroll
            // routes drags through here.
            trkBarVolume.Value = (int)numVolum.Value;
            internalPlayer.Volume = (float)numVolum.Value / 100f;
        }

        private void trkBarVolume_EnabledChanged(object sender, EventArgs e)
        {
            this.numVolum.Enabled = trkBarVolume.Enabled;
        }
        /// <summary>
        /// Raised synchronously on the thread that changed the mark, which in ApplyMode is
        /// whichever thread the PlayItem raised its event on.
        /// </summary>
        protected virtual void OnMarkInChanged(EventArgs e)
        {
            if (markInChangedHandler != null)
                markInChangedHandler(this, e);
        }

        protected virtual void OnMarkOutChanged(EventArgs e)
        {
            if (markOutChangedHandler != null)
                markOutChangedHandler(this, e);
        }
        protected virtual void OnIsMarkInOutReadOnlyChanged(EventArgs e)
        {
            if (isMarkInOutReadOnlyChangedHandler != null)
                this.isMarkInOutReadOnlyChangedHandler(this, e);
        }
        private void shapedContainer1_BackColorChanged(object sender, EventArgs e)
        {
            // Keeps the sliders and meters on the container's colour so the control looks uniform.
            trkBar.BackColor = trkBarVolume.BackColor = meterLeft.BackColor = meterRight.BackColor = shapedContainer1.BackColor;
        }

        private void lblMarkOut_MouseMove(object sender, MouseEventArgs e)
        {
            Label lbl = (Label)sender;
            // Turns red while Ctrl is held to show that a click clears the mark instead of setting
            // it.
            lbl.ForeColor = (ModifierKeys & Keys.Control) == Keys.Control ? Color.Red : Color.LightGoldenrodYellow;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer-created child controls; protected so derived controls can restyle them.
        /// </summary>
        private IContainer components = null;
        protected ShapedContainer shapedContainer1;
        protected GroupBox groupBox1;
        protected Label lblName;
        protected ColorProgressBar cpbPlaying;
        protected Label lblDuration;
        protected Label lblFrequency;
        protected Label lblAverage;
        protected Label lblChannelCount;
        protected Label lblBitsPerSample;
        protected Label lblPlay;
        protected Label lblStop;
        protected TrackBar trkBar;
        protected Label lblPause;
        protected System.Windows.Forms.Timer timer1;
        protected NumericUpDown numericUpDown1;
        protected Label label1;
        protected TrackBar trkBarVolume;
        protected NumericUpDown numVolum;
        protected Label label2;
        protected Label label4;
        protected Label label3;
        protected Meter meterLeft;
        protected Meter meterRight;
        protected TimeViewer tmvElapsed;
        protected TimeViewer tmvRemaining;
        protected Label lblMarkIn;
        protected Label lblMarkOut;

        /// <summary>
        /// Disposes the designer components, such as timer1; the internal player is released by
        /// Player_Disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the child controls. It sets timer1 to 50 ms, starts the transport
        /// buttons, sliders and meters disabled, hides the mark buttons until EditMode, and starts
        /// volume at 100. It also wires every handler above, including Load, which triggers
        /// auto-initialization.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.shapedContainer1 = new ShapedContainer();
            this.numericUpDown1 = new NumericUpDown();
            this.label1 = new Label();
            this.tmvElapsed = new TimeViewer();
            this.tmvRemaining = new TimeViewer();
            this.meterLeft = new Meter();
            this.meterRight = new Meter();
            this.trkBar = new TrackBar();
            this.label4 = new Label();
            this.trkBarVolume = new TrackBar();
            this.numVolum = new NumericUpDown();
            this.cpbPlaying = new ColorProgressBar();
            this.groupBox1 = new GroupBox();
            this.lblName = new Label();
            this.lblChannelCount = new Label();
            this.lblDuration = new Label();
            this.lblBitsPerSample = new Label();
            this.lblFrequency = new Label();
            this.lblAverage = new Label();
            this.lblMarkOut = new Label();
            this.lblMarkIn = new Label();
            this.lblPause = new Label();
            this.lblPlay = new Label();
            this.lblStop = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.shapedContainer1.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((ISupportInitialize)(this.trkBar)).BeginInit();
            ((ISupportInitialize)(this.trkBarVolume)).BeginInit();
            ((ISupportInitialize)(this.numVolum)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // shapedContainer1
            // 
            this.shapedContainer1.BackColor = Color.DarkSlateGray;
            this.shapedContainer1.Controls.Add(this.numericUpDown1);
            this.shapedContainer1.Controls.Add(this.label1);
            this.shapedContainer1.Controls.Add(this.tmvElapsed);
            this.shapedContainer1.Controls.Add(this.tmvRemaining);
            this.shapedContainer1.Controls.Add(this.meterLeft);
            this.shapedContainer1.Controls.Add(this.meterRight);
            this.shapedContainer1.Controls.Add(this.trkBar);
            this.shapedContainer1.Controls.Add(this.label4);
            this.shapedContainer1.Controls.Add(this.trkBarVolume);
            this.shapedContainer1.Controls.Add(this.numVolum);
            this.shapedContainer1.Controls.Add(this.cpbPlaying);
            this.shapedContainer1.Controls.Add(this.groupBox1);
            this.shapedContainer1.Controls.Add(this.lblMarkOut);
            this.shapedContainer1.Controls.Add(this.lblMarkIn);
            this.shapedContainer1.Controls.Add(this.lblPause);
            this.shapedContainer1.Controls.Add(this.lblPlay);
            this.shapedContainer1.Controls.Add(this.lblStop);
            this.shapedContainer1.Controls.Add(this.label3);
            this.shapedContainer1.Controls.Add(this.label2);
            this.shapedContainer1.Dock = DockStyle.Fill;
            this.shapedContainer1.HorizontalPincushion = 0F;
            this.shapedContainer1.Location = new Point(0, 0);
            this.shapedContainer1.Name = "shapedContainer1";
            this.shapedContainer1.ShapePadding = new Padding(4);
            this.shapedContainer1.Size = new Size(546, 215);
            this.shapedContainer1.TabIndex = 0;
            this.shapedContainer1.VerticalPincushion = 0F;
            this.shapedContainer1.BackColorChanged += new EventHandler(this.shapedContainer1_BackColorChanged);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.numericUpDown1.Enabled = false;
            this.numericUpDown1.Location = new Point(434, 98);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(44, 21);
            this.numericUpDown1.TabIndex = 41;
            this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new Point(417, 103);
            this.label1.Name = "label1";
            this.label1.Size = new Size(18, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "%";
            this.label1.Click += new EventHandler(this.lblFreq_Click);
            // 
            // tmvElapsed
            // 
            this.tmvElapsed.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tmvElapsed.AutoSize = true;
            this.tmvElapsed.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tmvElapsed.DigitHeight = 15;
            this.tmvElapsed.ForeColor = Color.PaleGreen;
            this.tmvElapsed.Location = new Point(71, 149);
            this.tmvElapsed.Margin = new Padding(0);
            this.tmvElapsed.Name = "tmvElapsed";
            this.tmvElapsed.OffSegmentAlpha = 80;
            this.tmvElapsed.RightToLeft = RightToLeft.Yes;
            this.tmvElapsed.RoundingMode = RoundingMode.ToGreaterRoundTime;
            this.tmvElapsed.Size = new Size(61, 16);
            this.tmvElapsed.TabIndex = 47;
            this.tmvElapsed.TimeFormat = TimeFormats.ThreeMinuteDigit;
            // 
            // tmvRemaining
            // 
            this.tmvRemaining.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.tmvRemaining.AutoSize = true;
            this.tmvRemaining.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tmvRemaining.DigitHeight = 15;
            this.tmvRemaining.ForeColor = Color.FromArgb(252, 197, 67);
            this.tmvRemaining.Location = new Point(415, 149);
            this.tmvRemaining.Margin = new Padding(0);
            this.tmvRemaining.Name = "tmvRemaining";
            this.tmvRemaining.OffSegmentAlpha = 80;
            this.tmvRemaining.RightToLeft = RightToLeft.Yes;
            this.tmvRemaining.Size = new Size(61, 16);
            this.tmvRemaining.TabIndex = 47;
            this.tmvRemaining.TimeFormat = TimeFormats.ThreeMinuteDigit;
            // 
            // meterLeft
            // 
            this.meterLeft.Acceleration = 0.0124406F;
            this.meterLeft.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.meterLeft.BackColor = Color.DarkSlateGray;
            this.meterLeft.CriticalRange = -18;
            this.meterLeft.Enabled = false;
            this.meterLeft.Font = new Font("Tahoma", 6F);
            this.meterLeft.ForeColor = Color.White;
            this.meterLeft.Location = new Point(6, 7);
            this.meterLeft.Margin = new Padding(24, 3, 3, 3);
            this.meterLeft.Name = "meterLeft";
            this.meterLeft.PickDelayColor = Color.FromArgb(255, 255, 0);
            this.meterLeft.Range = -48;
            this.meterLeft.RightToLeft = RightToLeft.Yes;
            this.meterLeft.ScaleNumberPositionOffset = -5;
            this.meterLeft.Size = new Size(53, 198);
            this.meterLeft.TabIndex = 46;
            this.meterLeft.TabStop = false;
            this.meterLeft.TickCount = 8;
            this.meterLeft.TickOnLeft = true;
            // 
            // meterRight
            // 
            this.meterRight.Acceleration = 0.0124406F;
            this.meterRight.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.meterRight.BackColor = Color.DarkSlateGray;
            this.meterRight.CriticalRange = -18;
            this.meterRight.Enabled = false;
            this.meterRight.Font = new Font("Tahoma", 6F);
            this.meterRight.ForeColor = Color.White;
            this.meterRight.Location = new Point(487, 7);
            this.meterRight.Margin = new Padding(3, 3, 24, 3);
            this.meterRight.Name = "meterRight";
            this.meterRight.PickDelayColor = Color.FromArgb(255, 255, 0);
            this.meterRight.Range = -48;
            this.meterRight.RightToLeft = RightToLeft.Yes;
            this.meterRight.ScaleNumberPositionOffset = -5;
            this.meterRight.Size = new Size(53, 198);
            this.meterRight.TabIndex = 46;
            this.meterRight.TabStop = false;
            this.meterRight.TickCount = 8;
            // 
            // trkBar
            // 
            this.trkBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.trkBar.BackColor = Color.DarkSlateGray;
            this.trkBar.Enabled = false;
            this.trkBar.Location = new Point(103, 98);
            this.trkBar.Name = "trkBar";
            this.trkBar.RightToLeft = RightToLeft.No;
            this.trkBar.Size = new Size(319, 45);
            this.trkBar.SmallChange = 5;
            this.trkBar.TabIndex = 39;
            this.trkBar.TickFrequency = 5;
            this.trkBar.Scroll += new EventHandler(this.trkBar_Scroll);
            this.trkBar.EnabledChanged += new EventHandler(this.trkBar_EnabledChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(66, 101);
            this.label4.Name = "label4";
            this.label4.Size = new Size(37, 13);
            this.label4.TabIndex = 45;
            this.label4.Text = "Speed";
            // 
            // trkBarVolume
            // 
            this.trkBarVolume.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.trkBarVolume.BackColor = Color.DarkSlateGray;
            this.trkBarVolume.Enabled = false;
            this.trkBarVolume.Location = new Point(103, 66);
            this.trkBarVolume.Maximum = 100;
            this.trkBarVolume.Name = "trkBarVolume";
            this.trkBarVolume.RightToLeftLayout = true;
            this.trkBarVolume.Size = new Size(319, 45);
            this.trkBarVolume.SmallChange = 5;
            this.trkBarVolume.TabIndex = 44;
            this.trkBarVolume.TickFrequency = 5;
            this.trkBarVolume.TickStyle = TickStyle.TopLeft;
            this.trkBarVolume.Value = 100;
            this.trkBarVolume.Scroll += new EventHandler(this.trkBarVolume_Scroll);
            this.trkBarVolume.EnabledChanged += new EventHandler(this.trkBarVolume_EnabledChanged);
            // 
            // numVolum
            // 
            this.numVolum.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.numVolum.Enabled = false;
            this.numVolum.Location = new Point(434, 71);
            this.numVolum.Name = "numVolum";
            this.numVolum.Size = new Size(44, 21);
            this.numVolum.TabIndex = 41;
            this.numVolum.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numVolum.ValueChanged += new EventHandler(this.numVolum_ValueChanged_1);
            // 
            // cpbPlaying
            // 
            this.cpbPlaying.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.cpbPlaying.BackColor = Color.Transparent;
            this.cpbPlaying.BorderWidth = 0;
            this.cpbPlaying.ElapsedColor = Color.Goldenrod;
            this.cpbPlaying.Location = new Point(57, 166);
            this.cpbPlaying.MaxValue = ((uint)(100u));
            this.cpbPlaying.MinValue = ((uint)(0u));
            this.cpbPlaying.Name = "cpbPlaying";
            this.cpbPlaying.OutOfMarkNotPlayedColor = Color.Silver;
            this.cpbPlaying.OutOfMarkPlayedColor = Color.DimGray;
            this.cpbPlaying.RemainingColor = SystemColors.InactiveCaptionText;
            this.cpbPlaying.Size = new Size(433, 34);
            this.cpbPlaying.TabIndex = 32;
            this.cpbPlaying.UserClickGeneratesRequest = true;
            this.cpbPlaying.Value = ((uint)(0u));
            this.cpbPlaying.XOffset = 70;
            this.cpbPlaying.YOffsetFactor = 0.2F;
            this.cpbPlaying.ValueChangeRequested += new EventHandler<ValueChangeRequestedEventArgs>(this.cpbPlaying_ValueChangeRequested);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblChannelCount);
            this.groupBox1.Controls.Add(this.lblDuration);
            this.groupBox1.Controls.Add(this.lblBitsPerSample);
            this.groupBox1.Controls.Add(this.lblFrequency);
            this.groupBox1.Controls.Add(this.lblAverage);
            this.groupBox1.Location = new Point(79, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = RightToLeft.Yes;
            this.groupBox1.Size = new Size(388, 50);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblName.ForeColor = Color.FromArgb(255, 255, 128);
            this.lblName.Location = new Point(1, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(386, 15);
            this.lblName.TabIndex = 0;
            this.lblName.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblChannelCount
            // 
            this.lblChannelCount.Anchor = AnchorStyles.Top;
            this.lblChannelCount.Font = new Font("Webdings", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(2)));
            this.lblChannelCount.ForeColor = Color.FromArgb(255, 255, 128);
            this.lblChannelCount.Location = new Point(58, 30);
            this.lblChannelCount.Margin = new Padding(0);
            this.lblChannelCount.Name = "lblChannelCount";
            this.lblChannelCount.RightToLeft = RightToLeft.No;
            this.lblChannelCount.Size = new Size(27, 17);
            this.lblChannelCount.TabIndex = 37;
            // 
            // lblDuration
            // 
            this.lblDuration.Anchor = AnchorStyles.Top;
            this.lblDuration.AutoSize = true;
            this.lblDuration.ForeColor = Color.FromArgb(255, 255, 128);
            this.lblDuration.Location = new Point(284, 32);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.RightToLeft = RightToLeft.No;
            this.lblDuration.Size = new Size(0, 13);
            this.lblDuration.TabIndex = 0;
            // 
            // lblBitsPerSample
            // 
            this.lblBitsPerSample.Anchor = AnchorStyles.Top;
            this.lblBitsPerSample.ForeColor = Color.FromArgb(255, 255, 128);
            this.lblBitsPerSample.Location = new Point(101, 32);
            this.lblBitsPerSample.Name = "lblBitsPerSample";
            this.lblBitsPerSample.RightToLeft = RightToLeft.No;
            this.lblBitsPerSample.Size = new Size(55, 13);
            this.lblBitsPerSample.TabIndex = 0;
            // 
            // lblFrequency
            // 
            this.lblFrequency.Anchor = AnchorStyles.Top;
            this.lblFrequency.ForeColor = Color.FromArgb(255, 255, 128);
            this.lblFrequency.Location = new Point(162, 32);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.RightToLeft = RightToLeft.No;
            this.lblFrequency.Size = new Size(53, 13);
            this.lblFrequency.TabIndex = 0;
            // 
            // lblAverage
            // 
            this.lblAverage.Anchor = AnchorStyles.Top;
            this.lblAverage.ForeColor = Color.FromArgb(255, 255, 128);
            this.lblAverage.Location = new Point(221, 32);
            this.lblAverage.Name = "lblAverage";
            this.lblAverage.RightToLeft = RightToLeft.No;
            this.lblAverage.Size = new Size(51, 13);
            this.lblAverage.TabIndex = 0;
            // 
            // lblMarkOut
            // 
            this.lblMarkOut.Anchor = AnchorStyles.Bottom;
            this.lblMarkOut.Enabled = false;
            this.lblMarkOut.Font = new Font("Webdings", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(2)));
            this.lblMarkOut.ForeColor = SystemColors.InactiveCaptionText;
            this.lblMarkOut.Location = new Point(296, 144);
            this.lblMarkOut.Margin = new Padding(0);
            this.lblMarkOut.Name = "lblMarkOut";
            this.lblMarkOut.RightToLeft = RightToLeft.No;
            this.lblMarkOut.Size = new Size(26, 23);
            this.lblMarkOut.TabIndex = 40;
            this.lblMarkOut.Text = "5";
            this.lblMarkOut.TextAlign = ContentAlignment.TopCenter;
            this.lblMarkOut.Visible = false;
            this.lblMarkOut.MouseLeave += new EventHandler(this.lblPause_MouseLeave);
            this.lblMarkOut.MouseMove += new MouseEventHandler(this.lblMarkOut_MouseMove);
            this.lblMarkOut.Click += new EventHandler(this.lblMarkOut_Click);
            this.lblMarkOut.MouseEnter += new EventHandler(this.label2_MouseEnter);
            // 
            // lblMarkIn
            // 
            this.lblMarkIn.Anchor = AnchorStyles.Bottom;
            this.lblMarkIn.Enabled = false;
            this.lblMarkIn.Font = new Font("Webdings", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(2)));
            this.lblMarkIn.ForeColor = SystemColors.InactiveCaptionText;
            this.lblMarkIn.Location = new Point(275, 142);
            this.lblMarkIn.Margin = new Padding(0);
            this.lblMarkIn.Name = "lblMarkIn";
            this.lblMarkIn.RightToLeft = RightToLeft.No;
            this.lblMarkIn.Size = new Size(26, 23);
            this.lblMarkIn.TabIndex = 40;
            this.lblMarkIn.Text = "6";
            this.lblMarkIn.TextAlign = ContentAlignment.TopCenter;
            this.lblMarkIn.Visible = false;
            this.lblMarkIn.MouseLeave += new EventHandler(this.lblPause_MouseLeave);
            this.lblMarkIn.MouseMove += new MouseEventHandler(this.lblMarkOut_MouseMove);
            this.lblMarkIn.Click += new EventHandler(this.lblMarkIn_Click);
            this.lblMarkIn.MouseEnter += new EventHandler(this.label2_MouseEnter);
            // 
            // lblPause
            // 
            this.lblPause.Anchor = AnchorStyles.Bottom;
            this.lblPause.Enabled = false;
            this.lblPause.Font = new Font("Webdings", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(2)));
            this.lblPause.ForeColor = SystemColors.InactiveCaptionText;
            this.lblPause.Location = new Point(251, 142);
            this.lblPause.Margin = new Padding(0);
            this.lblPause.Name = "lblPause";
            this.lblPause.RightToLeft = RightToLeft.No;
            this.lblPause.Size = new Size(26, 23);
            this.lblPause.TabIndex = 40;
            this.lblPause.Text = ";";
            this.lblPause.TextAlign = ContentAlignment.TopCenter;
            this.lblPause.Visible = false;
            this.lblPause.MouseLeave += new EventHandler(this.lblPause_MouseLeave);
            this.lblPause.Click += new EventHandler(this.lblPause_Click);
            this.lblPause.MouseEnter += new EventHandler(this.label2_MouseEnter);
            // 
            // lblPlay
            // 
            this.lblPlay.Anchor = AnchorStyles.Bottom;
            this.lblPlay.Enabled = false;
            this.lblPlay.Font = new Font("Webdings", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(2)));
            this.lblPlay.ForeColor = SystemColors.InactiveCaptionText;
            this.lblPlay.Location = new Point(251, 144);
            this.lblPlay.Margin = new Padding(0);
            this.lblPlay.Name = "lblPlay";
            this.lblPlay.RightToLeft = RightToLeft.No;
            this.lblPlay.Size = new Size(26, 23);
            this.lblPlay.TabIndex = 38;
            this.lblPlay.Text = "4";
            this.lblPlay.TextAlign = ContentAlignment.TopCenter;
            this.lblPlay.MouseLeave += new EventHandler(this.lblPause_MouseLeave);
            this.lblPlay.Click += new EventHandler(this.lblPlay_Click);
            this.lblPlay.MouseEnter += new EventHandler(this.label2_MouseEnter);
            // 
            // lblStop
            // 
            this.lblStop.Anchor = AnchorStyles.Bottom;
            this.lblStop.Enabled = false;
            this.lblStop.Font = new Font("Webdings", 17.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(2)));
            this.lblStop.ForeColor = SystemColors.InactiveCaptionText;
            this.lblStop.Location = new Point(225, 142);
            this.lblStop.Margin = new Padding(0);
            this.lblStop.Name = "lblStop";
            this.lblStop.RightToLeft = RightToLeft.No;
            this.lblStop.Size = new Size(26, 23);
            this.lblStop.TabIndex = 38;
            this.lblStop.Text = "<";
            this.lblStop.MouseLeave += new EventHandler(this.lblPause_MouseLeave);
            this.lblStop.Click += new EventHandler(this.lblStop_Click);
            this.lblStop.MouseEnter += new EventHandler(this.label2_MouseEnter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(66, 77);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 13);
            this.label3.TabIndex = 45;
            this.label3.Text = "Volume";
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Webdings", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
            this.label2.Location = new Point(416, 71);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 20);
            this.label2.TabIndex = 42;
            this.label2.Text = "X";
            // 
            // Player
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.shapedContainer1);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.ForeColor = Color.White;
            this.Name = "Player";
            this.Size = new Size(546, 215);
            this.Load += new EventHandler(this.Player_Load);
            this.SizeChanged += new EventHandler(this.Player_SizeChanged);
            this.shapedContainer1.ResumeLayout(false);
            this.shapedContainer1.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((ISupportInitialize)(this.trkBar)).EndInit();
            ((ISupportInitialize)(this.trkBarVolume)).EndInit();
            ((ISupportInitialize)(this.numVolum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
