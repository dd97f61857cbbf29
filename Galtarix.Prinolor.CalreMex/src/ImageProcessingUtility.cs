/*
 * Typed wrappers over three native image conversion functions exported by ImgConv.dll. Each public
 * static method casts its enum arguments to int and forwards them with the paths to the private
 * extern of the same name, returning the native integer result unchanged. The enums give names to
 * the integer codes those functions take.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Galtarix.PRINOLOR.ImportConnector
{
    public class ImageProcessingUtility
    {
        /// <summary>
        /// Declared with the standard calling convention and default ANSI string marshalling; the
        /// DLL is located when one of these is first called, and a missing DLL surfaces as
        /// DllNotFoundException at that point.
        /// </summary>
        [DllImport("ImgConv.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int ImgConv(string szInFilename,
                                        string szOutDirname,
                                        int nOutType,
                                        int nCompressionQuality);

        [DllImport("ImgConv.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int ImgConvSameName(string szInFilename,
                                        string szOutDirname,
                                        int nOutType,
                                        int nCompressionQuality,
                                        int nNameType);
        /// <summary>
        /// The native code writes the output file name into pOutFileBuf, whose capacity is passed in
        /// nOutFileBufLen; nNumPages is passed by reference.
        /// </summary>
        [DllImport("ImgConv.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int ImgConvSameNameEx(string szInFilename,
                                        string szOutDirname,
                                        int nOutType,
                                        int nCompressionQuality,
                                int nRotType,
                                ref int nNumPages,
                                StringBuilder pOutFileBuf,
                                int nOutFileBufLen,
                                int nNameType);

        /// <summary>
        /// Values go to the native side as the output type argument.
        /// </summary>
        public enum eImgConvOutType
        {
            IC_OUT_SINGLEPAGE_TIFF = 1,
            IC_OUT_JPEG = 2,
            IC_OUT_TIFF = 3,
            IC_OUT_PDF = 4,
            IC_OUT_BMP = 5,
            IC_OUT_PNG = 6,
            IC_OUT_GIF = 7,

        }

        /// <summary>
        /// Values are sent exactly as listed and are not sequential, so declaration order has no
        /// effect; only the number assigned to each member matters.
        /// </summary>
        public enum eImgConvCompression
        {
            IC_COMP_AUTO_SELECT = 0,
            IC_COMP_CCITT_GROUP_4 = 8,
            IC_COMP_UNCOMPRESSED = 16,
            IC_COMP_CCITT_GROUP_3 = 1,
            IC_COMP_CCITT_GROUP_32D = 2,
            IC_COMP_CCITT_TIFF2 = 4,
            IC_COMP_LZW = 128,
            IC_COMP_JPEG = 8192,
            IC_COMP_PACKBYTES = 64,
            IC_COMP_DEFLATEINFLATE = 131072,
            IC_COMP_JPEG_GALTARIX_CLASSIC = 262144,
            IC_COMP_JPEG_TECHNOTE_2 = 524288,
        }

        /// <summary>
        /// No explicit values, so the members are 0 and 1 in declaration order.
        /// </summary>
        public enum eImgConvNameType
        {
            IC_USE_DEFAULT_NAME,
            IC_USE_INPUTFILE_NAME,
        }

        /// <summary>
        /// Passed unchanged as the rotation argument of ImgConvSameNameEx.
        /// </summary>
        public enum eRotType
        {
            IC_ROT0 = 1,
            IC_ROT90 = 2,
            IC_ROT180 = 4,
            IC_ROT270 = 8
        }

        /// <summary>
        /// The enum-typed parameters keep this overload apart from the private int-typed extern;
        /// the casts make the call bind to the extern rather than recurse.
        /// </summary>
        public static int ImgConv(string inFilePath,
                                    string outPath,
                                    eImgConvOutType outType,
                                    eImgConvCompression compression)
        {
            return ImgConv(inFilePath, outPath, (int)outType, (int)compression);
        }

        public static int ImgConvSameName(string szInFilename,
                                            string szOutDirname,
                                            eImgConvOutType nOutType,
                                            eImgConvCompression nCompressionQuality,
                                            eImgConvNameType nameType)
        {
            return ImgConvSameName(szInFilename, szOutDirname, (int)nOutType, (int)nCompressionQuality, (int)nameType);
        }

        public static int ImgConvSameNameEx(string szInFilename,
                                            string szOutDirname,
                                            eImgConvOutType nOutType,
                                            eImgConvCompression nCompressionQuality,
                                            eRotType nRotType,
                                            ref int nNumPages,
                                            StringBuilder pOutFileBuf,
                                            int nOutFileBufLen,
                                            eImgConvNameType nNameType)
        {
            // The page count is passed by reference so the native value reaches the caller's
            // variable; pOutFileBuf is filled in place, so nOutFileBufLen must not exceed its
            // capacity.
            return ImgConvSameNameEx(szInFilename, szOutDirname, (int)nOutType, (int)nCompressionQuality, (int)nRotType, ref nNumPages, pOutFileBuf, nOutFileBufLen, (int)nNameType);
        }
    }
}
