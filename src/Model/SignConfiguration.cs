using Sunny.Lib;

namespace Sunny.HttpRequestClientManager
{
    /// <summary>
    /// The "alipay" and "unionpay" sections of "mySectionGroup".
    /// </summary>
    public class AlipayUnionPaySignConfiguration
    {
        public string PrivateKey { get; set; }
    }

    /// <summary>
    /// The "testcert" section of "mySectionGroup"; its keys are named in TestCertConst.
    /// </summary>
    public class TestCertConfiguration
    {
        public string SendSideCertPath { get; set; }
        public string RecieveSideCertPath { get; set; }
        public SignAlgorithm SignAlgorithm { get; set; }
        public string SignEncoding { get; set; }
        public AsymmetryAlgorithm AsymmetryAlgorithm { get; set; }
        public string AsymmetryEncoding { get; set; }
        public SymmetryAlgorithm SymmetryAlgorithm { get; set; }
        public string SymmetryEncoding { get; set; }
        public string Key { get; set; }
        public string Iv { get; set; }
    }
}
