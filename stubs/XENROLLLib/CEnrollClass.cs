// Stand-in for XENROLLLib, the Windows certificate enrolment control (a COM library), which cannot
// be had here. It makes a GOST R 34.10-2001 key pair and a PKCS#10 request with
// BouncyCastle.Cryptography, and files the issued certificate in the current user's My store.
using System;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.CryptoPro;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;

namespace XENROLLLib
{
    /// <summary>
    /// Запрос и установка сертификата.
    /// </summary>
    public interface ICEnroll4
    {
        int ProviderType { get; set; }
        int KeySpec { get; set; }
        string createPKCS10(string DNName, string Usage);
        void acceptPKCS7(string PKCS7);
    }

    public class CEnrollClass : ICEnroll4
    {
        private const int GostProviderType = 75;

        public int ProviderType { get; set; }
        public int KeySpec { get; set; }

        /// <summary>
        /// A new key pair and a base64 PKCS#10 request for the DN, with the extended key usage of
        /// the comma-separated OIDs in Usage, signed by that key.
        /// </summary>
        public string createPKCS10(string DNName, string Usage)
        {
            if (ProviderType != GostProviderType)
                throw new NotSupportedException("Only provider type 75 (GOST R 34.10-2001) is supported.");
            ECKeyPairGenerator generator = new ECKeyPairGenerator("ECGOST3410");
            generator.Init(new ECKeyGenerationParameters(CryptoProObjectIdentifiers.GostR3410x2001CryptoProA, new SecureRandom()));
            AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();

            X509ExtensionsGenerator extensions = new X509ExtensionsGenerator();
            extensions.AddExtension(X509Extensions.ExtendedKeyUsage, false,
                new ExtendedKeyUsage(Array.ConvertAll(Usage.Split(','), oid => new DerObjectIdentifier(oid.Trim()))));
            Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(
                new Asn1SignatureFactory("GOST3411WITHECGOST3410", pair.Private), new X509Name(DNName), pair.Public,
                new DerSet(new AttributePkcs(PkcsObjectIdentifiers.Pkcs9AtExtensionRequest, new DerSet(extensions.Generate()))));
            return Convert.ToBase64String(request.GetEncoded());
        }

        /// <summary>
        /// Files the base64 certificate that the CA issued in the current user's My store.
        /// </summary>
        public void acceptPKCS7(string PKCS7)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(new X509Certificate2(Convert.FromBase64String(PKCS7)));
            store.Close();
        }
    }
}
