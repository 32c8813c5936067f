// Stand-in for the GOST crypto provider library that the code calls (namespace CryptoPro.Sharpei):
// GOST R 34.10-2001 keys on RFC 4357's curve parameter set A (1.2.643.2.2.35.1), computed by
// BouncyCastle.Cryptography. A named key container is a file of its own under the user's local
// application data folder.
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.CryptoPro;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.X509;

namespace CryptoPro.Sharpei
{
    /// <summary>
    /// Ключ подписи ГОСТ Р 34.10-2001.
    /// </summary>
    public class Gost3410CryptoServiceProvider : AsymmetricAlgorithm
    {
        private static readonly DerObjectIdentifier ParamSet = CryptoProObjectIdentifiers.GostR3410x2001CryptoProA;
        private ECPrivateKeyParameters privateKey_;
        private ECPublicKeyParameters publicKey_;

        /// <summary>
        /// A new key pair.
        /// </summary>
        public Gost3410CryptoServiceProvider()
            : this(null)
        {
        }

        /// <summary>
        /// The key of the container named by KeyContainerName, made on first use.
        /// </summary>
        public Gost3410CryptoServiceProvider(CspParameters parameters)
        {
            string file = null;
            if (parameters != null)
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GostKeyContainers");
                Directory.CreateDirectory(folder);
                file = Path.Combine(folder, parameters.KeyContainerName + ".key");
            }
            if (file != null && File.Exists(file))
            {
                // The file holds the private value d; the public key is d times the base point.
                BigInteger d = new BigInteger(1, File.ReadAllBytes(file));
                privateKey_ = new ECPrivateKeyParameters("ECGOST3410", d, ParamSet);
                publicKey_ = new ECPublicKeyParameters("ECGOST3410", privateKey_.Parameters.G.Multiply(d).Normalize(), ParamSet);
                return;
            }
            ECKeyPairGenerator generator = new ECKeyPairGenerator("ECGOST3410");
            generator.Init(new ECKeyGenerationParameters(ParamSet, new SecureRandom()));
            AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
            privateKey_ = (ECPrivateKeyParameters)pair.Private;
            publicKey_ = (ECPublicKeyParameters)pair.Public;
            if (file != null)
                File.WriteAllBytes(file, privateKey_.D.ToByteArrayUnsigned());
        }

        /// <summary>
        /// The public key only, as &lt;GostKeyValue&gt;&lt;PublicKey&gt;base64 SubjectPublicKeyInfo&lt;/PublicKey&gt;&lt;/GostKeyValue&gt;.
        /// </summary>
        public override string ToXmlString(bool includePrivateParameters)
        {
            if (includePrivateParameters)
                throw new CryptographicException("Private key export is not supported.");
            byte[] info = SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(publicKey_).GetEncoded();
            return "<GostKeyValue><PublicKey>" + Convert.ToBase64String(info) + "</PublicKey></GostKeyValue>";
        }

        /// <summary>
        /// Takes the public key that ToXmlString wrote; the instance then verifies and cannot sign.
        /// </summary>
        public override void FromXmlString(string xmlString)
        {
            SecurityElement key = SecurityElement.FromString(xmlString).SearchForChildByTag("PublicKey");
            if (key == null)
                throw new CryptographicException("Not a GOST public key.");
            publicKey_ = (ECPublicKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(key.Text));
            privateKey_ = null;
        }

        /// <summary>
        /// 64 bytes: s, then r, each big-endian (RFC 4491).
        /// </summary>
        internal byte[] SignHash(byte[] hash)
        {
            if (privateKey_ == null)
                throw new CryptographicException("The key has no private part.");
            ECGost3410Signer signer = new ECGost3410Signer();
            signer.Init(true, new ParametersWithRandom(privateKey_, new SecureRandom()));
            BigInteger[] rs = signer.GenerateSignature(hash);
            byte[] signature = new byte[64];
            BigIntegers.AsUnsignedByteArray(32, rs[1]).CopyTo(signature, 0);
            BigIntegers.AsUnsignedByteArray(32, rs[0]).CopyTo(signature, 32);
            return signature;
        }

        internal bool VerifyHash(byte[] hash, byte[] signature)
        {
            if (signature.Length != 64)
                return false;
            ECGost3410Signer signer = new ECGost3410Signer();
            signer.Init(false, publicKey_);
            return signer.VerifySignature(hash, new BigInteger(1, signature, 32, 32), new BigInteger(1, signature, 0, 32));
        }
    }
}
