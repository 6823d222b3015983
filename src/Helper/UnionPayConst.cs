using System.Text;

namespace Sunny.HttpRequestClientManager.Helper
{
    public class UnionPayConst
    {
        public static string Sign = "signature";
        public static string SignType = "signMethod";
        public static string Encoding = "charset";
        public static string ConfigName = "unionpay";
    }
}
