// Stand-in for a control of the maker's MSAudio library, which can't be had: written from its callers in LanroTia.
namespace MSAudio.Controls
{
    public enum MarkType
    {
        In,
        Out
    }
}
