// Stand-in for OpenCvSharp.Extensions (OpenCvSharp4.Extensions is not served here): only the
// BitmapConverter members that Form1's circle removal calls, done by copying pixel rows with
// OpenCvSharp's own calls.
using System.Drawing;
using System.Drawing.Imaging;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        /// <summary>
        /// A bitmap becomes a 4-channel Mat in BGRA order, the memory order of Format32bppArgb.
        /// </summary>
        public static Mat ToMat(this Bitmap src)
        {
            BitmapData data = src.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.ReadOnly,
                PixelFormat.Format32bppArgb);
            try
            {
                using (Mat pixels = Mat.FromPixelData(src.Height, src.Width, MatType.CV_8UC4, data.Scan0, data.Stride))
                {
                    return pixels.Clone();
                }
            }
            finally
            {
                src.UnlockBits(data);
            }
        }

        /// <summary>
        /// A 1-channel Mat becomes a 32bpp ARGB bitmap whose red, green and blue are its grey values.
        /// </summary>
        public static Bitmap ToBitmap(Mat src)
        {
            Bitmap dst = new Bitmap(src.Cols, src.Rows, PixelFormat.Format32bppArgb);
            BitmapData data = dst.LockBits(new Rectangle(0, 0, dst.Width, dst.Height), ImageLockMode.WriteOnly,
                PixelFormat.Format32bppArgb);
            try
            {
                using (Mat pixels = Mat.FromPixelData(src.Rows, src.Cols, MatType.CV_8UC4, data.Scan0, data.Stride))
                {
                    Cv2.CvtColor(src, pixels, ColorConversionCodes.GRAY2BGRA);
                }
            }
            finally
            {
                dst.UnlockBits(data);
            }

            return dst;
        }
    }
}
