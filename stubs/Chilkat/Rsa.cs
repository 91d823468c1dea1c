// Stand-in for the Chilkat library (see MethodStatus.cs): RSA key pairs and their PEM files.
namespace Chilkat
{
    using Org.BouncyCastle.Asn1.X509;
    using Org.BouncyCastle.Crypto;
    using Org.BouncyCastle.Crypto.Generators;
    using Org.BouncyCastle.Crypto.Parameters;
    using Org.BouncyCastle.Security;
    using Org.BouncyCastle.Utilities.IO.Pem;

    public class Rsa : MethodStatus
    {
        private AsymmetricCipherKeyPair keyPair;

        /// <summary>
        /// Makes a new RSA key pair of the given size in bits.
        /// </summary>
        public bool GenerateKey(int bits)
        {
            return Run(() =>
            {
                RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
                generator.Init(new KeyGenerationParameters(new SecureRandom(), bits));
                keyPair = generator.GenerateKeyPair();
                return true;
            });
        }

        public PrivateKey ExportPrivateKeyObj()
        {
            return new PrivateKey((RsaPrivateCrtKeyParameters)keyPair.Private);
        }

        public PublicKey ExportPublicKeyObj()
        {
            return new PublicKey((RsaKeyParameters)keyPair.Public);
        }
    }

    public class PrivateKey : MethodStatus
    {
        internal RsaPrivateCrtKeyParameters Key { get; private set; }

        internal PrivateKey(RsaPrivateCrtKeyParameters key)
        {
            Key = key;
        }

        /// <summary>
        /// Writes the key as a PKCS#1 "RSA PRIVATE KEY" PEM file.
        /// </summary>
        public bool SavePemFile(string path)
        {
            return SavePem(path, Key);
        }
    }

    public class PublicKey : MethodStatus
    {
        private readonly RsaKeyParameters key;

        internal PublicKey(RsaKeyParameters key)
        {
            this.key = key;
        }

        /// <summary>
        /// Writes the key as PEM: PKCS#1 "RSA PUBLIC KEY" when preferPkcs1 is true, else the
        /// SubjectPublicKeyInfo "PUBLIC KEY" form.
        /// </summary>
        public bool SavePemFile(bool preferPkcs1, string path)
        {
            object pem = key;
            if (preferPkcs1)
            {
                pem = new PemObject("RSA PUBLIC KEY", new RsaPublicKeyStructure(key.Modulus, key.Exponent).GetDerEncoded());
            }
            return SavePem(path, pem);
        }
    }
}
