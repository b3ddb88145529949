/*
 * Static helpers for System.Drawing images: checking a file's byte size and pixel dimensions
 * against limits, loading a Bitmap from a file through an in-memory copy, shrinking an image to
 * fit a square bound, and converting between Image objects and JPEG or PNG bytes. The byte helpers
 * chain: GetImageBytes(string) loads the file and passes the result to GetImageBytes(Image), and
 * ToPNG decodes its encoded bytes through FromBytes. Some methods return null on bad input, while
 * others let exceptions from file or GDI+ calls reach the caller.
 */
using System;
using System.Runtime.CompilerServices;

using System.IO;
using System.Drawing;
using System.Drawing.Imaging;


namespace Frame
{
    /// <summary>
    /// 图片帮助类库
    /// </summary>
    public class ImageFunction
    {
        public enum ValidateImageResult { OK, InvalidFileSize, InvalidImageSize };

        /// <summary>
        /// 验证图片
        /// </summary>
        /// <param name="file">图片路径</param>
        /// <param name="MAX_FILE_SIZE">最大文件大小（KB）</param>
        /// <param name="MAX_WIDTH">最大宽度</param>
        /// <param name="MAX_HEIGHT">最大高度</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidateImageResult ValidateImage(string file, int MAX_FILE_SIZE, int MAX_WIDTH, int MAX_HEIGHT)
        {
            byte[] fileData = File.ReadAllBytes(file);
            // Integer division runs before the widening to double, so partial kilobytes are
            // dropped: with a limit of 100, a 103423-byte file counts as 100 and passes, while
            // 103424 bytes counts as 101 and is rejected.
            double size = fileData.Length / 1024;
            if (size > MAX_FILE_SIZE)
            {
                return ValidateImageResult.InvalidFileSize;
            }
            // The image is decoded only after the byte-size check passes; an excess in width or in
            // height gives the same InvalidImageSize result.
            Image sImage = Image.FromFile(file);
            if (sImage.Width > MAX_WIDTH)//大于这个宽度处理
            {
                return ValidateImageResult.InvalidImageSize;
            }
            if (sImage.Height > MAX_HEIGHT)
            {
                return ValidateImageResult.InvalidImageSize;
            }
            return ValidateImageResult.OK;
        }

        /// <summary> 
        /// 从文件获取图象实体对象
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap FileToBitmap(string fileName)
        {
            // The whole file is copied into a byte array and the file stream is closed before any
            // decoding, so the file handle is released early.
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            //文件流长度
            byte[] bitmapData = new byte[fileStream.Length];
            fileStream.Read(bitmapData, 0, bitmapData.Length);
            fileStream.Close();

            Stream stream = new MemoryStream(bitmapData);
            stream.Read(bitmapData, 0, bitmapData.Length);
            stream.Seek(0, SeekOrigin.Begin);

            try
            {
                using (new MemoryStream(bitmapData))
                {
                    // The inner Bitmap is decoded from the memory stream, and the outer Bitmap
                    // copies its pixels into a new bitmap, which is the one returned after the
                    // stream is closed in finally.
                    return new Bitmap(new Bitmap(stream));
                }
            }
            catch (ArgumentNullException) { return null; }
            catch (ArgumentException) { return null; }
            finally { stream.Close(); }
        }

        #region 获取缩小后的图片
        /// <summary>
        /// 获取缩小后的图片
        /// </summary>
        /// <param name="imgSource">图象 Image</param>
        /// <param name="MAX_WIDTH">比例值</param>
        /// <returns>Image</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image Get_缩小后的图片(Image imgSource, int MAX_WIDTH)
        {
            Size size = new Size(imgSource.Width, imgSource.Height);

            // Images three pixels or less in either dimension come back as the same object, not as
            // a copy.
            if (imgSource.Width <= 3 || imgSource.Height <= 3)
            {
                return imgSource;
            }

            // MAX_WIDTH bounds both dimensions, so an image that already fits inside that square
            // is returned unchanged.
            if (imgSource.Width <= MAX_WIDTH && imgSource.Height <= MAX_WIDTH)
            {
                return imgSource;
            }

            // The ratio first fits the width, and if the height still overshoots it is refit by
            // height: 800x600 with a bound of 400 gives 0.5 and 400x300, while 600x1200 gives
            // 0.667, height 800 exceeds 400, so the ratio becomes 1/3 and the result is 200x400.
            double Ratio = (double)MAX_WIDTH / (double)imgSource.Width;

            if (imgSource.Height * Ratio > MAX_WIDTH)
            {
                Ratio = (double)MAX_WIDTH / (double)imgSource.Height;
            }

            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
            // neighbour.
            size.Width = Convert.ToInt32(imgSource.Width * Ratio);
            size.Height = Convert.ToInt32(imgSource.Height * Ratio);

            Bitmap bitmap = new Bitmap(size.Width, size.Height);

            // Bicubic interpolation and high-quality smoothing are set before drawing, so they
            // apply to the scaling below.
            Graphics g = Graphics.FromImage(bitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // The source rectangle covers the whole input and the destination rectangle covers the
            // whole new bitmap, so DrawImage scales the full picture in a single call.
            Rectangle aRectangle = new Rectangle(0, 0, imgSource.Width, imgSource.Height);

            Rectangle bRectangle = new Rectangle(0, 0, size.Width, size.Height);

            g.DrawImage(new Bitmap(imgSource), bRectangle, aRectangle, GraphicsUnit.Pixel);

            return bitmap;
        }
        #endregion

        #region 获取缩略图
        /// <summary>
        /// 获取缩略图
        /// </summary>
        /// <param name="imgSource">图象 Image</param>
        /// <param name="MAX_WIDTH">比例值</param>
        /// <returns>Image</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image Get_缩略图(Image imgSource, int MAX_WIDTH)
        {
            // This overload uses the same size checks and fit rule as the redrawing method above,
            // but builds the result with GetThumbnailImage.
            Image finalImg = imgSource;

            Size size = new Size(imgSource.Width, imgSource.Height);

            if (imgSource.Width <= 3 || imgSource.Height <= 3)
            {
                return imgSource;
            }

            if (imgSource.Width <= MAX_WIDTH && imgSource.Height <= MAX_WIDTH)
            {
                return finalImg;
            }

            double ra = (double)MAX_WIDTH / (double)imgSource.Width;

            if (imgSource.Height * ra > MAX_WIDTH)
            {
                ra = (double)MAX_WIDTH / (double)imgSource.Height;
            }

            size.Width = Convert.ToInt32(imgSource.Width * ra);
            size.Height = Convert.ToInt32(imgSource.Height * ra);

            // The abort callback and its data argument are passed as null and IntPtr.Zero, so no
            // callback is used.
            finalImg = imgSource.GetThumbnailImage(size.Width, size.Height, null, System.IntPtr.Zero);
            return finalImg;
        }
        #endregion

        #region 获取缩略图
        /// <summary>
        /// 获取缩略图
        /// </summary>
        /// <param name="imgSource">图象 Image</param>
        /// <param name="outSize">尺寸</param>
        /// <returns>Image</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image Get_缩略图(Image imgSource, Size outSize)
        {
            // The requested size is used as given, with no aspect-ratio fit: an 800x600 image
            // asked for at 100x100 comes out stretched to a square.
            Image finalImg = imgSource.GetThumbnailImage(outSize.Width, outSize.Height, null, System.IntPtr.Zero);
            return finalImg;
        }
        #endregion

        #region 获取图片bytes
        /// <summary>
        /// 获取图片bytes
        /// </summary>
        /// <param name="imageFileName"></param>
        /// <returns></returns>    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetImageBytes(string imageFileName)
        {
            // The loaded image is re-encoded as JPEG whatever format the file held.
            Image image = Image.FromFile(imageFileName);
            byte[] pic = GetImageBytes(image);
            return pic;
        }
        #endregion

        #region 获取图片bytes
        /// <summary>
        /// 获取图片bytes
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>   
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetImageBytes(Image img)
        {
            byte[] ImageByte;
            if (img == null)
            {
                return null;
            }

            try
            {
                MemoryStream stream = new MemoryStream();
                // Output is always JPEG, and any failure while saving gives null rather than an
                // exception.
                img.Save(stream, ImageFormat.Jpeg);
                ImageByte = stream.ToArray();
                stream.Close();
                return ImageByte;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region 将图片bytes，转为Image
        /// <summary>
        /// 将图片bytes，转为Image
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image FromBytes(byte[] bs)
        {
            Image image;
            // A null array or bytes that fail to decode both give null.
            if (bs == null)
            {
                return null;
            }

            try
            {
                MemoryStream stream = new MemoryStream(bs);
                image = System.Drawing.Image.FromStream(stream);
                stream.Close();
                return image;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region 转换为jpg
        /// <summary>
        /// 转换为jpg
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image ToJPG(Image source)
        {
            // The image goes through a JPEG encoding, so the result has JPEG's format and lossy
            // pixels.
            Bitmap bmp = new Bitmap(source);
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, ImageFormat.Jpeg);
            return Image.FromStream(ms);
        }
        #endregion

        #region 转换为png
        /// <summary>
        /// 转换为png
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image ToPNG(Image source)
        {
            Bitmap bmp = new Bitmap(source);
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, ImageFormat.Png);
            // Decoding goes through FromBytes, so a failure here gives null, whereas ToJPG lets a
            // decoding exception reach the caller.
            return FromBytes(ms.ToArray());
        }
        #endregion

        #region 保存图象到文件（.jpg, .png）
        /// <summary>
        /// 保存图象到文件（.jpg, .png）
        /// </summary>
        /// <param name="source"></param>
        /// <param name="fileName"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveFile(string fileName, Image source)
        {
            // The image is written in its RawFormat, the format it was decoded from, whatever
            // extension fileName has.
            source.Save(fileName, source.RawFormat);
        }
        #endregion
    }

}
