/*
 * Checks that both Dispose() and Dispose(false) leave the proxy's m_ActivePlugins pointer null,
 * reaching its private members through UnsafeAccessor.
 */
using System.Runtime.CompilerServices;
using PluginPlaylists;
using Xunit;

public unsafe class PluginPlaylistProxyTests
{
    /// <summary>
    /// Returns the field by ref, so each read sees the proxy's current pointer.
    /// </summary>
    [UnsafeAccessor(UnsafeAccessorKind.Field, Name = "m_ActivePlugins")]
    private static extern ref std.fn* ActivePlugins(PluginPlaylistProxy proxy);

    [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "Dispose")]
    private static extern void Dispose(PluginPlaylistProxy proxy, bool disposing);

    [Fact]
    public void DisposeAndFinalizerFreeTheActivePluginList()
    {
        CSearchMusicNativeFacade facade = new CSearchMusicNativeFacade();
        PluginPlaylistProxy disposed = new PluginPlaylistProxy(&facade);
        PluginPlaylistProxy finalized = new PluginPlaylistProxy(&facade);
        // A non-null pointer after construction makes the later null checks meaningful.
        Assert.True(ActivePlugins(disposed) != null);

        disposed.Dispose();
        Dispose(finalized, false);

        Assert.True(ActivePlugins(disposed) == null);
        Assert.True(ActivePlugins(finalized) == null);
    }
}
