/*
 * Static entry points that check their inputs and pass a bitmap and its parameter object to a new
 * instance of the matching operation class, returning that operation's result. A null bitmap or
 * null parameters gives null, or false for saving, without creating the operation.
 */
using System.Drawing;
using ImageProcessingLibraryNew.SaveOperations;
using ImageProcessingLibraryNew.SizeOperations;

namespace ImageProcessingLibraryNew
{
    public static class ImageUtilitities
    {
        public static Bitmap AdjustSquareSize(Bitmap bmp, AdjustSquareSizeParams parameters)
        {
            if (parameters == null || bmp == null)
                return null;

            AdjustSquareSize op = new AdjustSquareSize();
            return op.Work(bmp, parameters);
        }


        public static bool Save(Bitmap bmp, ImageSaverParams parameters)
        {
            if (parameters == null || bmp == null)
                return false;

            ImageSaver op = new ImageSaver();
            return op.Work(bmp, parameters);
        }

        public static Bitmap ResizeFixed(Bitmap bmp, ResizeFixedParams parameters)
        {
            if (parameters == null || bmp == null)
                return null;

            ResizeFixed op = new ResizeFixed();
            return op.Work(bmp, parameters);
        }

        /// <summary>
        /// Null can also come back from ResizeMax itself when either source side or MaxDim is below
        /// 5.
        /// </summary>
        public static Bitmap ResizeMax(Bitmap bmp, ResizeMaxParams parameters)
        {
            if (parameters == null || bmp == null)
                return null;

            ResizeMax op = new ResizeMax();
            return op.Work(bmp, parameters);
        }
    }
}
