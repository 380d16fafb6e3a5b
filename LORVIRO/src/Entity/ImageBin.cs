using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 图片：a stored picture, in practice a user's photo kept under the user's UID as text.
    /// Data is never null; an image with no bytes is empty.
    /// </summary>
    [Serializable]
    public class ImageBin : BaseEntity
    {
        private string _id;
        private byte[] _data;
        private string _name;
        private string _type;
        private int _length;
        private DateTime _createDate;
        private DateTime _lastUpdatedDate;
        private int _lastUpdatedUID;

        public ImageBin()
        {
            _id = string.Empty;
            _data = new byte[0];
            _name = string.Empty;
            _type = string.Empty;
        }

        public string ID { get { return _id; } set { _id = value ?? string.Empty; } }

        /// <summary>
        /// 图片数据
        /// </summary>
        public byte[] Data
        {
            get { return _data; }
            set { _data = value ?? new byte[0]; }
        }

        public string Name { get { return _name; } set { _name = value ?? string.Empty; } }

        /// <summary>
        /// 图片类型（文件扩展名）
        /// </summary>
        public string Type { get { return _type; } set { _type = value ?? string.Empty; } }

        /// <summary>
        /// 数据长度
        /// </summary>
        public int Length { get { return _length; } set { _length = value; } }

        public DateTime CreateDate { get { return _createDate; } set { _createDate = value; } }
        public DateTime LastUpdatedDate { get { return _lastUpdatedDate; } set { _lastUpdatedDate = value; } }
        public int LastUpdatedUID { get { return _lastUpdatedUID; } set { _lastUpdatedUID = value; } }

        /// <summary>
        /// 是否有图片数据
        /// </summary>
        public bool IsNotEmpty
        {
            get { return _data != null && _data.Length > 0; }
        }

        /// <summary>
        /// Raised after an image is saved; the sender is the image.
        /// </summary>
        public static event EventHandler Saved;

        /// <summary>
        /// The stored image with the id; when there is none, an empty new image that Save will
        /// store under that id.
        /// </summary>
        public static ImageBin GetImage(string id)
        {
            ImageBin image = AttService.GetImageBin(id);
            if (image == null) image = new ImageBin();
            if (string.IsNullOrEmpty(image.ID))
            {
                image.ID = id;
                image.IsNew = true;
            }
            return image;
        }

        public override void Save()
        {
            if (string.IsNullOrEmpty(ID)) throw new Exception(string.Format(Res.Messages.ErrItemEmpty, "ID"));
            Length = _data.Length;
            LastUpdatedDate = DateTime.Now;
            LastUpdatedUID = Guider.Operator == null ? -1 : Guider.Operator.UID;
            if (IsNew && CreateDate == DateTime.MinValue) CreateDate = DateTime.Now;

            AttService.SaveImageBin(this);
            IsNew = false;
            ClearErr();
            if (Saved != null) Saved(this, EventArgs.Empty);
        }

        public override void Delete()
        {
            if (IsNew) return;
            AttService.DelImageBin(this);
            IsNew = true;
            ClearErr();
        }

        protected override void UpdateData()
        {
        }

        /// <summary>
        /// The image scaled to fit inside width x height, keeping its proportions.
        /// </summary>
        public static Image ChangeImageSize(Image image, int width, int height)
        {
            if (image == null || width <= 0 || height <= 0) return image;
            double scale = Math.Min((double)width / image.Width, (double)height / image.Height);
            int w = Math.Max(1, (int)Math.Round(image.Width * scale));
            int h = Math.Max(1, (int)Math.Round(image.Height * scale));
            Bitmap result = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, w, h);
            }
            return result;
        }

        /// <summary>
        /// The image cut to the proportions of width x height (centred) and scaled to exactly
        /// that size, as a user photo.
        /// </summary>
        public static Image ConvertImageToAvatarSize(Image image, int width, int height)
        {
            if (image == null || width <= 0 || height <= 0) return image;
            double target = (double)width / height;
            int srcW = image.Width;
            int srcH = image.Height;
            if ((double)srcW / srcH > target)
                srcW = (int)Math.Round(srcH * target);
            else
                srcH = (int)Math.Round(srcW / target);
            Rectangle source = new Rectangle((image.Width - srcW) / 2, (image.Height - srcH) / 2, srcW, srcH);
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(0, 0, width, height), source, GraphicsUnit.Pixel);
            }
            return result;
        }

        /// <summary>
        /// Writes the image as a terminal photo: 16-bit RGB565 pixels (little-endian), rows from
        /// the top, 90 x 120 pixels for the 21600-byte buffer (3:4 like the avatar). The picture
        /// is scaled to the number of pixels the buffer holds.
        /// </summary>
        public static void ConvertImageTo16bitBmp(Image image, ref byte[] data)
        {
            if (image == null || data == null) return;
            int pixels = data.Length / 2;
            // width:height = 3:4
            int width = Math.Max(1, (int)Math.Floor(Math.Sqrt(pixels * 3.0 / 4.0)));
            int height = Math.Max(1, pixels / width);
            using (Bitmap bmp = (Bitmap)ConvertImageToAvatarSize(image, width, height))
            {
                int offset = 0;
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        if (offset + 1 >= data.Length) return;
                        Color c = bmp.GetPixel(x, y);
                        int rgb565 = ((c.R >> 3) << 11) | ((c.G >> 2) << 5) | (c.B >> 3);
                        data[offset] = (byte)(rgb565 & 0xFF);
                        data[offset + 1] = (byte)(rgb565 >> 8);
                        offset += 2;
                    }
                }
            }
        }
    }
}
