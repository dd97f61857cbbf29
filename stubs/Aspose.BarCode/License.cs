// Stand-in for Aspose.BarCode: ObreVel only sets its licence. The stand-in accepts no licence.
using System;
using System.IO;

namespace Aspose.BarCode
{
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.BarCode accepts no licence.");
        }
    }
}
