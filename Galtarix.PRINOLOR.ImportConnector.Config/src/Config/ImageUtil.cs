using System.Runtime.InteropServices;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
	// Utility to convert images.
	public class ImageUtil
	{
		// C-wrapper for a dll function that converts tiff image (actually the code supports
		// more formats than just tiff, but internally the format field is ignored and tiff
		// cast is hard coded).
		//
		// Arguments:
		//		strInFile		- file full path;
		//		strOutFile		- full path to output image file. If this file exists, it will
		//						  get deleted;
		//		nSubformat		- define format of otput image. possible values:
		//						1 - 1bit/pix, CCITT Group 4
		//						2 - 1bit/pix, CCITT Group 3 2D
		//						3 - 1bit/pix, CCITT Group 3 1D
		//						4 - 1bit/pix, Uncompressed
		//						5 - 1bit/pix, JBIG
		//						6 - 1bit/pix, Packbits
		//						7 - 1bit/pix, Deflate
		//						8 - 4bit/pix, Grayscale, Uncompressed
		//						9 - 4bit/pix, Grayscale, LZW
		//						10 - 4bit/pix, Grayscale, Packbits		--Not Supported
		//						11 - 4bit/pix, Grayscale, Deflate		--Not Supported
		//						12 - 8bit/pix, Grayscale, Uncompressed	--Not Supported
		//						13 - 8bit/pix, Grayscale, LZW			--Not Supported
		//						14 - 8bit/pix, Grayscale, Packbits		--Not Supported
		//						15 - 8bit/pix, Grayscale, Deflate		
		//						16 - 8bit/pix, Color uncompressed		--Not Supported
		//						17 - 8bit/pix, Color, LZW				--Not Supported
		//						18 - 8bit/pix, Color, Packbits			--Not Supported
		//						19 - 8bit/pix, Color, Deflate
		//						20 - JPEG, Y-Cb-Cr color space			--Not Supported	
		//						21 - JP2
		//						22 - GIF
		//						23 - JPEG
		//						24 - BMP
		//						25 - TIFF 6.0
		//		nXDPI			- horizontal resolution in dots per inch;
		//		nYDPI			- vertical resolution in dots per inch;
        //      nNoPixelconvert - call tciodib NoPixelconvert - suppress/allow pixel conversion of image (1=suppress, 0=allow)
		//
		// Return value - error code:
		//			0	-	no error;
		//			1	-	generic error.
		//		       INVALID ARGUMENT(S) ARE SPECIFIED
		//		       IMAGE FILE NOT FOUND OR NOT OPENED
		//		       TIFF SUBFORMAT NOT SPECIFIED
		//			-1	-	unknown error;
		//			-2	-	the input image has more than one page - cannot decimate 
		//					it correctly;
		//			-3	-	output image width is not a multiple of four (after decimation 
		//					or shrink) - cannot decimate it correctly;
		//			-4	-	an error occurred while cleaning the output file 
		//					(in TiffWriteDocument function);
		//			-5	-	an error occurred while opening the output file 
		//					(in TiffWriteDocument function);
		//			-6	-	the decimation or shrink has not be performed;
		//			...	-	other tciodib errors that occur may not be in the code description list;
		[DllImport("tcimg32.dll", EntryPoint="tiffToTiff", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int tiffToTiff(string strInFile, string strOutFile,
            int nSubformat, int nXDPI, int nYDPI, int nNoPixelconvert);
    }
}
