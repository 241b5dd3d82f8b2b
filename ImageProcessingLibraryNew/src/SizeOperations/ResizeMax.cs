/*
 * Scales a bitmap so that its longer side equals a given maximum while the aspect ratio is kept.
 * The result is a new 24-bit RGB bitmap with the source's resolution, first filled with the
 * source's top-left pixel colour and then drawn with bicubic interpolation. A source side or
 * maximum below 5 gives null.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ImageProcessingLibraryNew.SizeOperations
{
    class ResizeMax
    {
        public Bitmap Work(Bitmap bmp, ResizeMaxParams parameters)
        {
            int orgW = bmp.Width;
            int orgH = bmp.Height;

            if (orgW < 5 || orgH < 5)
                return null;

            int maxDim = parameters.MaxDim;

            if (maxDim < 5)
                return null;

            int targetW = 0;
            int targetH = 0;

            double aspectRatio = (double)orgW / orgH;

            // Landscape and square images fix the width and portrait images fix the height, and
            // the other side is rounded up. For example, 800x600 with MaxDim 400 gives 400x300,
            // and 600x800 gives 300x400. A MaxDim larger than the source enlarges the image.
            if (aspectRatio >= 1)
            {
                targetW = maxDim;
                targetH = (int)Math.Ceiling(orgH * ((double)maxDim / orgW));
            }
            else
            {
                targetW = (int)Math.Ceiling(orgW * ((double)maxDim / orgH));
                targetH = maxDim;
            }

            Bitmap result = new Bitmap(targetW, targetH, PixelFormat.Format24bppRgb);

            result.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);

            using (Graphics g = Graphics.FromImage(result))
            {
                //fill bg color
                Color clr = bmp.GetPixel(0, 0);
                // Alpha is dropped from the sampled colour because the target bitmap has no alpha
                // channel.
                Color bgColor = Color.FromArgb(clr.R, clr.G, clr.B);
                Brush b = new SolidBrush(bgColor);
                g.FillRectangle(b, 0, 0, targetW, targetH);
                b.Dispose();
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                g.DrawImage(bmp, new Rectangle(0, 0, targetW, targetH),
                                        new Rectangle(0, 0, orgW, orgH),
                                        GraphicsUnit.Pixel);
            }

            return result;
        }
    }
}
