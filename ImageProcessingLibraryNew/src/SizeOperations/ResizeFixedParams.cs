/*
 * Holds the target size for a fixed resize, which is 640 by 480 unless set otherwise.
 */
using System.Drawing;

namespace ImageProcessingLibraryNew.SizeOperations
{
    public class ResizeFixedParams 
    {
        private Size _TargetSize = new Size(640,480);

        public Size TargetSize
        {
            set { _TargetSize = value; }
            get { return _TargetSize; }
        }
    }
}
