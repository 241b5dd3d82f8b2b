/*
 * Holds ResizeMax's limit for the longest side; its default of 0 makes ResizeMax return null.
 */
namespace ImageProcessingLibraryNew.SizeOperations
{
    public class ResizeMaxParams
    {
        private int _MaxDim;

        public int MaxDim
        {
            set { _MaxDim = value; }
            get { return _MaxDim; }
        }
    }
}
