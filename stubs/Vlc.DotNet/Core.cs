// Stand-in for Vlc.DotNet.Core (the .NET binding of libVLC): only the members that ValneVia calls.
// It loads no libVLC: nothing is decoded or played.
using System;

namespace Vlc.DotNet.Core
{
    public delegate void VlcEventHandler<TSender, TData>(TSender sender, VlcEventArgs<TData> e);

    public class VlcEventArgs<TData> : EventArgs
    {
        public VlcEventArgs(TData data)
        {
            Data = data;
        }

        public TData Data { get; private set; }
    }

    public static class VlcContext
    {
        // Frees what the engine holds; the stand-in holds nothing.
        public static void CloseAll()
        {
        }
    }
}

namespace Vlc.DotNet.Core.Interops.Signatures.LibVlc.MediaListPlayer
{
    public enum PlaybackModes
    {
        Default,
        Loop
    }
}

namespace Vlc.DotNet.Core.Interops.Signatures.LibVlc.Media
{
    public enum States
    {
        NothingSpecial,
        Ended
    }
}
