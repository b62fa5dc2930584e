/*
 * Starts the HL7Exchange window after adding a process-wide TLS certificate check. The check
 * accepts certificates without policy errors. It accepts chain errors only for the expected
 * subject and issuer, and only when no chain status carries untrusted-root, partial-chain or
 * invalid-signature flags.
 */
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace HL7.NET_client
{
  internal class Client
  {
    private static void Main()
    {
      // Added before the form runs, so HTTPS requests made through ServicePointManager already use
      // this check.
      ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;
      Application.EnableVisualStyles();
      Application.Run(new HL7Exchange());
    }

    private static bool ValidateRemoteCertificate(
      object sender,
      X509Certificate certificate,
      X509Chain chain,
      SslPolicyErrors policyErrors)
    {
      string gatewayIssuer = "CN=Entrust Certification Authority - L1C, O=\"Entrust, Inc.\", OU=www.entrust.net/rpa is incorporated by reference, C=US";
      string gatewaySubject = "CN=hl7gateway.example";
      bool refused = false;
      switch (policyErrors)
      {
        case SslPolicyErrors.None:
          return true;
        // The switch matches exact values, so chain errors combined with a name mismatch go to
        // default and are refused.
        case SslPolicyErrors.RemoteCertificateChainErrors:
          if (certificate.Subject != gatewaySubject || certificate.Issuer != gatewayIssuer || chain.ChainStatus.Any(s => (s.Status & (X509ChainStatusFlags.UntrustedRoot | X509ChainStatusFlags.PartialChain | X509ChainStatusFlags.NotSignatureValid)) != 0))
            refused = true;
          break;
        default:
          refused = true;
          break;
      }
      return !refused;
    }
  }
}
