/*
 * Static helpers that split Windows-style paths at the last backslash and the last dot, returning
 * lowercased parts, and that classify image files by extension. CheckFileType and
 * GetImageFormatEnumFromFilename accept the same four extensions, so a name that passes the first
 * maps in the second without throwing.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Resources;

namespace ImageProcessingLibraryNew
{
    public class GenericUtilitties
    {
        public GenericUtilitties()
        {
        }

        public static string getextension(string filename)
        {
            int _len = filename.Length;
            // With no dot, LastIndexOf gives -1, so the start is 0 and the whole name comes back:
            // "README" gives "readme", while "a.b.PNG" gives "png".
            int _idx = filename.LastIndexOf(".") + 1;
            return filename.Substring(_idx, _len - _idx).ToLower();
        }

        public static string getfilename(string filename)
        {
            int _len = filename.Length;
            // With no backslash the start is 0 and the whole string comes back lowercased;
            // "C:\\a\\B.png" gives "b.png".
            int _idx = filename.LastIndexOf("\\") + 1;
            return filename.Substring(_idx, _len - _idx).ToLower();
        }

        public static string getfilenamenoext(string filename)
        {
            int _len = filename.Length;
            int _idx = filename.LastIndexOf("\\") + 1;
            // Drops the extension and its dot, e.g. "C:\\a\\Photo.JPG" gives "photo"; a name
            // without a dot after the last backslash comes back whole.
            int _dot = filename.LastIndexOf(".");
            return filename.Substring(_idx, (_dot >= _idx ? _dot : _len) - _idx).ToLower();
        }


        public static string getfilepath(string filename)
        {
            // Keeps everything before the last backslash and drops the separator itself, e.g.
            // "C:\\a\\b.png" gives "c:\\a".
            int _idx = filename.LastIndexOf("\\");
            return filename.Substring(0, _idx).ToLower();
        }

        public static bool CheckFileType(string FileName)
        {
            // Path.GetExtension keeps the leading dot, which is why the case labels include it.
            String ext = Path.GetExtension(FileName);
            switch (ext.ToLower())
            {
                case ".gif":
                    return true;
                case ".jpeg":
                    return true;
                case ".jpg":
                    return true;
                case ".png":
                    return true;
            }
            return false;
        }

        public static ImageFormatEnum GetImageFormatEnumFromFilename(String FileName)
        {
            String ext = Path.GetExtension(FileName);
            switch (ext.ToLower())
            {
                case ".gif":
                    return ImageFormatEnum.gif;
                case ".jpeg":
                    return ImageFormatEnum.jpg;
                case ".jpg":
                    return ImageFormatEnum.jpg;
                case ".png":
                    return ImageFormatEnum.png;
            }
            // Both .jpeg and .jpg map to jpg; any other extension, or none, ends here in a plain
            // Exception.
            throw new Exception();
        }

    }
}
