// Shared by the stand-ins of Aspose, Datalogics and Pdftools (stubs/): image sizes, page rendering to
// bitmaps (System.Drawing) and TIFF writing (BitMiracle.LibTiff.NET). Not a library part.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;

namespace StubPdf
{
    public static class Images
    {
        public static SizeF SizeInPoints(byte[] data)
        {
            try
            {
                using (var img = System.Drawing.Image.FromStream(new MemoryStream(data)))
                {
                    float dx = img.HorizontalResolution > 1 ? img.HorizontalResolution : 96;
                    float dy = img.VerticalResolution > 1 ? img.VerticalResolution : 96;
                    return new SizeF(img.Width * 72f / dx, img.Height * 72f / dy);
                }
            }
            catch { return SizeF.Empty; }
        }

        /// <summary>JPEG and PNG go into a PDF as they are; other images are turned into PNG. Null if unreadable.</summary>
        public static byte[] ForPdf(byte[] data)
        {
            if (data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8) return data;
            if (data.Length > 8 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G') return data;
            try
            {
                using (var img = System.Drawing.Image.FromStream(new MemoryStream(data)))
                using (var bmp = new Bitmap(img))
                {
                    var ms = new MemoryStream();
                    bmp.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
            catch { return null; }
        }

        /// <summary>Every page of an image (the frames of a multi-page TIFF) at the image's resolution; throws on
        /// data that is no image.</summary>
        public static List<Bitmap> Frames(byte[] data)
        {
            var frames = new List<Bitmap>();
            using (var img = System.Drawing.Image.FromStream(new MemoryStream(data)))
            {
                for (int i = 0; i < img.GetFrameCount(FrameDimension.Page); i++)
                {
                    img.SelectActiveFrame(FrameDimension.Page, i);
                    var bmp = new Bitmap(img);
                    bmp.SetResolution(img.HorizontalResolution > 1 ? img.HorizontalResolution : 96, img.VerticalResolution > 1 ? img.VerticalResolution : 96);
                    frames.Add(bmp);
                }
            }
            return frames;
        }

        /// <summary>The image as a picture, or each frame of a multi-page image as a PNG picture of its size.</summary>
        public static List<Picture> Pictures(byte[] data)
        {
            var frames = Frames(data);
            try
            {
                if (frames.Count == 1) return new List<Picture> { new Picture { Data = data } };
                var pictures = new List<Picture>();
                foreach (var f in frames)
                {
                    var ms = new MemoryStream();
                    f.Save(ms, ImageFormat.Png);
                    pictures.Add(new Picture { Data = ms.ToArray(), Width = f.Width * 72.0 / f.HorizontalResolution, Height = f.Height * 72.0 / f.VerticalResolution });
                }
                return pictures;
            }
            finally { foreach (var f in frames) f.Dispose(); }
        }

        /// <summary>Draws a laid-out page at the given resolution.</summary>
        public static Bitmap Render(LaidPage page, int dpi)
        {
            double k = dpi / 72.0;
            var bmp = new Bitmap(Math.Max(1, (int)(page.Width * k)), Math.Max(1, (int)(page.Height * k)), PixelFormat.Format24bppRgb);
            bmp.SetResolution(dpi, dpi);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                foreach (var pic in page.Pictures)
                {
                    try
                    {
                        using (var img = System.Drawing.Image.FromStream(new MemoryStream(pic.Data)))
                        {
                            g.DrawImage(img, (float)(pic.X * k), (float)((page.Height - pic.Y - pic.H) * k), (float)(pic.W * k), (float)(pic.H * k));
                        }
                    }
                    catch { }
                }
                foreach (var t in page.Text)
                {
                    var style = (t.Bold ? FontStyle.Bold : FontStyle.Regular) | (t.Italic ? FontStyle.Italic : FontStyle.Regular);
                    float px = (float)Math.Max(1, t.Size * k);
                    try
                    {
                        using (var font = new Font(t.Mono ? FontFamily.GenericMonospace : FontFamily.GenericSansSerif, px, style, GraphicsUnit.Pixel))
                        {
                            float ascent = px * 0.8f;
                            g.DrawString(t.Text, font, Brushes.Black, (float)(t.X * k), (float)((page.Height - t.Y) * k) - ascent);
                        }
                    }
                    catch { }
                }
            }
            return bmp;
        }

        /// <summary>Writes the bitmaps as one multi-page TIFF (LZW), grey or colour.</summary>
        public static void WriteTiff(string path, IList<Bitmap> pages, bool colour)
        {
            using (Tiff tif = Tiff.Open(path, "w"))
            {
                if (tif == null) throw new IOException("Cannot write TIFF file " + path);
                for (int p = 0; p < pages.Count; p++)
                {
                    var bmp = pages[p];
                    int w = bmp.Width, h = bmp.Height, spp = colour ? 3 : 1;
                    tif.SetField(TiffTag.IMAGEWIDTH, w);
                    tif.SetField(TiffTag.IMAGELENGTH, h);
                    tif.SetField(TiffTag.SAMPLESPERPIXEL, spp);
                    tif.SetField(TiffTag.BITSPERSAMPLE, 8);
                    tif.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
                    tif.SetField(TiffTag.PHOTOMETRIC, colour ? Photometric.RGB : Photometric.MINISBLACK);
                    tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                    tif.SetField(TiffTag.COMPRESSION, Compression.LZW);
                    tif.SetField(TiffTag.ROWSPERSTRIP, 16);
                    tif.SetField(TiffTag.XRESOLUTION, bmp.HorizontalResolution > 1 ? bmp.HorizontalResolution : 96f);
                    tif.SetField(TiffTag.YRESOLUTION, bmp.VerticalResolution > 1 ? bmp.VerticalResolution : 96f);
                    tif.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                    tif.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
                    tif.SetField(TiffTag.PAGENUMBER, p, pages.Count);
                    using (var rgb = bmp.PixelFormat == PixelFormat.Format24bppRgb ? null : new Bitmap(bmp))
                    {
                        var src = rgb ?? bmp;
                        Bitmap conv = src.PixelFormat == PixelFormat.Format24bppRgb ? src : src.Clone(new Rectangle(0, 0, w, h), PixelFormat.Format24bppRgb);
                        var data = conv.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                        var line = new byte[Math.Abs(data.Stride)];
                        var row = new byte[w * spp];
                        for (int y = 0; y < h; y++)
                        {
                            Marshal.Copy(data.Scan0 + y * data.Stride, line, 0, line.Length);
                            for (int x = 0; x < w; x++)
                            {
                                byte b = line[x * 3], g = line[x * 3 + 1], r = line[x * 3 + 2];
                                if (colour) { row[x * 3] = r; row[x * 3 + 1] = g; row[x * 3 + 2] = b; }
                                else row[x] = (byte)((r * 299 + g * 587 + b * 114) / 1000);
                            }
                            tif.WriteScanline(row, y);
                        }
                        conv.UnlockBits(data);
                        if (!ReferenceEquals(conv, src)) conv.Dispose();
                    }
                    tif.WriteDirectory();
                }
            }
        }

        public static void WriteTiff(string path, IList<LaidPage> pages, int dpi)
        {
            var bitmaps = new List<Bitmap>();
            try
            {
                foreach (var p in pages) bitmaps.Add(Render(p, dpi));
                WriteTiff(path, bitmaps, false);
            }
            finally { foreach (var b in bitmaps) b.Dispose(); }
        }
    }
}
