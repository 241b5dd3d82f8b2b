using System.Drawing;
using System.Drawing.Imaging;

namespace ImageProcessingLibraryNew.SaveOperations
{
    /// <summary>
    /// Saves in the format that the file's extension names (gif, jpg or jpeg, png), JPEG at
    /// jpegQuality; any failure, an unknown extension included, answers false.
    /// </summary>
    class ImageSaver
    {
        public bool Work(Bitmap bmp, ImageSaverParams parameters)
        {
            try
            {
                switch (GenericUtilitties.GetImageFormatEnumFromFilename(parameters.filePath))
                {
                    case ImageFormatEnum.jpg:
                        EncoderParameters encoderParameters = new EncoderParameters(1);
                        encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)parameters.jpegQuality);
                        bmp.Save(parameters.filePath, JpegCodec(), encoderParameters);
                        break;
                    case ImageFormatEnum.gif:
                        bmp.Save(parameters.filePath, ImageFormat.Gif);
                        break;
                    default:
                        bmp.Save(parameters.filePath, ImageFormat.Png);
                        break;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static ImageCodecInfo JpegCodec()
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
                if (codec.FormatID == ImageFormat.Jpeg.Guid)
                    return codec;
            return null;
        }
    }
}
