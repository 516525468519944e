/*
 * Declares the playlist-manager contract that plugins receive; it has no members.
 */
namespace PluginPlaylists
{
    public interface IPluginPlaylistMan
    {
    }
}
