/*
 * Fits the RemoteCertificateValidationCallback signature and accepts a server certificate only
 * when the reported policy errors are None.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace CALTADEX.WindowsApp.Util
{
    public class Certificates
    {
        public static bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
        {
            return policyErrors == SslPolicyErrors.None;
        }
    }
}
