// Stand-in for Vlc.DotNet.Wpf.VlcControl (the WPF control of the libVLC binding).
// It renders nothing: every value is kept as set, and VideoSource shows a small blank frame once a media plays.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops.Signatures.LibVlc.MediaListPlayer;
using Vlc.DotNet.Core.Medias;

namespace Vlc.DotNet.Wpf
{
    public class VlcControl : Control
    {
        public static readonly DependencyProperty VideoSourceProperty =
            DependencyProperty.Register("VideoSource", typeof(ImageSource), typeof(VlcControl));

        public VlcControl()
        {
            AudioProperties = new VlcAudioProperties { Volume = 100 };
            VideoProperties = new VlcVideoProperties();
            Rate = 1;
        }

        /// <summary>
        /// Neither event is raised in this stub, unlike the library control, which raises them as
        /// playback advances.
        /// </summary>
        public event VlcEventHandler<VlcControl, float> PositionChanged;
        public event VlcEventHandler<VlcControl, TimeSpan> TimeChanged;

        public MediaBase Media { get; set; }
        public float Position { get; set; }
        public float Rate { get; set; }
        public PlaybackModes PlaybackMode { get; set; }
        public VlcAudioProperties AudioProperties { get; private set; }
        public VlcVideoProperties VideoProperties { get; private set; }

        public ImageSource VideoSource
        {
            get { return (ImageSource)GetValue(VideoSourceProperty); }
            set { SetValue(VideoSourceProperty, value); }
        }

        public void Play()
        {
            if (Media != null && VideoSource == null)
            {
                var frame = BitmapSource.Create(2, 2, 96, 96, PixelFormats.Bgr32, null, new byte[2 * 2 * 4], 2 * 4);
                frame.Freeze();
                VideoSource = frame;
            }
        }

        public void Play(MediaBase media)
        {
            Media = media;
            Play();
        }

        /// <summary>
        /// Empty here, while the library control pauses playback.
        /// </summary>
        public void Pause()
        {
        }

        public void Stop()
        {
            Position = 0;
        }
    }

    public class VlcAudioProperties
    {
        public int Volume { get; set; }
        public bool IsMute { get; set; }
    }

    public class VlcVideoProperties
    {
        public Size Size { get; set; }
        public string AspectRatio { get; set; }
    }
}
