// Stand-in for the TLS types Mono 6 removed from Mono.Security (no HTTPS); writes bin/xsp4.exe taking them from here.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Mono.Cecil;

namespace Mono.Security.Protocol.Tls
{
    public enum SecurityProtocolType { Default = -1073741824 }
    public delegate AsymmetricAlgorithm PrivateKeySelectionCallback(X509Certificate certificate, string host);
    public delegate bool CertificateValidationCallback(X509Certificate certificate, int[] errors);

    public class SslStreamBase
    {
        public int CipherStrength { get; }
        public int KeyExchangeStrength { get; }
    }

    public class SslServerStream : SslStreamBase
    {
        /// <summary>
        /// Always throws, so HTTPS cannot start, unlike Mono.Security's class, which wraps the
        /// stream in a TLS server session.
        /// </summary>
        public SslServerStream(Stream stream, X509Certificate certificate, bool clientCertificate, bool ownsStream) { throw new NotSupportedException(); }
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
            foreach (var type in xsp.GetTypeReferences())
                if (type.Namespace == typeof(Program).Namespace)
                    type.Scope = here;
            xsp.Write("bin/xsp4.exe");
        }
    }
}
