// Stand-in for a control of the maker's MSAudio library, which can't be had: written from its callers in LanroTia.
namespace MSAudio.Controls
{
    public enum TimeFormats
    {
        /// <summary>
        /// Whole minutes padded to three digits, a colon and two-digit seconds: 002:05.
        /// </summary>
        ThreeMinuteDigit
    }
}
