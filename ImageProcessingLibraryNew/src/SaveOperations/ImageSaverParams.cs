/*
 * Holds the settings for saving a bitmap: a JPEG quality that defaults to 90 and a target file
 * path, each with plain get and set access.
 */
namespace ImageProcessingLibraryNew.SaveOperations
{
    public class ImageSaverParams
    {
        private int _jpegQuality = 90;
        private string _filePath = "";

        public int jpegQuality
        {
            set { _jpegQuality = value; }
            get { return _jpegQuality; }
        }

        public string filePath
        {
            set { _filePath = value; }
            get { return _filePath; }
        }
    }
}
