using System;
using System.Drawing;
using System.IO;
using ImageProcessingLibraryNew;
using ImageProcessingLibraryNew.SaveOperations;
using ImageProcessingLibraryNew.SizeOperations;

// Resizes a picture to at most 200 pixels a side, squares it on white and saves it as JPEG.
// Usage: ImageProcessingExample.exe [input picture] [output .jpg]; with no input a 640x360 one is drawn.
class Program
{
    static void Main(string[] args)
    {
        Bitmap picture;
        if (args.Length > 0)
            picture = new Bitmap(args[0]);
        else
        {
            picture = new Bitmap(640, 360);
            picture.SetResolution(96, 96);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.SteelBlue);
                g.FillEllipse(Brushes.Gold, 220, 80, 200, 200);
            }
        }
        string output = args.Length > 1 ? args[1] : Path.Combine(".", "square.jpg");

        Bitmap resized = ImageUtilitities.ResizeMax(picture, new ResizeMaxParams { MaxDim = 200 });
        if (resized == null)
        {
            // ResizeMax takes no picture smaller than 5 pixels a side
            Console.WriteLine(picture.Size + ": too small, nothing saved");
            return;
        }
        Bitmap squared = ImageUtilitities.AdjustSquareSize(resized, new AdjustSquareSizeParams { SquareSize = new Size(200, 200), BackGroundColor = Color.White });
        bool saved = ImageUtilitities.Save(squared, new ImageSaverParams { filePath = output, jpegQuality = 85 });
        Console.WriteLine(picture.Size + " -> " + resized.Size + " -> " + squared.Size + (saved ? " saved to " + output : " not saved"));
    }
}
