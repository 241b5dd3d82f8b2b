using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace ExpoCanina.Tests
{
    /// <summary>Reads back the PNG pictures that an RTF document embeds.</summary>
    public static class RtfReader
    {
        public static List<Bitmap> Pictures(string rtf)
        {
            List<Bitmap> pictures = new List<Bitmap>();
            foreach (Match m in Regex.Matches(rtf, @"\{\\pict\\pngblip[^\r\n]*\r?\n([0-9a-f\r\n]+)\}"))
            {
                string hex = Regex.Replace(m.Groups[1].Value, @"\s", "");
                byte[] png = new byte[hex.Length / 2];
                for (int i = 0; i < png.Length; i++)
                    png[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
                pictures.Add(new Bitmap(new MemoryStream(png)));
            }
            return pictures;
        }
    }
}
