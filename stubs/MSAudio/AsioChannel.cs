// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
namespace MSAudio
{
    public class AsioChannel : Channel
    {
        public string DriverName { get; set; }
    }
}
