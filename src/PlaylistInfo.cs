/*
 * Holds a playlist's id, title, description and thumbnail as settable strings, null until
 * assigned.
 */
namespace PluginPlaylists
{
    public class PlaylistInfo
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Thumbnail { get; set; }
    }
}
