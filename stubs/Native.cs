// Stand-in for the host program's native side, which is not part of this project.
namespace PluginPlaylists
{
    internal struct CSearchMusicNativeFacade
    {
    }

    internal unsafe struct CPlaylistInfo
    {
        public fixed char Id[256];
        public fixed char Title[256];
        public fixed char Description[256];
        public fixed char Thumbnail[256];
    }
}

namespace std
{
    internal struct fn
    {
    }
}
