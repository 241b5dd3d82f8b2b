/*
 * Scales a bitmap to fit inside a target size while keeping its aspect ratio, centres it, and
 * returns a new 24-bit bitmap of exactly the target size with bands on the unused sides. Work
 * returns null when the source or the target is under 5 pixels on a side, so callers must handle
 * null.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;


namespace ImageProcessingLibraryNew.SizeOperations
{
    class AdjustSquareSize
    {
        public Bitmap Work( Bitmap bmp, AdjustSquareSizeParams parameters)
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
            w = parameters.SquareSize.Width;
            h = parameters.SquareSize.Height;
            if (w < 5 || h < 5)
            {
                // Size is too small
                return null;
            }

            // Calculate real output size
            double part0 = (double)w0 / h0;
            double part1 = (double)w / h;
            // Height fills the target when the source's width/height ratio is not above the
            // target's. For example, a 100x200 source into 100x100 has ratio 0.5 <= 1, so wn = 50
            // and x0 = 25.
            bool fitHeight = part0 <= part1;
            int wn = w, hn = h;
            int x0 = 0, y0 = 0;
            if (fitHeight)
            {
                wn = (int)(hn * part0);
                x0 = (int)((w - wn) / 2.0);
            }
            else
            {
                // For example, a 200x100 source into 100x100 has ratio 2, so hn = 50 and y0 = 25.
                // The casts truncate, so one band can be a pixel wider than the other.
                hn = (int)(wn / part0);
                y0 = (int)((h - hn) / 2.0);
            }

            // Make output bitmap
            Bitmap result = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            result.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);

            using (Graphics g = Graphics.FromImage(result))
            {
                Color edgeColor = bmp.GetPixel(0, 0);  // Use upper-left pixel as edge color.
                Color color = Color.FromArgb(edgeColor.R, edgeColor.G, edgeColor.B);
                System.Drawing.Brush brush = new SolidBrush(color);
                g.FillRectangle(brush, 0, 0, w, h);
                brush.Dispose();

                // High quality
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // The bands left around the drawn image take BackGroundColor.
                g.Clear(parameters.BackGroundColor);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(x0, y0, wn, hn), new Rectangle(0, 0, w0, h0), GraphicsUnit.Pixel);
            }
            return result;
        }
    }
}
