// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// RLYN060: the maker's USB fingerprint reader, simulated. The reader is always attached. A finger
// lies on it while the text file Reader\finger.txt exists beside the program; the file's text
// names the finger (the same text is the same finger). While it lies there the pressed area
// rises from 30 to 60 within about 0.6 s and then holds; removing the file lifts the finger.
// The image is a grey ridge pattern made from the finger's name, a template is a hash stream of
// the image (as long as the caller's buffer), so the same finger always gives the same template.
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Riss.Devices.Reader
{
    public static class RLYN060
    {
        private const int BadQuality = -11;
        private const int NotSameFinger = -12;
        private const int ImageWidth = 256;
        private const int ImageHeight = 288;
        private static readonly object SyncRoot = new object();
        private static string lastFinger;
        private static DateTime pressStart = DateTime.MinValue;
        private static string imageFinger;
        private static byte[] image;

        /// <summary>The file whose text names the finger lying on the reader.</summary>
        public static string FingerFile
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reader"), "finger.txt"); }
        }

        /// <summary>Folder of the reader's local template store; the simulated reader keeps none.</summary>
        public static int SetDatabasePath(string path)
        {
            return 0;
        }

        public static int Initialize()
        {
            return 0;
        }

        /// <summary>The finger lying on the reader now, or null.</summary>
        private static string Finger()
        {
            lock (SyncRoot)
            {
                string name;
                try
                {
                    name = File.Exists(FingerFile) ? File.ReadAllText(FingerFile).Trim() : null;
                }
                catch (IOException)
                {
                    name = lastFinger;
                }
                if (name == null)
                    pressStart = DateTime.MinValue;
                else if (pressStart == DateTime.MinValue)
                    pressStart = DateTime.Now;
                lastFinger = name;
                return name;
            }
        }

        public static int CaptureFingerImage(byte[] buffer, out int width, out int height, out int captured)
        {
            width = 0;
            height = 0;
            captured = 0;
            string finger = Finger();
            if (finger == null) return 0;
            if (buffer == null || buffer.Length < ImageWidth * ImageHeight) return BadQuality;
            lock (SyncRoot)
            {
                if (image == null || imageFinger != finger)
                {
                    image = MakeImage(finger);
                    imageFinger = finger;
                }
                Array.Copy(image, buffer, image.Length);
            }
            width = ImageWidth;
            height = ImageHeight;
            captured = 1;
            return 0;
        }

        /// <summary>Pressed area 0 (no finger) to 60.</summary>
        public static int IsFingerPress(out int pressed)
        {
            pressed = 0;
            if (Finger() == null) return 0;
            double ms = (DateTime.Now - pressStart).TotalMilliseconds;
            pressed = (int)Math.Min(60, 30 + ms * 50 / 1000);
            return 0;
        }

        /// <summary>
        /// Rings around a centre taken from the name, grey values 28-228.
        /// </summary>
        private static byte[] MakeImage(string finger)
        {
            byte[] seed = Hash(Encoding.UTF8.GetBytes(finger));
            double cx = ImageWidth * (0.3 + 0.4 * seed[0] / 255.0);
            double cy = ImageHeight * (0.3 + 0.4 * seed[1] / 255.0);
            double period = 6 + seed[2] % 5;
            double twist = (seed[3] - 128) / 2000.0;
            byte[] data = new byte[ImageWidth * ImageHeight];
            for (int y = 0; y < ImageHeight; y++)
            {
                for (int x = 0; x < ImageWidth; x++)
                {
                    double dx = x - cx;
                    double dy = y - cy;
                    double r = Math.Sqrt(dx * dx + dy * dy) + twist * dx * dy;
                    data[y * ImageWidth + x] = (byte)(128 + 100 * Math.Sin(2 * Math.PI * r / period));
                }
            }
            return data;
        }

        public static int CreateTemplate(byte[] image, int width, int height, byte[] template)
        {
            if (image == null || width <= 0 || height <= 0 || image.Length < width * height || template == null) return BadQuality;
            byte first = image[0];
            bool blank = true;
            for (int i = 1; i < width * height && blank; i++)
            {
                blank = image[i] == first;
            }
            if (blank) return BadQuality;
            byte[] seed;
            using (SHA1 sha = SHA1.Create())
            {
                seed = sha.ComputeHash(image, 0, width * height);
            }
            // Blocks of SHA1(seed + block number) until the buffer is full.
            byte[] input = new byte[seed.Length + 4];
            Array.Copy(seed, input, seed.Length);
            for (int offset = 0, block = 0; offset < template.Length; block++)
            {
                Array.Copy(BitConverter.GetBytes(block), 0, input, seed.Length, 4);
                byte[] part = Hash(input);
                int count = Math.Min(part.Length, template.Length - offset);
                Array.Copy(part, 0, template, offset, count);
                offset += count;
            }
            return 0;
        }

        /// <summary>
        /// Byte by byte the value at least two presses share; presses of different fingers (fewer
        /// than half of the bytes shared) are refused.
        /// </summary>
        public static int GetTemplateForRegister(byte[] template1, byte[] template2, byte[] template3, byte[] registerTemplate)
        {
            int length = Math.Min(Math.Min(template1.Length, template2.Length), Math.Min(template3.Length, registerTemplate.Length));
            int shared = 0;
            for (int i = 0; i < length; i++)
            {
                if (template1[i] == template2[i] || template1[i] == template3[i])
                {
                    registerTemplate[i] = template1[i];
                    shared++;
                }
                else
                {
                    registerTemplate[i] = template2[i];
                    if (template2[i] == template3[i]) shared++;
                }
            }
            return shared * 2 >= length ? 0 : NotSameFinger;
        }

        /// <summary>The register template in the form CreateTemplate gives (the same bytes here).</summary>
        public static int ConvertTemplate(byte[] registerTemplate, byte[] verifyTemplate)
        {
            Array.Copy(registerTemplate, verifyTemplate, Math.Min(registerTemplate.Length, verifyTemplate.Length));
            return 0;
        }

        public static int RemoveAll()
        {
            return 0;
        }

        private static byte[] Hash(byte[] data)
        {
            using (SHA1 sha = SHA1.Create())
            {
                return sha.ComputeHash(data);
            }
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
