// Stand-in for the TLS types of Mono.Security that Mono 6 removed and Debian's xsp4 still names (no HTTPS);
// running this program writes bin/xsp4.exe, a copy of xsp4 that takes them from here.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Mono.Cecil;

namespace Mono.Security.Protocol.Tls
{
    public enum SecurityProtocolType { Default = -1073741824 }
    public delegate AsymmetricAlgorithm PrivateKeySelectionCallback(X509Certificate certificate, string targetHost);
    public delegate bool CertificateValidationCallback(X509Certificate certificate, int[] certificateErrors);

    public class SslStreamBase
    {
        public int CipherStrength { get; }
        public int KeyExchangeStrength { get; }
    }

    public class SslServerStream : SslStreamBase
    {
        public SslServerStream(Stream stream, X509Certificate certificate, bool clientCertificateRequired, bool ownsStream) { throw new NotSupportedException(); }
        public PrivateKeySelectionCallback PrivateKeyCertSelectionDelegate { get; set; }
        public CertificateValidationCallback ClientCertValidationDelegate { get; set; }
    }

    static class Program
    {
        static void Main()
        {
            var xsp = ModuleDefinition.ReadModule("/usr/lib/mono/4.5/xsp4.exe");
            var here = new AssemblyNameReference("xsp4fix", new Version());
            xsp.AssemblyReferences.Add(here);
            foreach (var type in xsp.GetTypeReferences().Where(t => t.Namespace == typeof(Program).Namespace))
                type.Scope = here;
            xsp.Write("bin/xsp4.exe");
        }
    }
}
