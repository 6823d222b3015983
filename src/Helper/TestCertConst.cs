/*
 * Key names for the "testcert" configuration entry that TestCertHelper loads.
 */
namespace Sunny.HttpRequestClientManager.Helper
{
    public class TestCertConst
    {
        public static string SendSideCertPathConst = "SendSideCertPath";
        public static string SendSideCertPasswordConst = "SendSideCertPassword";
        public static string RecieveSideCertPathConst = "RecieveSideCertPath";
        public static string RecieveCertPasswordConst = "RecieveSideCertPassword";
        public static string SignAlgorithm = "SignAlgorithm";
        public static string SignEncoding = "SignEncoding";
        public static string AsymmetryAlgorithm = "AsymmetryAlgorithm";
        public static string AsymmetryEncoding = "AsymmetryEncoding";
        public static string SymmetryAlgorithm = "SymmetryAlgorithm";
        public static string SymmetryEncoding = "SymmetryEncoding";
        /// <summary>
        /// The Key and Iv entries hold the symmetric key and IV that encrypt the message.
        /// TestCertHelper sends them encrypted with the receiver certificate.
        /// </summary>
        public static string KeyConst = "Key";
        public static string IvConst = "Iv";
        /// <summary>
        /// This entry is looked up inside "mySectionGroup", the same group the other helpers read
        /// from.
        /// </summary>
        public static string ConfigName = "testcert";
    }
}
