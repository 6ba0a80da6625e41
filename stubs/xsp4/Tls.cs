// Stand-in for the old TLS types of Mono.Security that Mono 6 removed and Debian's xsp4 still names;
// running this program writes bin/xsp4.exe, a copy of xsp4 that takes them from here. No HTTPS.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Mono.Cecil;

namespace Mono.Security.Protocol.Tls
{
    public enum SecurityProtocolType { Default = -1073741824, Ssl2 = 12, Ssl3 = 48, Tls = 192 }
    public delegate AsymmetricAlgorithm PrivateKeySelectionCallback(X509Certificate certificate, string targetHost);
    public delegate bool CertificateValidationCallback(X509Certificate certificate, int[] certificateErrors);

    public class SslStreamBase
    {
        public int CipherStrength { get; }
        public int KeyExchangeStrength { get; }
    }

    public class SslServerStream : SslStreamBase
    {
        public SslServerStream(Stream stream, X509Certificate certificate, bool clientCertificateRequired, bool ownsStream)
        {
            throw new NotSupportedException("HTTPS");
        }
        public PrivateKeySelectionCallback PrivateKeyCertSelectionDelegate { get; set; }
        public CertificateValidationCallback ClientCertValidationDelegate { get; set; }
    }

    static class Program
    {
        static void Main()
        {
            var dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            var xsp = ModuleDefinition.ReadModule("/usr/lib/mono/4.5/xsp4.exe");
            var here = new AssemblyNameReference("xsp4fix", new Version(0, 0, 0, 0));
            xsp.AssemblyReferences.Add(here);
            foreach (var t in xsp.GetTypeReferences().Where(t => t.Namespace == typeof(Program).Namespace))
                t.Scope = here;
            xsp.Write(Path.Combine(dir, "xsp4.exe"));
        }
    }
}
