// Stand-in for Perceptive Document Filters (namespace Perceptive.DocumentFilters), the document filter
// library 001 converts with. Only the members 001 calls. Initialize is the library's licence check:
// this stand-in has no licence to give and refuses every key.
using System;
using System.IO;

namespace Perceptive.DocumentFilters {
    public class isys_docfilters {
        public const int IGR_BODY_AND_META = 2;
        public const int IGR_FORMAT_IMAGE = 0x00050000;
        public const int IGR_DEVICE_IMAGE_PDF = 2;
    }

    public class DocumentFilters : IDisposable {
        public void Initialize(string licenseKey, string resourcePath) {
            throw new UnauthorizedAccessException("The licence key is not valid: no licence is granted.");
        }

        /// <summary>Reads the file; throws when it is missing or unreadable.</summary>
        public Extractor GetExtractor(string path) {
            return new Extractor(Path.GetFileName(path), null, File.ReadAllBytes(path));
        }

        public Canvas MakeOutputCanvas(string outPath, int deviceType, string options) {
            if (deviceType != isys_docfilters.IGR_DEVICE_IMAGE_PDF)
                throw new NotSupportedException("Unsupported output device: " + deviceType);
            return new Canvas(outPath);
        }

        public void Dispose() {
        }
    }
}
