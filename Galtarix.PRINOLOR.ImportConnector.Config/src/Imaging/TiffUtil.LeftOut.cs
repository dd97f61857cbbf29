using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Encoder = System.Drawing.Imaging.Encoder;

namespace Galtarix.PRINOLOR.ImportConnector.Imaging
{
    /// <summary>
    /// Provides methods to manipulate TIFF image file.
    /// </summary>
    public class TiffUtil
    {
        /// <summary>
        /// Returns the number of pages in a tiff image.
        /// </summary>
        /// <returns>The number of pages in a tiff image file</returns>
        private int GetPageNumber(Image image)
        {
            // Frames are counted along the first frame dimension only; for a TIFF this is the page
            // dimension.
            Guid objGuid = image.FrameDimensionsList[0];
            FrameDimension frameDimensions = new FrameDimension(objGuid);
            int noOfPages = image.GetFrameCount(frameDimensions);
            return noOfPages;

        }
        /// <summary>
        /// Splits a tiff image file in to some single page tiff file.
        /// </summary>
        /// <param name="image">Tiff image need to split.</param>
        /// <param name="fileNamePrefix">Specifies file name prefix of splited temp single page file.</param>
        /// <param name="outPutDirectory">Specifies parent directory of generated single page tiffs.</param>
        /// <returns>All pages were splited, returns image file list.</returns>
        public List<string> SplitTiff(Image image, string fileNamePrefix, string outPutDirectory)
        {
            // Defaults to CCITT Group 4, which GDI+ only encodes for 1 bit per pixel images, so
            // colour or greyscale input fails in Save.
            return SplitTiff(image, fileNamePrefix, outPutDirectory, EncoderValue.CompressionCCITT4);
        }
        /// <summary>
        /// Splits a tiff image file to multiple single page tiff file.
        /// </summary>
        /// <param name="image">Tiff image need to split.</param>
        /// <param name="fileNamePrefix">Specifies file name prefix of splitted temp single page file.</param>
        /// <param name="outPutDirectory">Specifies parent directory of generated single page tiffs.</param>
        /// <param name="format">Specifies output image format, such as CCITT4, CCITT3.</param>
        /// <returns>All pages after split, returns image file list.</returns>
        private List<string> SplitTiff(Image image, string fileNamePrefix, string outPutDirectory, EncoderValue format)
        {
            //Validate output directory, if directoy not exits, creates it.
            if (!Directory.Exists(outPutDirectory))
            {
                // Creates any missing parent directories as well.
                Directory.CreateDirectory(outPutDirectory);
            }

            //combine with specified prefix to an absolute path
            string fileNameWithDiskPath = outPutDirectory + "\\" + fileNamePrefix;
            //storing splited file names
            List<string> images = new List<string>();

            try
            {
                // The page dimension is taken once and reused to select each frame in turn.
                Guid objGuid = image.FrameDimensionsList[0];
                FrameDimension frameDimensions = new FrameDimension(objGuid);
                Encoder enc = Encoder.Compression;
                int index = 0;

                //get totoal pages
                int pageNumber = GetPageNumber(image);

                //loop save pages
                for (int i = 0; i < pageNumber; i++)
                {
                    // SelectActiveFrame changes which page Save writes, so it must run before each
                    // Save; index and i always hold the same value.
                    image.SelectActiveFrame(frameDimensions, index);
                    EncoderParameters ep = new EncoderParameters(1);
                    ep.Param[0] = new EncoderParameter(enc, (long)format);

                    ImageCodecInfo ici = GetEncoderInfo("image/tiff");
                    // Pages are written as prefix_0.TIF, prefix_1.TIF and so on, zero-based, which
                    // is the name pattern RemoveAPage rebuilds to find a page.
                    string name = string.Format("{0}_{1}.TIF",
                        fileNameWithDiskPath,
                        i.ToString());
                    // Files with the same name are overwritten, so two splits sharing a prefix and
                    // directory replace each other's pages.
                    image.Save(name, ici, ep);
                    images.Add(name);

                    index++;
                }

                // The caller's image is disposed here after a full split, so it cannot be used
                // again; on an exception it stays undisposed.
                image.Dispose();
            }
            catch (System.Exception)
            {
                throw;
            }

            // An image with zero frames yields an empty list.
            return images;
        }

        /// <summary>
        /// Merges a list image to a tiff image file with option.
        /// </summary>
        /// <param name="imageFiles">Image want to merge.</param>
        /// <param name="outFile">Output merged image file.</param>
        public void MergeTiffs(List<string> imageFiles, string outFile)
        {
            MergeTiffs(imageFiles, outFile, EncoderValue.CompressionCCITT4);
        }

        /// <summary>
        /// Merges a list image to a tiff image file with option.
        /// </summary>
        /// <param name="imageFiles">Image want to merge.</param>
        /// <param name="outFile">Output merged image file.</param>
        /// <param name="compressEncoder">Output image type.</param>
        private void MergeTiffs(List<string> imageFiles, string outFile, EncoderValue compressEncoder)
        {
            try
            {
                string outDirectory = Path.GetDirectoryName(outFile);
                if (!Directory.Exists(outDirectory))
                {
                    Directory.CreateDirectory(outDirectory);
                }

                // A single input is copied byte for byte, so its compression is kept and
                // compressEncoder is not applied.
                if (imageFiles.Count == 1)
                {
                    File.Copy(imageFiles[0], outFile, true);
                    return;
                }

                // GDI+ builds a multi-page TIFF in three steps: Save with MultiFrame, SaveAdd with
                // FrameDimensionPage for each further page, then SaveAdd with Flush to close the
                // file.
                Encoder enc = Encoder.SaveFlag;

                EncoderParameters ep = new EncoderParameters(2);
                // The compression parameter is set once and goes with every page that is written.
                ep.Param[0] = new EncoderParameter(enc, (long)EncoderValue.MultiFrame);

                ep.Param[1] = new EncoderParameter(Encoder.Compression, (long)compressEncoder);

                Bitmap bm = null;
                int index = 0;
                ImageCodecInfo ici = GetEncoderInfo("image/tiff");

                foreach (string file in imageFiles)
                {
                    if (index == 0)
                    {
                        // The first file holds the multi-frame output open until the flush, so bm
                        // must stay alive until the loop ends.
                        bm = (Bitmap)Image.FromFile(file);
                        bm.Save(outFile, ici, ep);
                    }
                    else
                    {
                        // From the second page on, the save flag is switched to add a page to the
                        // open file.
                        ep.Param[0] = new EncoderParameter(enc, (long)EncoderValue.FrameDimensionPage);
                        Bitmap bm2 = (Bitmap)Image.FromFile(file);
                        bm.SaveAdd(bm2, ep);

                        bm2.Dispose();
                    }

                    // Flush runs after the last page is added; without it the multi-frame file is
                    // left unfinished.
                    if (index == imageFiles.Count - 1)
                    {
                        ep.Param[0] = new EncoderParameter(enc, (long)
                            EncoderValue.Flush);
                        bm.SaveAdd(ep);
                    }
                    index++;
                }

                // An empty list is not handled by the single-file branch and the loop never runs,
                // so bm stays null and this call throws NullReferenceException.
                bm.Dispose();
            }
            catch (System.Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Remove a page for a tiff file.
        /// </summary>
        /// <param name="image">Tiff image want to remove a page.</param>
        /// <param name="pageNumber">Specifies page number.</param>
        /// <param name="compressEncoder">Type of output file.</param>
        /// <param name="outFileName">Output tiff file.</param>
        private void RemoveAPage(Image image, int pageNumber,
            EncoderValue compressEncoder, string outFileName)
        {
            try
            {
                // A shared folder under the user's temp path; concurrent calls write into the same
                // directory.
                string outPutDirectory = GetTempDirectory();

                string fileNamePrefix = "remove";
                List<string> images = SplitTiff(image, 
                    fileNamePrefix, outPutDirectory, compressEncoder);
                // Rebuilds the name that SplitTiff gives the page, so pageNumber is zero-based; a
                // number out of range matches no entry and nothing is removed.
                string fileNeedToRemove = string.Format("{0}\\{1}_{2}.TIF",
                    outPutDirectory, fileNamePrefix,
                    pageNumber);
                //remove it
                images.Remove(fileNeedToRemove);

                MergeTiffs(images, outFileName, compressEncoder);

                //delete files in temp directory
                Array.ForEach(Directory.GetFiles(outPutDirectory), path => File.Delete(path));
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets temp directory to save splited tiff images. Will create it if not exists.
        /// </summary>
        /// <returns>Absolute directory path</returns>
        static private string GetTempDirectory()
        {
            string outPutDirectory = Path.Combine(Path.GetTempPath(), "TiffManager");
            if (!Directory.Exists(outPutDirectory))
            {
                Directory.CreateDirectory(outPutDirectory);
            }

            return outPutDirectory;
        }

        /// <summary>
        /// Gets encoder information by specified mime type.
        /// </summary>
        /// <param name="mimeType">mime type name.</param>
        /// <returns>Encoder information.</returns>
        private ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();

            // Find the correct image codec
            for (int i = 0; i < encoders.Length; i++)
            {
                // Ordinal, case-sensitive match against the registered encoder's MIME type.
                if (encoders[i].MimeType == mimeType)
                {
                    return encoders[i];
                }
            }

            // If we reached here, we didn't find the correct codec
            throw new Exception(mimeType + " mime type not found in ImageCodecInfo");
        }

        /// <summary>
        /// Returns one page in a tiff image file.
        /// </summary>
        /// <param name="pageNumber">Zero-based page number.</param>
        /// <returns>The page in exist tiff file.</returns>
        private Image GetSpecificPage(Image image, int pageNumber)
        {
            MemoryStream memoryStream = null;
            Image newImage = null;
            try
            {
                memoryStream = new MemoryStream();

                Guid objGuid = image.FrameDimensionsList[0];
                FrameDimension frameDimensions = new FrameDimension(objGuid);

                image.SelectActiveFrame(frameDimensions, pageNumber);

                // Re-encoding as an in-memory bitmap makes a single-frame copy that does not
                // depend on the source image's active frame.
                image.Save(memoryStream, ImageFormat.Bmp);

                // The returned image reads from memoryStream, so the stream stays open for the
                // image's lifetime and is closed only on failure.
                newImage = Image.FromStream(memoryStream);

                return newImage;
            }
            catch (System.Exception)
            {
                if (memoryStream != null)
                {
                    memoryStream.Close();
                }
                if (newImage != null)
                {
                    newImage.Dispose();
                }
                throw;
            }
        }

        public void ConvertTiffFormat(Image image, string outFileName, EncoderValue compressEncoder)
        {
            string outPutDirectory = GetTempDirectory();

            string fileNamePrefix = "convert";
            // Each page is re-encoded with compressEncoder during the split, and the pages are
            // then merged again with the same setting.
            List<string> images = SplitTiff(image, fileNamePrefix, outPutDirectory, compressEncoder);

            MergeTiffs(images, outFileName, compressEncoder);

            //delete files in temp directory
            Array.ForEach(Directory.GetFiles(outPutDirectory), path => File.Delete(path));
        }
    }
}
