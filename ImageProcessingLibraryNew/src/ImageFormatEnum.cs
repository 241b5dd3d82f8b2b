/*
 * Lists the image formats bmp, jpg, gif and png as enum values.
 */
namespace ImageProcessingLibraryNew
{
    public enum ImageFormatEnum
    {
        bmp,jpg,gif,png
    }
}
