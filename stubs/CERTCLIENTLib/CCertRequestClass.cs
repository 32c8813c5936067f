// Stand-in for CERTCLIENTLib, the Windows certificate server's client (a COM library), and for the
// certificate server behind it, neither of which can be had here. A small working certificate
// authority: its GOST R 34.10-2001 key and self-signed certificate live in a folder under the
// user's local application data, made on first use; it issues certificates with
// BouncyCastle.Cryptography.
using System;
using System.IO;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.CryptoPro;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Extension;

namespace CERTCLIENTLib
{
    /// <summary>
    /// Запрос сертификата у центра сертификации.
    /// </summary>
    public interface ICertRequest2
    {
        int Submit(int Flags, string strRequest, string strAttributes, string strConfig);
        string GetCertificate(int Flags);
        string GetCACertificate(int fExchangeCertificate, string strConfig, int Flags);
    }

    public class CCertRequestClass : ICertRequest2
    {
        private const int CR_OUT_BASE64 = 0x1;
        private const int CR_DISP_DENIED = 2;
        private const int CR_DISP_ISSUED = 3;

        private X509Certificate issued_;

        /// <summary>
        /// Takes a base64 PKCS#10 request: issues a certificate when its signature holds, and
        /// denies it otherwise.
        /// </summary>
        public int Submit(int Flags, string strRequest, string strAttributes, string strConfig)
        {
            Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(Convert.FromBase64String(strRequest));
            if (!request.Verify())
                return CR_DISP_DENIED;
            issued_ = new CertificateAuthority(strConfig).Issue(request);
            return CR_DISP_ISSUED;
        }

        public string GetCertificate(int Flags)
        {
            return Encode(issued_, Flags);
        }

        public string GetCACertificate(int fExchangeCertificate, string strConfig, int Flags)
        {
            return Encode(new CertificateAuthority(strConfig).Certificate, Flags);
        }

        /// <summary>
        /// Base64, between BEGIN/END CERTIFICATE lines unless CR_OUT_BASE64 is asked.
        /// </summary>
        private static string Encode(X509Certificate certificate, int flags)
        {
            string base64 = Convert.ToBase64String(certificate.GetEncoded(), Base64FormattingOptions.InsertLineBreaks) + "\r\n";
            if ((flags & CR_OUT_BASE64) != 0)
                return base64;
            return "-----BEGIN CERTIFICATE-----\r\n" + base64 + "-----END CERTIFICATE-----\r\n";
        }
    }

    /// <summary>
    /// The certificate authority named by a config string COMPUTER\CANAME.
    /// </summary>
    internal class CertificateAuthority
    {
        private const string SignatureAlgorithm = "GOST3411WITHECGOST3410";
        private static readonly DerObjectIdentifier ParamSet = CryptoProObjectIdentifiers.GostR3410x2001CryptoProA;
        private readonly SecureRandom random_ = new SecureRandom();
        private readonly ECPrivateKeyParameters key_;

        public CertificateAuthority(string config)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "CertificateAuthorities", config.Replace('\\', Path.DirectorySeparatorChar));
            string keyFile = Path.Combine(folder, "ca.key");
            string certificateFile = Path.Combine(folder, "ca.cer");
            if (File.Exists(keyFile))
            {
                key_ = new ECPrivateKeyParameters("ECGOST3410", new BigInteger(1, File.ReadAllBytes(keyFile)), ParamSet);
                Certificate = new X509Certificate(File.ReadAllBytes(certificateFile));
                return;
            }
            ECKeyPairGenerator generator = new ECKeyPairGenerator("ECGOST3410");
            generator.Init(new ECKeyGenerationParameters(ParamSet, random_));
            AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
            key_ = (ECPrivateKeyParameters)pair.Private;

            X509Name name = new X509Name("CN=" + config.Substring(config.LastIndexOf('\\') + 1));
            X509V3CertificateGenerator ca = NewCertificate(name, pair.Public, 20);
            ca.SetIssuerDN(name);
            ca.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
            Certificate = ca.Generate(new Asn1SignatureFactory(SignatureAlgorithm, key_, random_));

            Directory.CreateDirectory(folder);
            File.WriteAllBytes(keyFile, key_.D.ToByteArrayUnsigned());
            File.WriteAllBytes(certificateFile, Certificate.GetEncoded());
        }

        public X509Certificate Certificate { get; private set; }

        /// <summary>
        /// A certificate for the request's subject and public key, with its extended key usage.
        /// </summary>
        public X509Certificate Issue(Pkcs10CertificationRequest request)
        {
            X509V3CertificateGenerator generator = NewCertificate(request.GetCertificationRequestInfo().Subject, request.GetPublicKey(), 1);
            generator.SetIssuerDN(Certificate.SubjectDN);
            X509Extensions requested = request.GetRequestedExtensions();
            X509Extension usage = requested == null ? null : requested.GetExtension(X509Extensions.ExtendedKeyUsage);
            if (usage != null)
                generator.AddExtension(X509Extensions.ExtendedKeyUsage, usage.IsCritical, usage.GetParsedValue());
            return generator.Generate(new Asn1SignatureFactory(SignatureAlgorithm, key_, random_));
        }

        /// <summary>
        /// Subject, key, a fresh serial number, validity from now, and the SubjectKeyIdentifier
        /// that Mono's X509Store needs to file a GOST certificate.
        /// </summary>
        private X509V3CertificateGenerator NewCertificate(X509Name subject, AsymmetricKeyParameter publicKey, int years)
        {
            X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(new BigInteger(127, random_).Add(BigInteger.One));
            generator.SetSubjectDN(subject);
            generator.SetPublicKey(publicKey);
            generator.SetNotBefore(DateTime.UtcNow.AddMinutes(-5));
            generator.SetNotAfter(DateTime.UtcNow.AddYears(years));
            generator.AddExtension(X509Extensions.SubjectKeyIdentifier, false, X509ExtensionUtilities.CreateSubjectKeyIdentifier(publicKey));
            return generator;
        }
    }
}
