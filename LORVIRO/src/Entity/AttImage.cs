using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 考勤照片：the photos taken at punches, kept as files
    /// UserData\photo-log\yyyy\MM\dd\yyMMdd-HHmmss-DIN.jpg beside the program (the layout the
    /// monitor writes). ImageCount counts the files the Delete methods remove.
    /// </summary>
    public class AttImage
    {
        private int _imageCount;

        /// <summary>
        /// 已删除的照片数
        /// </summary>
        public int ImageCount
        {
            get { return _imageCount; }
            set { _imageCount = value; }
        }

        /// <summary>
        /// 照片根目录
        /// </summary>
        public static string PhotoFolder
        {
            get { return Path.Combine(Path.Combine(Application.StartupPath, "UserData"), "photo-log"); }
        }

        private static string GetFileName(DateTime clock, ulong din)
        {
            string folder = Path.Combine(Path.Combine(Path.Combine(PhotoFolder, clock.Year.ToString()), clock.ToString("MM")), clock.ToString("dd"));
            return Path.Combine(folder, string.Format("{0:yyMMdd-HHmmss}-{1}.jpg", clock, din));
        }

        /// <summary>
        /// The photo file of the punch, or "" when there is none.
        /// </summary>
        public string ImagePathAndName(AttRecord record)
        {
            if (record == null) return string.Empty;
            string file = GetFileName(record.Clock, record.DIN);
            return File.Exists(file) ? file : string.Empty;
        }

        /// <summary>
        /// The photo of the punch (an empty image when there is none).
        /// </summary>
        public ImageBin GetRecordImage(AttRecord record)
        {
            ImageBin image = new ImageBin();
            string file = ImagePathAndName(record);
            if (file.Length > 0)
            {
                image.Data = File.ReadAllBytes(file);
                image.Name = Path.GetFileName(file);
                image.Type = "jpg";
                image.Length = image.Data.Length;
            }
            return image;
        }

        /// <summary>
        /// Shows the image in the box, or the "no picture" image when it holds no data.
        /// </summary>
        public void ShowImage(PictureBox pictureBox, ImageBin image)
        {
            if (pictureBox == null) return;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            if (image != null && image.Data != null && image.Data.Length > 0)
            {
                using (MemoryStream ms = new MemoryStream(image.Data))
                {
                    pictureBox.Image = new Bitmap(Image.FromStream(ms));
                }
            }
            else
            {
                pictureBox.Image = Res.Images.NoPicture;
            }
        }

        /// <summary>
        /// Renames the punch's photo when its time is changed, so it stays found.
        /// </summary>
        public void ChangeImageName(AttRecord record, DateTime newTime)
        {
            string file = ImagePathAndName(record);
            if (file.Length == 0) return;
            string target = GetFileName(newTime, record.DIN);
            if (string.Equals(file, target, StringComparison.OrdinalIgnoreCase)) return;
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            if (File.Exists(target)) File.Delete(target);
            File.Move(file, target);
        }

        /// <summary>
        /// Deletes every photo of the DIN under folder.
        /// </summary>
        public void DeleteDinImage(int din, string folder)
        {
            if (!Directory.Exists(folder)) return;
            string suffix = "-" + din.ToString() + ".jpg";
            foreach (string file in Directory.GetFiles(folder, "*.jpg", SearchOption.AllDirectories))
            {
                if (file.EndsWith(suffix, StringComparison.OrdinalIgnoreCase)) DeleteFile(file);
            }
        }

        /// <summary>
        /// Deletes the photos under folder taken before the given date.
        /// </summary>
        public void DeleteImage(DateTime before, string folder)
        {
            if (!Directory.Exists(folder)) return;
            foreach (string file in Directory.GetFiles(folder, "*.jpg", SearchOption.AllDirectories))
            {
                DateTime clock;
                if (TryGetClock(file, out clock) && clock < before) DeleteFile(file);
            }
        }

        /// <summary>
        /// Deletes the photos taken from fromDate up to (not including) toDate.
        /// </summary>
        public void DeleteSpanTimeImage(DateTime fromDate, DateTime toDate)
        {
            if (!Directory.Exists(PhotoFolder)) return;
            foreach (string file in Directory.GetFiles(PhotoFolder, "*.jpg", SearchOption.AllDirectories))
            {
                DateTime clock;
                if (TryGetClock(file, out clock) && clock >= fromDate && clock < toDate) DeleteFile(file);
            }
        }

        private void DeleteFile(string file)
        {
            File.Delete(file);
            _imageCount++;
        }

        /// <summary>
        /// Reads the punch time from a name like 170305-143000-12.jpg.
        /// </summary>
        private static bool TryGetClock(string file, out DateTime clock)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            clock = DateTime.MinValue;
            if (name.Length < 13) return false;
            return DateTime.TryParseExact(name.Substring(0, 13), "yyMMdd-HHmmss", System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out clock);
        }
    }
}
