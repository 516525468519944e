/*
 * Wraps a native facade pointer and owns one unmanaged block the size of a std.fn, allocated in
 * the constructor and released through the dispose pattern. Both explicit disposal and the
 * finalizer end in cpp_destroy. Native playlist records are copied into managed PlaylistInfo
 * objects.
 */
using System;
using System.Runtime.InteropServices;

namespace PluginPlaylists
{
    internal partial class PluginPlaylistProxy : IPluginPlaylistMan, IDisposable
    {
        private unsafe CSearchMusicNativeFacade* pNativeFacade;
        private unsafe std.fn* m_ActivePlugins;

        public unsafe PluginPlaylistProxy(CSearchMusicNativeFacade* pNativeFacade)
        {
            // Only the pointer is kept; this class never frees the facade.
            this.pNativeFacade = pNativeFacade;
            
            //-----------------------------------------------------------------
            // Initialize structures
            //-----------------------------------------------------------------
            m_ActivePlugins = (std.fn*)Marshal.AllocHGlobal(sizeof(std.fn));
            *m_ActivePlugins = new std.fn();
        }

        private void UnmanagedCrap()
        {
            this.cpp_destroy();
        }

        private unsafe void cpp_destroy()
        {
            Marshal.FreeHGlobal((IntPtr)m_ActivePlugins);
            // Clearing the field leaves no dangling address in the proxy once the block is freed.
            m_ActivePlugins = null;
        }

        /// <summary>
        /// Each native field must point to a null-terminated buffer; new string copies its
        /// characters, so the result does not depend on native memory afterwards.
        /// </summary>
        private unsafe PlaylistInfo PlaylistInfoNativeToManaged(CPlaylistInfo* infoNative)
        {
            PlaylistInfo info = new PlaylistInfo();
            info.Id = new string(infoNative->Id);
            info.Title = new string(infoNative->Title);
            info.Description = new string(infoNative->Description);
            info.Thumbnail = new string(infoNative->Thumbnail);
            return info;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnmanagedCrap();
            }
            else
            {
                this.cpp_destroy();
            }
        }

        ~PluginPlaylistProxy()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Disposal has already freed the block, so the finalizer must not run Dispose(false)
            // later.
            GC.SuppressFinalize(this);
        }
    }
}
