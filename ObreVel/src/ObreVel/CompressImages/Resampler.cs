using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using Aspose.Words;
using Aspose.Words.Drawing;

namespace ObreVel.CompressImages
{
    /// <summary>
    /// Lowers the resolution of document images shown at more than the given pixels per inch and
    /// stores them as JPEG.
    /// </summary>
    internal static class Resampler
    {
        /// <summary>
        /// Returns the number of images replaced.
        /// </summary>
        public static int Resample(Document doc, int ppi, int jpegQuality)
        {
            int count = 0;
            foreach (Shape shape in doc.GetChildNodes(NodeType.Shape, true))
            {
                if (!shape.HasImage || shape.Width <= 0 || shape.Height <= 0)
                    continue;
                try
                {
                    using (MemoryStream input = new MemoryStream(shape.ImageData.ImageBytes))
                    using (Image image = Image.FromStream(input))
                    {
                        // Shape sizes are in points, 72 to the inch.
                        int width = (int)Math.Round(shape.Width / 72 * ppi);
                        int height = (int)Math.Round(shape.Height / 72 * ppi);
                        if (width >= image.Width || height >= image.Height || width < 1 || height < 1)
                            continue;
                        using (Bitmap bitmap = new Bitmap(width, height))
                        using (MemoryStream output = new MemoryStream())
                        {
                            using (Graphics graphics = Graphics.FromImage(bitmap))
                            {
                                graphics.Clear(Color.White);
                                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                graphics.DrawImage(image, 0, 0, width, height);
                            }
                            ImageCodecInfo jpegCodec = Array.Find(ImageCodecInfo.GetImageEncoders(), codec => codec.FormatID == ImageFormat.Jpeg.Guid);
                            EncoderParameters parameters = new EncoderParameters(1);
                            parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)jpegQuality);
                            bitmap.Save(output, jpegCodec, parameters);
                            output.Position = 0;
                            shape.ImageData.SetImage(output);
                            count++;
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // not an image System.Drawing reads (e.g. a metafile): left as it is
                }
            }
            return count;
        }
    }
}
