/*
 * Wraps a native facade in a proxy and uses it as an IPluginPlaylistMan.
 */
#:project ../src/PluginPlaylists.csproj
using System;
using PluginPlaylists;

unsafe
{
    CSearchMusicNativeFacade facade = new CSearchMusicNativeFacade();
    // The proxy gets the address of a stack local, which is valid only inside this unsafe block.
    using (PluginPlaylistProxy proxy = new PluginPlaylistProxy(&facade))
    {
        IPluginPlaylistMan playlists = proxy;
        Console.WriteLine($"Plugins get {playlists.GetType().Name} as their IPluginPlaylistMan.");
    }
    Console.WriteLine("Proxy disposed: the list of active plugins is freed.");
}
