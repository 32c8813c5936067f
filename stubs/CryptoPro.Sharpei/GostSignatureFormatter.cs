// Stand-in for the GOST crypto provider library that the code calls (namespace CryptoPro.Sharpei):
// GOST R 34.10-2001 signatures over a given hash with a Gost3410CryptoServiceProvider key.
using System.Security.Cryptography;

namespace CryptoPro.Sharpei
{
    /// <summary>
    /// Формирование подписи ГОСТ Р 34.10-2001.
    /// </summary>
    public class GostSignatureFormatter : AsymmetricSignatureFormatter
    {
        private Gost3410CryptoServiceProvider key_;

        public override void SetKey(AsymmetricAlgorithm key)
        {
            key_ = (Gost3410CryptoServiceProvider)key;
        }

        /// <summary>
        /// The hash is always GOST R 34.11-94; the name is not needed.
        /// </summary>
        public override void SetHashAlgorithm(string strName)
        {
        }

        public override byte[] CreateSignature(byte[] rgbHash)
        {
            return key_.SignHash(rgbHash);
        }
    }

    /// <summary>
    /// Проверка подписи ГОСТ Р 34.10-2001.
    /// </summary>
    public class GostSignatureDeformatter : AsymmetricSignatureDeformatter
    {
        private Gost3410CryptoServiceProvider key_;

        public override void SetKey(AsymmetricAlgorithm key)
        {
            key_ = (Gost3410CryptoServiceProvider)key;
        }

        /// <summary>
        /// The hash is always GOST R 34.11-94; the name is not needed.
        /// </summary>
        public override void SetHashAlgorithm(string strName)
        {
        }

        public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
        {
            return key_.VerifyHash(rgbHash, rgbSignature);
        }
    }
}
