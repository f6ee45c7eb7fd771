// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
namespace MSAudio
{
    public static class DirectSoundPlayer
    {
        /// <summary>
        /// The stand-in device has one output channel.
        /// </summary>
        public static Channel[] GetOutputChannels(bool includeDefault)
        {
            return new Channel[] { new Channel() };
        }
    }
}
