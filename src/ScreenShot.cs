/*
 * Turns the picture the player currently holds into JPEG bytes by scaling that frame, encoding it
 * once, and writing it to memory.
 */
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Vlc.DotNet.Wpf;

namespace ValneVia
{
    public static class ScreenShot
    {
        //returns the JPEG of the picture the player shows, scaled by scale
        public static byte[] GetScreenShot(VlcControl source, double scale, int quality)
        {
            BitmapSource frame = new TransformedBitmap((BitmapSource)source.VideoSource, new ScaleTransform(scale, scale));
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            // QualityLevel accepts 1 to 100; other values throw ArgumentOutOfRangeException.
            encoder.QualityLevel = quality;
            encoder.Frames.Add(BitmapFrame.Create(frame));
            using (MemoryStream stream = new MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }
    }
}
