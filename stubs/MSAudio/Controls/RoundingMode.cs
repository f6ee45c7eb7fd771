// Stand-in for a control of the maker's MSAudio library, which can't be had: written from its callers in LanroTia.
namespace MSAudio.Controls
{
    public enum RoundingMode
    {
        /// <summary>
        /// A part second is dropped.
        /// </summary>
        ToSmallerRoundTime,
        /// <summary>
        /// A part second counts as a whole one.
        /// </summary>
        ToGreaterRoundTime
    }
}
