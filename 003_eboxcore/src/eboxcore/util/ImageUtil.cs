using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace eboxcore.util
{
    /// <summary>
    /// 图像转换
    /// </summary>
    public class ImageUtil
    {
        /// <summary>
        /// 图像转JPEG字节
        /// </summary>
        public static byte[] ImageToBytes(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        public static Image BytesToImage(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }

        /// <summary>
        /// 位图转BMP字节
        /// </summary>
        public static byte[] BitmapToBytes(Bitmap bitmap)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Bmp);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// RGB24 像素（每点 R,G,B）转位图
        /// </summary>
        public static Bitmap RGB24ToBitmap(int width, int height, byte[] rgb)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int i = (y * width + x) * 3;
                    if (i + 2 >= rgb.Length) return bitmap;
                    bitmap.SetPixel(x, y, Color.FromArgb(rgb[i], rgb[i + 1], rgb[i + 2]));
                }
            }
            return bitmap;
        }

        /// <summary>
        /// 右下角加文字水印
        /// </summary>
        public static Bitmap AddWaterMark(Image image, string text)
        {
            Bitmap bitmap = new Bitmap(image);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            {
                SizeF size = g.MeasureString(text, font);
                g.DrawString(text, font, Brushes.Red, bitmap.Width - size.Width - 4, bitmap.Height - size.Height - 4);
            }
            return bitmap;
        }
    }
}
