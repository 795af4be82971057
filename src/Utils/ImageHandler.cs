/*
 * Converts between images and Base64 text, the form in which images are stored. ToImageSource
 * decodes Base64 into a WPF BitmapImage for display. ImageToBase64 encodes a System.Drawing bitmap
 * in a format chosen from the file extension.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace CountdownAnniversary.Utils
{
    /// <summary>
    /// 图片处理
    /// </summary>
    public static class ImageHandler
    {
        /// <summary>
        /// 将Base64转换为ImageSource
        /// </summary>
        /// <param name="base64">需要转换的Base64</param>
        /// <returns></returns>
        public static System.Windows.Media.ImageSource ToImageSource( this string base64)
        {
            // Blank or null text yields no image rather than a decoding error; text that is not
            // valid Base64 still throws from FromBase64String.
            if (string.IsNullOrWhiteSpace(base64))
            {
                return null;
            }
            var imageBytes = Convert.FromBase64String(base64);
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.StreamSource = new MemoryStream(imageBytes);
            image.EndInit();
            return image;
        }
        /// <summary>
        /// 图片转Base64字符串
        /// </summary>
        /// <param name="bmp">Bitmap</param>
        /// <param name="fileFullName">文件名</param>
        /// <returns></returns>
        public static string ImageToBase64(this Bitmap bmp, string fileFullName)
        {
            try
            {
                MemoryStream stream = new MemoryStream();
                // Takes the lower-cased text after the last dot. For "photo.JPG" the dot is at
                // index 5, so Substring(6, 9 - 5 - 1 = 3) gives "JPG" and then "jpg". A name with
                // no dot has LastIndexOf -1, so the whole name is used.
                string type = fileFullName.Substring(fileFullName.LastIndexOf('.') + 1, fileFullName.Length - fileFullName.LastIndexOf('.') - 1).ToLower();
                // ImageFormat.ToString gives Png, Bmp and Gif for the built-in formats, so
                // lower-cased they compare against the extension. Both jpg and jpeg map to Jpeg,
                // and any other extension also falls back to Jpeg.
                ImageFormat imageFormat = (type == ImageFormat.Png.ToString().ToLower()) ? ImageFormat.Png : ((type == "jpg" || type == "jpeg") ? ImageFormat.Jpeg : (type == ImageFormat.Bmp.ToString().ToLower()) ? ImageFormat.Bmp : (type == ImageFormat.Gif.ToString().ToLower()) ? ImageFormat.Gif : ImageFormat.Jpeg);
                bmp.Save(stream, imageFormat);
                byte[] arr = new byte[stream.Length];
                // Save leaves the position at the end, so the stream is rewound before reading
                // starts from the first byte.
                stream.Position = 0;
                stream.Read(arr, 0, (int)stream.Length);
                stream.Close();
                return Convert.ToBase64String(arr);
            }
            catch (Exception ex)
            {
                // Any failure, such as a null file name or a save error, returns null instead of
                // throwing.
                return null;
            }
        }
    }
}
