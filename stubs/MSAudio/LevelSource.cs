// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
namespace MSAudio
{
    /// <summary>
    /// The level of one channel of a player, as MSAudio.Controls.Meter reads it.
    /// </summary>
    public class LevelSource
    {
        private readonly Player player;
        private readonly int channel;

        internal LevelSource(Player player, int channel)
        {
            this.player = player;
            this.channel = channel;
        }

        /// <summary>
        /// The peak near the play position, from 0 to 1, times the volume; 0 while not playing.
        /// </summary>
        public float Level
        {
            get { return player.GetPeak(channel); }
        }
    }
}
