/*
 * Parameter names read by AlipayHelper, and the configuration entry that holds its secret.
 */
using System.Text;

namespace Sunny.HttpRequestClientManager.Helper
{
    public class AlipayConst
    {
        public static string Sign = "sign";
        public static string SignType = "sign_type";
        public static string Encoding = "_input_charset";
        public static string ConfigName = "alipay";
    }
}
