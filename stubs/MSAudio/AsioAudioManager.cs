// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
namespace MSAudio
{
    public static class AsioAudioManager
    {
        public static bool IsAudioDriverInitialized { get; private set; }

        public static void InitializeAudioDriver(string driverName)
        {
            IsAudioDriverInitialized = true;
        }
    }
}
