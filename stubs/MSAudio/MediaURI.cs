// Stand-in for the maker's MSAudio engine, which can't be had: written from its callers in LanroTia.
namespace MSAudio
{
    public class MediaURI
    {
        public MediaURI(string path)
        {
            this.Path = path;
        }

        internal string Path { get; private set; }
    }
}
