/*
 * Checks three parameter processors against values rebuilt inside the test. Two of them sign with
 * MD5 over key-sorted pairs plus a secret, and each test also expects a KeyNotFoundException when
 * the charset parameter is empty or missing. The third encrypts and signs with certificates, and
 * its output is decrypted and verified here with the certificate files from the output folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Sunny.HttpRequestClientManager.Helper;
using Xunit;

namespace Tests
{
    public class SigningHelperTests
    {
        private static string Md5(string text)
        {
            // "x2" writes each byte as two lowercase hex digits, giving 32 characters.
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        private static string File(string path)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }

        [Fact]
        public void Alipay_SignsTheSortedNonEmptyPairsPlusTheSecret()
        {
            Dictionary<string, string> paras = new Dictionary<string, string>
            {
                { "service", "pay" }, { "partner", "2088" }, { "_input_charset", "utf-8" }, { "sign_type", "MD5" }, { "memo", "" }
            };
            // Expected signed text: pairs sorted by key, with the empty memo dropped and sign_type
            // left out, then the secret appended with no separator.
            string sign = Md5("_input_charset=utf-8&partner=2088&service=pay" + "alipay-md5-secret");
            Assert.Equal("_input_charset=utf-8&partner=2088&service=pay&sign_type=MD5&sign=" + sign, AlipayHelper.ProcessParameters(paras));

            paras["_input_charset"] = "";
            // With _input_charset empty, that pair is dropped too, so looking up the charset
            // throws.
            Assert.Throws<KeyNotFoundException>(() => AlipayHelper.ProcessParameters(paras));
        }

        [Fact]
        public void UnionPay_SignsTheSortedPairsPlusTheHashedSecret()
        {
            Dictionary<string, string> paras = new Dictionary<string, string>
            {
                { "orderId", "42" }, { "amount", "100" }, { "charset", "UTF-8" }, { "signMethod", "MD5" }
            };
            // Here signMethod is left out, and the MD5 hex of the secret follows a trailing "&".
            string sign = Md5("amount=100&charset=UTF-8&orderId=42&" + Md5("unionpay-md5-secret"));
            Assert.Equal("amount=100&charset=UTF-8&orderId=42&signMethod=MD5&signature=" + sign, UnionPayHelper.ProcessParameters(paras));

            paras.Remove("charset");
            Assert.Throws<KeyNotFoundException>(() => UnionPayHelper.ProcessParameters(paras));
        }

        [Fact]
        public void TestCert_EncryptsForTheReceiverAndSignsAsTheSender()
        {
            // Each value is URL-escaped, so base64 "=", "+" and "/" survive the split on '&' and
            // '='.
            Dictionary<string, string> sent = TestCertHelper.ProcessParameters("a=1&b=2").Split('&')
                .Select(p => p.Split('=')).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1]));
            // The key order is asserted as well, since Dictionary keys come back in insertion
            // order when nothing is removed.
            Assert.Equal(new[] { "encryptedmessage", "encryptedkey", "encryptediv", "signature", "asymmetryalgorithm", "asymmetryencoding", "signalgorithm", "signencoding", "symmetryalgorithm", "symmetryencoding" }, sent.Keys);
            Assert.Equal("RSA", sent["asymmetryalgorithm"]);
            Assert.Equal("SHA256", sent["signalgorithm"]);
            Assert.Equal("TripleDES", sent["symmetryalgorithm"]);

            RSA receiver = new X509Certificate2(File("data/receiver-private.pfx"), "").GetRSAPrivateKey();
            // The 3DES key and IV are RSA-encrypted with PKCS#1 v1.5 padding for the receiver's
            // private key.
            byte[] key = receiver.Decrypt(Convert.FromBase64String(sent["encryptedkey"]), RSAEncryptionPadding.Pkcs1);
            byte[] iv = receiver.Decrypt(Convert.FromBase64String(sent["encryptediv"]), RSAEncryptionPadding.Pkcs1);
            byte[] encrypted = Convert.FromBase64String(sent["encryptedmessage"]);
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform decryptor = des.CreateDecryptor(key, iv))
                Assert.Equal("a=1&b=2", Encoding.UTF8.GetString(decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length)));

            RSA sender = new X509Certificate2(File("Certs/sender.pfx"), "").GetRSAPublicKey();
            // The signature covers the plain parameters, using SHA256 and PKCS#1 padding, and
            // verifies with the sender certificate's public key.
            Assert.True(sender.VerifyData(Encoding.UTF8.GetBytes("a=1&b=2"), Convert.FromBase64String(sent["signature"]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));

            // Empty input leaves the four crypto fields empty while the algorithm fields stay
            // filled.
            Assert.Equal("encryptedmessage=&encryptedkey=&encryptediv=&signature=&asymmetryalgorithm=RSA&asymmetryencoding=utf-8&signalgorithm=SHA256&signencoding=utf-8&symmetryalgorithm=TripleDES&symmetryencoding=utf-8",
                TestCertHelper.ProcessParameters(""));
        }
    }
}
