/*
 * Stand-in for the author's library Sunny.Lib (not served by any registry): RSA signatures and
 * encryption with the keys of a certificate file, and symmetric encryption with a given key and
 * IV. Results are base64. The symmetric key and IV are read as text in the given encoding.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Sunny.Lib
{
    public enum SignAlgorithm
    {
        SHA1,
        SHA256
    }

    public enum AsymmetryAlgorithm
    {
        RSA
    }

    public enum SymmetryAlgorithm
    {
        TripleDES,
        AES
    }

    public enum KeyType
    {
        FilePath
    }

    public class AsymmetrySetting
    {
        public KeyType KeyType { get; set; }
        public string Key { get; set; }
    }

    public class SymmetrySetting
    {
        public string Key { get; set; }
        public string Iv { get; set; }
    }

    public static class EncryptAndDecryptHelper
    {
        /// <summary>
        /// Signs the text with the private key of the certificate file, PKCS#1 padding.
        /// </summary>
        public static string SignatureByAsymmetricAlgorithm(SignAlgorithm signAlgorithm, string text, Encoding encoding, AsymmetrySetting setting)
        {
            using (RSA rsa = new X509Certificate2(setting.Key).GetRSAPrivateKey())
            {
                byte[] signature = rsa.SignData((encoding ?? Encoding.UTF8).GetBytes(text), new HashAlgorithmName(signAlgorithm.ToString()), RSASignaturePadding.Pkcs1);
                return Convert.ToBase64String(signature);
            }
        }

        /// <summary>
        /// Encrypts the text with the public key of the certificate file, PKCS#1 padding.
        /// </summary>
        public static string Encrypt(AsymmetryAlgorithm asymmetryAlgorithm, string text, Encoding encoding, AsymmetrySetting setting)
        {
            using (RSA rsa = new X509Certificate2(setting.Key).GetRSAPublicKey())
            {
                return Convert.ToBase64String(rsa.Encrypt((encoding ?? Encoding.UTF8).GetBytes(text), RSAEncryptionPadding.Pkcs1));
            }
        }

        public static string Encrypt(SymmetryAlgorithm symmetryAlgorithm, string text, Encoding encoding, SymmetrySetting setting)
        {
            encoding = encoding ?? Encoding.UTF8;
            using (SymmetricAlgorithm algorithm = SymmetricAlgorithm.Create(symmetryAlgorithm.ToString()))
            using (ICryptoTransform encryptor = algorithm.CreateEncryptor(encoding.GetBytes(setting.Key), encoding.GetBytes(setting.Iv)))
            {
                byte[] data = encoding.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
