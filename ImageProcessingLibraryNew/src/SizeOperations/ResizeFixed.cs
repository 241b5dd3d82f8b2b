/*
 * Stretches a bitmap to an exact target size without keeping its aspect ratio. It returns a new
 * 24-bit bitmap at the source's resolution, or null when the source or the target is under 5
 * pixels on a side.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ImageProcessingLibraryNew.SizeOperations
{
    class ResizeFixed
    {
        public Bitmap Work(Bitmap bmp, ResizeFixedParams parameters)
        {
            // Check Sizes
            int w0 = bmp.Width;
            int h0 = bmp.Height;
            if (w0 < 5 || h0 < 5)
            {
                // Size is too small
                return null;
            }
            int w, h;
            w = parameters.TargetSize.Width;
            h = parameters.TargetSize.Height;
            if (w < 5 || h < 5)
            {
                // Size is too small
                return null;
            }

            // Make output bitmap
            Bitmap result = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            result.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);

            using (Graphics g = Graphics.FromImage(result))
            {
                Color edgeColor = bmp.GetPixel(0, 0);  // Use upper-left pixel as edge color.
                // Only R, G and B are kept, so the fill is opaque, and transparent parts of the
                // source show this top-left colour in the alpha-free output.
                Color color = Color.FromArgb(edgeColor.R, edgeColor.G, edgeColor.B);
                System.Drawing.Brush brush = new SolidBrush(color);
                g.FillRectangle(brush, 0, 0, w, h);
                brush.Dispose();

                // High quality
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The whole source rectangle maps onto the whole target, so each axis scales on
                // its own: 200x100 into 100x100 halves the width and keeps the height.
                g.DrawImage(bmp, new Rectangle(0, 0, w,h), new Rectangle(0, 0, w0, h0), GraphicsUnit.Pixel);
            }
            return result;
        }
    }

}
