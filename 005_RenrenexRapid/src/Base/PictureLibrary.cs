/*
 * Turns an image file into bytes small enough to store. The whole file is read into memory and
 * decoded, then scaled to fit within MAX_WIDTH by MAX_HEIGHT, keeping its aspect ratio and never
 * enlarging. The result is drawn on a white background and re-encoded as JPEG when the source was
 * JPEG and as PNG otherwise. ProcessPictureData returns only the encoded bytes, while
 * LoadAndProcessImage also hands back an Image decoded from those same bytes.
 */
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using log4net;
using System.Reflection;
using System.Data.SqlClient;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public class PictureLibrary
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const int MAX_WIDTH = 800;
        public const int MAX_HEIGHT = 800;

        public static Image ReadRawImage(string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName);

            using (FileStream fs = fileInfo.OpenRead())
            {
                // Convert.ToInt32 throws OverflowException for a file longer than int.MaxValue
                // bytes.
                Int32 arrayLength = Convert.ToInt32(fileInfo.Length);
                Byte[] imageData = new Byte[arrayLength];

                fs.Read(imageData, 0, arrayLength);
                fs.Close();

                // GDI+ needs the stream to stay open while the Image is in use, so this
                // MemoryStream is not disposed here.
                MemoryStream memStream = new MemoryStream(imageData, 0, imageData.Length);
                {
                    return Image.FromStream(memStream, useEmbeddedColorManagement: true, validateImageData: true);
                }
            }
        }

        public static MemoryStream ProcessImage(Image im)
        {
            MemoryStream image;
            if (im.RawFormat.Equals(ImageFormat.Jpeg))
            {
                image = ProcessImage(im, ImageFormat.Jpeg);
            }
            else
            {
                image = ProcessImage(im, ImageFormat.Png);
            }
            return image;
        }

        public static void LoadAndProcessImage(String fileName, out Image outImage, out Byte[] outByteArray)
        {
            using (Image im = PictureLibrary.ReadRawImage(fileName))
            {
                using (MemoryStream ms = ProcessImage(im))
                {
                    // The returned Image gets its own copy of the bytes because ms is disposed
                    // when this block ends.
                    outImage = Image.FromStream(new MemoryStream(ms.ToArray()), useEmbeddedColorManagement: true, validateImageData: true);
                    outByteArray = ms.ToArray();
                }
            }
        }

        public static byte[] ProcessPictureData(String fileName)
        {
            using (Image im = PictureLibrary.ReadRawImage(fileName))
            {
                using (MemoryStream ms = ProcessImage(im))
                {
                    return ms.ToArray();
                }
            }
        }

        private static MemoryStream ProcessImage(Image srcIm, ImageFormat format)
        {
            double ratio = GetResizeRatio(srcIm);
            // The cast truncates. 1600x1200 gives ratio 0.5 and an 800x600 result, while an
            // extreme shape such as 10000x1 gives height 0, which the Bitmap constructor rejects
            // with ArgumentException.
            int newWidth = (int)(srcIm.Width * ratio);
            int newHeight = (int)(srcIm.Height * ratio);

            using (Bitmap bitMap = new Bitmap(newWidth, newHeight))
            {
                using (Graphics g = Graphics.FromImage(bitMap))
                {
                    // Transparent areas of the source come out white, even when the result is
                    // saved as PNG.
                    g.Clear(Color.White);
                    g.DrawImage(srcIm, new Rectangle(0, 0, newWidth, newHeight),
                    new Rectangle(0, 0, srcIm.Width, srcIm.Height), GraphicsUnit.Pixel);

                    MemoryStream ms = new MemoryStream();

                    bitMap.Save(ms, format);

                    return ms;
                }
            }
        }

        private static double GetResizeRatio(Image im)
        {
            // Returning 1 avoids dividing by a zero dimension.
            if (im == null || im.Width == 0 || im.Height == 0)
            {
                return 1;
            }
            double ratioX = (double)PictureLibrary.MAX_WIDTH / im.Width;
            double ratioY = (double)PictureLibrary.MAX_HEIGHT / im.Height;
            double ratio = ratioX < ratioY ? ratioX : ratioY;
            // Images already inside the bounds keep their size; 400x300 gives ratios 2 and 2.67,
            // and the smaller one is capped to 1.
            if (ratio > 1)
            {
                ratio = 1;
            }
            return ratio;
        }
    }
}
