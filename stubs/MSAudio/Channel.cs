// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
namespace MSAudio
{
    /// <summary>
    /// An output channel of the sound device.
    /// </summary>
    public class Channel
    {
    }
}
