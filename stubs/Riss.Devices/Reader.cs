// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// RLYN060: the maker's USB fingerprint reader. No reader is attached here: Initialize and every
// reader call answer NoReader (-1); only the image conversion, which needs no reader, works.
using System;
using System.Drawing;

namespace Riss.Devices.Reader
{
    public static class RLYN060
    {
        private const int NoReader = -1;
        private static string databasePath;

        /// <summary>Folder of the reader's local template store.</summary>
        public static int SetDatabasePath(string path)
        {
            databasePath = path;
            return 0;
        }

        public static int Initialize()
        {
            return NoReader;
        }

        public static int CaptureFingerImage(byte[] buffer, out int width, out int height, out int captured)
        {
            width = 0;
            height = 0;
            captured = 0;
            return NoReader;
        }

        public static int IsFingerPress(out int pressed)
        {
            pressed = 0;
            return NoReader;
        }

        public static int CreateTemplate(byte[] image, int width, int height, byte[] template)
        {
            return NoReader;
        }

        public static int GetTemplateForRegister(byte[] template1, byte[] template2, byte[] template3, byte[] registerTemplate)
        {
            return NoReader;
        }

        public static int ConvertTemplate(byte[] registerTemplate, byte[] verifyTemplate)
        {
            return NoReader;
        }

        public static int RemoveAll()
        {
            return NoReader;
        }

        /// <summary>An 8-bit grey image (one byte per pixel, row by row) as a Bitmap.</summary>
        public static Bitmap ImageBufferToBitmap(byte[] buffer, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int grey = buffer[y * width + x];
                    bitmap.SetPixel(x, y, Color.FromArgb(grey, grey, grey));
                }
            }
            return bitmap;
        }
    }
}
