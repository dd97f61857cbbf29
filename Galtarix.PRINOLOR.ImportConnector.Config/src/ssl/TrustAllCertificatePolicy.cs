/*
 * Certificate policy that accepts a server certificate only when no validation problem was
 * reported.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Galtarix.PRINOLOR.ImportConnector.ssl
{
    public class TrustAllCertificatePolicy : ICertificatePolicy
	{
        public TrustAllCertificatePolicy()
		{
		}

        /// <summary>
        /// Validates the Certificate
        /// </summary>
		public bool CheckValidationResult(ServicePoint sp,X509Certificate cert,WebRequest req,int problem)
		{
            // A problem code of 0 means no error, and any nonzero code rejects the certificate.
            return problem == 0;
		}
	}
}
