// Replacement for the WpfAnimatedGif library: only the members that ValneVia calls.
// An Image's AnimatedSource is read frame by frame with a BitmapDecoder, and each frame is shown for the GIF's own delay.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

[assembly: XmlnsDefinition("http://wpfanimatedgif.codeplex.com", "WpfAnimatedGif")]

namespace WpfAnimatedGif
{
    public static class ImageBehavior
    {
        public static readonly DependencyProperty AnimatedSourceProperty =
            DependencyProperty.RegisterAttached("AnimatedSource", typeof(ImageSource), typeof(ImageBehavior),
                new PropertyMetadata(null, OnAnimationChanged));

        /// <summary>
        /// Defaults to Forever here, whereas WpfAnimatedGif by default uses the repeat count stored
        /// in the GIF.
        /// </summary>
        public static readonly DependencyProperty RepeatBehaviorProperty =
            DependencyProperty.RegisterAttached("RepeatBehavior", typeof(RepeatBehavior), typeof(ImageBehavior),
                new PropertyMetadata(RepeatBehavior.Forever, OnAnimationChanged));

        private static readonly DependencyProperty AnimationControllerProperty =
            DependencyProperty.RegisterAttached("AnimationController", typeof(ImageAnimationController), typeof(ImageBehavior));

        public static ImageSource GetAnimatedSource(Image image)
        {
            return (ImageSource)image.GetValue(AnimatedSourceProperty);
        }

        public static void SetAnimatedSource(Image image, ImageSource value)
        {
            image.SetValue(AnimatedSourceProperty, value);
        }

        public static void SetRepeatBehavior(Image image, RepeatBehavior value)
        {
            image.SetValue(RepeatBehaviorProperty, value);
        }

        public static ImageAnimationController GetAnimationController(Image image)
        {
            return (ImageAnimationController)image.GetValue(AnimationControllerProperty);
        }

        private static void OnAnimationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var image = (Image)d;
            image.ApplyAnimationClock(Image.SourceProperty, null);
            image.SetValue(AnimationControllerProperty, null);
            BitmapDecoder decoder = GetDecoder(GetAnimatedSource(image));
            // A source that is not a BitmapFrame or BitmapImage leaves the Image with no picture
            // here, whereas WpfAnimatedGif shows such a source as a still image.
            if (decoder == null)
                return;

            var animation = new ObjectAnimationUsingKeyFrames();
            TimeSpan time = TimeSpan.Zero;
            foreach (BitmapFrame frame in decoder.Frames)
            {
                // Frames are shown as decoded, not composed with their offsets and disposal
                // methods as WpfAnimatedGif does, so a partial GIF frame appears on its own.
                animation.KeyFrames.Add(new DiscreteObjectKeyFrame(frame, KeyTime.FromTimeSpan(time)));
                time += GetDelay(frame);
            }
            animation.Duration = time;
            animation.RepeatBehavior = (RepeatBehavior)image.GetValue(RepeatBehaviorProperty);
            image.SetValue(AnimationControllerProperty, new ImageAnimationController(image, animation));
        }

        private static BitmapDecoder GetDecoder(ImageSource source)
        {
            var frame = source as BitmapFrame;
            if (frame != null)
                return frame.Decoder;
            var bitmap = source as BitmapImage;
            if (bitmap == null)
                return null;
            Uri uri = bitmap.BaseUri != null ? new Uri(bitmap.BaseUri, bitmap.UriSource) : bitmap.UriSource;
            return BitmapDecoder.Create(uri, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }

        // A GIF keeps each frame's delay in hundredths of a second; a delay of 0 is shown as 100 ms, as browsers do.
        private static TimeSpan GetDelay(BitmapFrame frame)
        {
            var metadata = frame.Metadata as BitmapMetadata;
            object delay = metadata == null ? null : metadata.GetQuery("/grctlext/Delay");
            ushort hundredths = delay is ushort ? (ushort)delay : (ushort)0;
            return TimeSpan.FromMilliseconds(hundredths > 0 ? hundredths * 10 : 100);
        }
    }

    public class ImageAnimationController
    {
        private readonly ObjectAnimationUsingKeyFrames animation;
        private readonly AnimationClock clock;

        internal ImageAnimationController(Image image, ObjectAnimationUsingKeyFrames animation)
        {
            this.animation = animation;
            clock = animation.CreateClock();
            image.ApplyAnimationClock(Image.SourceProperty, clock);
        }

        public int FrameCount
        {
            get { return animation.KeyFrames.Count; }
        }

        public void Play()
        {
            if (clock.IsPaused)
                clock.Controller.Resume();
            else if (clock.CurrentState != ClockState.Active)
                clock.Controller.Begin();
        }

        public void Pause()
        {
            clock.Controller.Pause();
        }

        public void GotoFrame(int index)
        {
            clock.Controller.Seek(animation.KeyFrames[index].KeyTime.TimeSpan, TimeSeekOrigin.BeginTime);
        }
    }
}
