/*
 * Builds a request string that carries a signed and encrypted message. ProcessParameters signs the
 * raw text with the sender certificate file and encrypts the configured symmetric Key and Iv with
 * the receiver certificate file. It then encrypts the text itself with that Key and Iv and packs
 * the results, with the algorithm and encoding names, into named parameters. The settings are
 * loaded once, from the "testcert" entry, by the static constructor.
 */
using System.Collections.Generic;
using Sunny.Lib;

namespace Sunny.HttpRequestClientManager.Helper
{
    public class TestCertHelper
    {
        //Config
        private static TestCertConfiguration config;

        public static string ProcessParameters(string paraStr)
        {
            string methodResultStr = string.Empty;

            string signValue = string.Empty;
            string encryptedKey = string.Empty;
            string encryptedIv = string.Empty;
            string encryptedMessage = string.Empty;


            // A null or empty input skips all cryptography. The four value fields then stay empty
            // while the algorithm and encoding fields are still sent.
            if (!string.IsNullOrEmpty(paraStr))
            {
                //Sign:Use private key of sender
                signValue = EncryptAndDecryptHelper.SignatureByAsymmetricAlgorithm(config.SignAlgorithm, paraStr,
                    ConvertHelper.GetEncodingByName(config.SignEncoding),
                    new AsymmetrySetting() { KeyType = KeyType.FilePath, Key = config.SendSideCertPath });

                //Encryption:Use public key of recevier
                encryptedKey = EncryptAndDecryptHelper.Encrypt(config.AsymmetryAlgorithm, config.Key, ConvertHelper.GetEncodingByName(config.AsymmetryEncoding),
                    new AsymmetrySetting() { KeyType = KeyType.FilePath, Key = config.RecieveSideCertPath });
                // The Iv goes through the same asymmetric step as the Key, so a holder of the
                // receiver's private key can recover both and decrypt the message.
                encryptedIv = EncryptAndDecryptHelper.Encrypt(config.AsymmetryAlgorithm, config.Iv, ConvertHelper.GetEncodingByName(config.AsymmetryEncoding),
                    new AsymmetrySetting() { KeyType = KeyType.FilePath, Key = config.RecieveSideCertPath });
                // The message is encrypted with the plain Key and Iv. Only their encrypted copies
                // above are sent.
                encryptedMessage = EncryptAndDecryptHelper.Encrypt(config.SymmetryAlgorithm, paraStr, ConvertHelper.GetEncodingByName(config.SymmetryEncoding),
                    new SymmetrySetting() { Key = config.Key, Iv = config.Iv });
            }

            //Format Paramaters
            Dictionary<string, string> formatedPara = new Dictionary<string, string>();
            formatedPara.Add("encryptedmessage", encryptedMessage);
            formatedPara.Add("encryptedkey", encryptedKey);
            formatedPara.Add("encryptediv", encryptedIv);
            formatedPara.Add("signature", signValue);
            // The algorithm settings are sent as their ToString text.
            formatedPara.Add("asymmetryalgorithm", config.AsymmetryAlgorithm.ToString());
            formatedPara.Add("asymmetryencoding", config.AsymmetryEncoding);
            formatedPara.Add("signalgorithm", config.SignAlgorithm.ToString());
            formatedPara.Add("signencoding", config.SignEncoding);
            formatedPara.Add("symmetryalgorithm", config.SymmetryAlgorithm.ToString());
            formatedPara.Add("symmetryencoding", config.SymmetryEncoding);

            methodResultStr = HttpHelper.ConcatenatedParameters2RequestString(formatedPara);

            return methodResultStr;
        }

        //Config
        static TestCertHelper()
        {
            config = null;
            // This runs on first use of the class, before ProcessParameters can read config.
            LoadSpecialConfigurationValue();
        }

        private static void LoadSpecialConfigurationValue()
        {
            //TestCert
            config = CustomerConfigurationSectionHandler<TestCertConfiguration>.GetConfigurationObject("mySectionGroup", TestCertConst.ConfigName);

            // Both certificate paths are expanded once here, so every later call uses the expanded
            // form.
            config.SendSideCertPath = EnvironmentHelper.ExpandEnvironmentVariables(config.SendSideCertPath);
            config.RecieveSideCertPath = EnvironmentHelper.ExpandEnvironmentVariables(config.RecieveSideCertPath);
        }
    }
}
