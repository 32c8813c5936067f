// Stand-in for the GOST crypto provider library that the code calls (namespace CryptoPro.Sharpei),
// which cannot be had here: GOST R 34.11-94 with RFC 4357's hash parameter set (1.2.643.2.2.30.1),
// computed by BouncyCastle.Cryptography.
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Digests;

namespace CryptoPro.Sharpei
{
    /// <summary>
    /// Хэширование по ГОСТ Р 34.11-94 (32 байта).
    /// </summary>
    public class Gost3411CryptoServiceProvider : HashAlgorithm
    {
        private readonly Gost3411Digest digest_ = new Gost3411Digest();

        public Gost3411CryptoServiceProvider()
        {
            HashSizeValue = 256;
        }

        public override void Initialize()
        {
            digest_.Reset();
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            digest_.BlockUpdate(array, ibStart, cbSize);
        }

        protected override byte[] HashFinal()
        {
            byte[] hash = new byte[digest_.GetDigestSize()];
            digest_.DoFinal(hash, 0);
            return hash;
        }
    }
}
