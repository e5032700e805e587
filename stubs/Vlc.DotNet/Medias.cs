// Stand-in for Vlc.DotNet.Core.Medias (the .NET binding of libVLC): a media is known by its MRL.
// Nothing is parsed, so Duration stays zero and there are no sub-items.
using System;
using System.Collections.Generic;
using Vlc.DotNet.Core.Interops.Signatures.LibVlc.Media;

namespace Vlc.DotNet.Core.Medias
{
    public abstract class MediaBase
    {
        private readonly string mrl;

        protected MediaBase(string mrl)
        {
            this.mrl = mrl;
            SubItems = new List<MediaBase>();
        }

        public event VlcEventHandler<MediaBase, int> ParsedChanged;
        public event VlcEventHandler<MediaBase, States> StateChanged;

        public TimeSpan Duration { get; private set; }

        public IList<MediaBase> SubItems { get; private set; }

        public override string ToString()
        {
            return mrl;
        }
    }

    public class PathMedia : MediaBase
    {
        public PathMedia(string path)
            : base("file:///" + path.Replace('\\', '/'))
        {
        }
    }

    public class LocationMedia : MediaBase
    {
        public LocationMedia(string mrl)
            : base(mrl)
        {
        }
    }
}
