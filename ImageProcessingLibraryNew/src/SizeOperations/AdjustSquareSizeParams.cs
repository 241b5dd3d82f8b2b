/*
 * Holds the settings for fitting an image into a square: the square's size, 100 by 100 by default,
 * and a background colour, white by default.
 */
using System.Drawing;

namespace ImageProcessingLibraryNew.SizeOperations
{
    public class AdjustSquareSizeParams
    {
        private Size _SquareSize = new Size(100, 100);
        private Color _BackGroundColor = Color.White;

        public Size SquareSize
        {
            set { _SquareSize = value; }
            get { return _SquareSize; }
        }

        public Color BackGroundColor
        {
            set { _BackGroundColor = value; }
            get { return _BackGroundColor; }
        }
    }
}
