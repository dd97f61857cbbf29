/*
 * Splits multi-page TIFF images into numbered single-page files and merges lists of TIFF files
 * into one multi-page file using the GDI+ MultiFrame, FrameDimensionPage and Flush save sequence.
 * Recompression and page removal are built by splitting into a shared TiffManager temp folder,
 * merging back with a chosen compression and then deleting every file in that folder. The public
 * entry points default to CCITT4 compression unless ConvertTiffFormat is given another.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;

namespace Galtarix.PRINOLOR.ImportConnector.Imaging
{
    public class TiffUtil
    {
        /// <summary>
        /// Counts frames along the image's first frame dimension, which for a TIFF is its pages.
        /// </summary>
        private int GetPageNumber(Image image)
        {
            Guid objGuid = image.FrameDimensionsList[0];

            FrameDimension frameDimensions = new FrameDimension(objGuid);

            //Gets the total number of frames in the .tiff file
            int Totalpages = image.GetFrameCount(frameDimensions);
            return Totalpages;
        }

        public List<string> SplitTiff(Image image,string fileNamePrefix,string outPutDirectory)
        {
            return SplitTiff(image, fileNamePrefix, outPutDirectory, EncoderValue.CompressionCCITT4);
        }

        /// <summary>
        /// Writes one file per frame and returns their paths in page order. After a successful run
        /// the caller's image is disposed, so it must not be used again.
        /// </summary>
        private List<string> SplitTiff(Image image, string fileNamePrefix, string outPutDirectory, EncoderValue format)
        {
            if (!Directory.Exists(outPutDirectory))
            {
                Directory.CreateDirectory(outPutDirectory);
            }
            // Names take the form dir\prefix_N.TIF with N starting at 0; a 3-page image with
            // prefix "convert" gives convert_0.TIF, convert_1.TIF and convert_2.TIF.
            string outpath = outPutDirectory + "\\" + fileNamePrefix;

            List<string> outputFiles = new List<string>();

            try
            {
                Guid objGuid = image.FrameDimensionsList[0];
                FrameDimension frameDimensions = new FrameDimension(objGuid);
                System.Drawing.Imaging.Encoder enc = System.Drawing.Imaging.Encoder.Compression;

                int count = 0;
                int frameSelect = 0;
                int imagecount = GetPageNumber(image);

                for (int i = 0; i < imagecount; i++)
                {
                    // count and frameSelect both equal i, so frame i is written to file _i.
                    image.SelectActiveFrame(frameDimensions, frameSelect);

                    EncoderParameters parms = new EncoderParameters(1);
                    parms.Param[0] = new EncoderParameter(enc, (long)format);

                    ImageCodecInfo info = GetEncoderInfo("image/tiff");
                    var outImageName = string.Format("{0}_{1}.TIF", outpath, count.ToString());
                    image.Save(outImageName, info, parms);
                    outputFiles.Add(outImageName);
                    count++;
                    frameSelect++;
                }

                // Runs only on success; if a save throws, the image is left undisposed for the
                // caller.
                image.Dispose();

            }
            catch (Exception)
            {

                throw;
            }

            return outputFiles;
        }

        /// <summary>
        /// Merge 2 or many tif Images into a single file
        /// </summary>
        /// <param name="imageFiles">List of tiff Image filenames</param>
        /// <param name="outFile">Name of resulting tiff file</param>
        public void MergeTiffs(List<string> imageFiles, string outFile)
        {

            MergeTiffs(imageFiles, outFile, EncoderValue.CompressionCCITT4);
        }
        /// <summary>
        /// Merge 2 or many tif Images into a single file
        /// </summary>
        /// <param name="imageFiles">List of tiff Image filenames</param>
        /// <param name="outFile">Name of resulting tiff file</param>
        private void MergeTiffs(List<string> imageFiles, string outFile,EncoderValue compressEncoder)
        {
            try
            {
                //if fileName has path information, create  the directory if it doesn't exist
                //mostly for testing i.e. building result within same folder as input files
                var dir = Path.GetDirectoryName(outFile);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                //if only one file then no merging - copy source file to outFile
                if (imageFiles.Count == 1)
                {
                    File.Copy(imageFiles[0], outFile, true);
                    return;
                }

                //multiple files
                System.Drawing.Imaging.Encoder enc = System.Drawing.Imaging.Encoder.SaveFlag;

               
                EncoderParameters encoderParams = new EncoderParameters(2);

                encoderParams.Param[0] = new EncoderParameter(enc, (long)EncoderValue.MultiFrame);
                // The compression entry stays the same for every save call; only Param[0] is
                // swapped between steps.
                encoderParams.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)compressEncoder);

                Bitmap bmpOutPutImage = null; // first image bitmap

                int count = 0;
                ImageCodecInfo info = GetEncoderInfo("image/tiff");
                foreach (string imageFile in imageFiles)
                {
                    if (count == 0)
                    {
                        // on first image , create new image bitmap and store in bmpOutPutImage
                        bmpOutPutImage = (Bitmap)Image.FromFile(imageFile);
                        // bmpOutPutImage must stay alive until the Flush, because each SaveAdd
                        // appends to the file this call opened.
                        bmpOutPutImage.Save(outFile, info, encoderParams);

                    }
                    else
                    {

                        // on second aand onward image , add call SaveAdd, with output bitmap bmpOutPutImage, new source imamge bitmap , and encode params
                        encoderParams.Param[0] = new EncoderParameter(enc, (long)EncoderValue.FrameDimensionPage);
                        Bitmap inputImage = (Bitmap)Image.FromFile(imageFile);
                        bmpOutPutImage.SaveAdd(inputImage, encoderParams);
                        inputImage.Dispose();

                    }
                    // Checked in the same pass as the last append, so the file is flushed right
                    // after its final page is added.
                    if (count == imageFiles.Count - 1)
                    {
                        // on last file call SaveAdd with out put image and flush resource
                        encoderParams.Param[0] = new EncoderParameter(enc, (long)EncoderValue.Flush);
                        bmpOutPutImage.SaveAdd(encoderParams);
                    }
                    count++;
                }

                bmpOutPutImage.Dispose();

            }
            catch (Exception ex)
            {
                // The message is written to the console and the exception is rethrown with its
                // stack intact.
                System.Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// pageNumber is zero-based to match the split file names. Example: removing page 1 of 3
        /// drops remove_1.TIF and merges remove_0 and remove_2.
        /// </summary>
        private void RemoveAPage(Image image, int pageNumber, EncoderValue compressEncoder,string outFileName)
        {
            try
            {
                var outPutDirectory = GetTempDirectory();
                var tempFilePrefix = "remove";
                var fileList = SplitTiff(image, tempFilePrefix, outPutDirectory, compressEncoder);

                string fileToRemove = string.Format("{0}\\{1}_{2}.TIF", outPutDirectory, tempFilePrefix, pageNumber);
                // If no path matches, for instance when pageNumber is out of range, Remove returns
                // false and every page is merged.
                fileList.Remove(fileToRemove);
                // After the merge, every file in the shared TiffManager folder is deleted,
                // including any that this call did not create.
                MergeTiffs(fileList, outFileName, compressEncoder);

                //Remove all the temp files
                Array.ForEach(Directory.GetFiles(outPutDirectory), path => { File.Delete(path); });
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Resolves to the system temp path plus TiffManager and creates it when missing;
        /// RemoveAPage and ConvertTiffFormat share this folder.
        /// </summary>
        private static string GetTempDirectory()
        {
            string returnValue = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TiffManager");
            if (!System.IO.Directory.Exists(returnValue))
            {
                System.IO.Directory.CreateDirectory(returnValue);
            }
            return returnValue;
        }

        /// <summary>
        /// Searches the installed encoders linearly for an exact MIME type match and throws a plain
        /// Exception if none is found.
        /// </summary>
        private ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            throw new Exception(mimeType + " mime type not found in ImageCodecInfo");
        }

        /// <summary>
        /// Returns the requested frame re-encoded as a BMP-backed image. Selecting the frame also
        /// changes the source image's active frame.
        /// </summary>
        private Image GetSpecificPage(Image image, int pageNumber)
        {
            MemoryStream ms = null;
            Image newImage = null;
            try
            {
                ms = new MemoryStream();

                Guid objGuid = image.FrameDimensionsList[0];
                FrameDimension frameDimensions = new FrameDimension(objGuid);

                image.SelectActiveFrame(frameDimensions, pageNumber);
                image.Save(ms, ImageFormat.Bmp);
                // On success the stream is left open, because an image loaded with
                // Image.FromStream needs its stream for its whole lifetime.
                newImage = Image.FromStream(ms);

                return newImage;
            }
            catch (Exception)
            {
                if (ms != null)
                    ms.Close();
                if (newImage != null)
                    newImage.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Recompresses by splitting with compressEncoder and merging with the same value. The
        /// input image is disposed by the split, and the shared temp folder is emptied afterwards.
        /// </summary>
        public void ConvertTiffFormat(Image image, string outFileName, EncoderValue compressEncoder)
        {
            string tempDirectory = GetTempDirectory();
            var fileList = this.SplitTiff(image, "convert", tempDirectory, compressEncoder);

            this.MergeTiffs(fileList, outFileName, compressEncoder);
            Array.ForEach(Directory.GetFiles(tempDirectory), path => { File.Delete(path); });
        }
    }
}
